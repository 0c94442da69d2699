namespace Selronex.Toolkit.Modules.Core.Services
{
    using System.Windows.Forms;

    /// <summary>
    /// The main window's status bar.
    /// </summary>
    public interface IStatusBarService
    {
        void AddItem(ToolStripItem item);
    }
}
