namespace Selronex.Toolkit.Wizard.Ui
{
    using System.ComponentModel;

    /// <summary>
    /// Raised when a page is left by Next or Back. Cancel keeps the page; NewPage names the page
    /// to go to instead of the one after (or before) it.
    /// </summary>
    public class WizardPageEventArgs : CancelEventArgs
    {
        /// <summary>Gets or sets the name of the page to show next; null for the default.</summary>
        public string NewPage { get; set; }
    }
}
