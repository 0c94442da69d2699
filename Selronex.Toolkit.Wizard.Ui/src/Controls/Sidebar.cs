namespace Selronex.Toolkit.Wizard.Controls
{
    using System.Windows.Forms;

    /// <summary>
    /// The picture panel down the left side of a first or last wizard page.
    /// </summary>
    public class Sidebar : Panel
    {
    }
}
