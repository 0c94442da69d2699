namespace Selronex.Toolkit.Wizard.Ui
{
    using System.Drawing;
    using System.Windows.Forms;
    using Selronex.Toolkit.Wizard.Controls;

    /// <summary>
    /// A first or last page of a wizard: a picture side bar down its left side.
    /// </summary>
    public class ExternalWizardPage : WizardPage
    {
        public ExternalWizardPage()
        {
            this.Sidebar = new Sidebar { Dock = DockStyle.Left, Name = "Sidebar", Size = new Size(165, 355) };
            this.Controls.Add(this.Sidebar);
        }

        public Sidebar Sidebar { get; }
    }
}
