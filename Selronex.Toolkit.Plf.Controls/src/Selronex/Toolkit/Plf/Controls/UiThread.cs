using System;
using System.Windows.Forms;

namespace Selronex.Toolkit.Plf.Controls
{
    /// <summary>
    /// Runs the comms events (raised on the comms threads) on a control's own thread.
    /// </summary>
    internal static class UiThread
    {
        public static void Run(Control control, Action action)
        {
            if (control.IsDisposed)
            {
                return;
            }

            if (control.IsHandleCreated && control.InvokeRequired)
            {
                control.BeginInvoke(action);
            }
            else
            {
                action();
            }
        }
    }
}
