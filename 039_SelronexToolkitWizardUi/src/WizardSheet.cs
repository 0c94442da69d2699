namespace Selronex.Toolkit.Wizard.Ui
{
    using System.Windows.Forms;

    /// <summary>
    /// Hosts the pages of a wizard.
    /// </summary>
    public class WizardSheet : UserControl
    {
    }
}
