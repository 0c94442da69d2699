namespace Selronex.Toolkit.Wizard.Ui
{
    using System.Windows.Forms;
    using Selronex.Toolkit.Wizard.Controls;

    /// <summary>
    /// A middle page of a wizard: a banner with a title and subtitle across its top.
    /// </summary>
    public class InternalWizardPage : WizardPage
    {
        public InternalWizardPage()
        {
            this.Banner = new Banner { Dock = DockStyle.Top, Name = "Banner" };
            this.Controls.Add(this.Banner);
        }

        public Banner Banner { get; }
    }
}
