namespace Selronex.Toolkit.Modules.Core.Services
{
    using System.Windows.Forms;

    /// <summary>
    /// Holds a status text of its own on the status bar once registered.
    /// </summary>
    public class StatusManager
    {
        private readonly IStatusBarService statusBarService;
        private readonly ToolStripStatusLabel label = new ToolStripStatusLabel();

        public StatusManager(IStatusBarService statusBarService)
        {
            this.statusBarService = statusBarService;
        }

        public string Status
        {
            get { return this.label.Text; }
            set { this.label.Text = value; }
        }

        public void Register()
        {
            this.statusBarService.AddItem(this.label);
        }
    }
}
