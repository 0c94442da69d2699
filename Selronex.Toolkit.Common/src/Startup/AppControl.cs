namespace Selronex.Toolkit.Startup
{
    using System.Windows.Forms;

    /// <summary>
    /// Control of the running program.
    /// </summary>
    public static class AppControl
    {
        /// <summary>Closes the program's windows and ends it.</summary>
        public static void Exit()
        {
            Application.Exit();
        }
    }
}
