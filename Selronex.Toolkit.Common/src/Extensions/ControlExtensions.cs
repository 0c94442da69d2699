namespace Selronex.Toolkit.Common.Extensions
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Extensions to Windows Forms controls.
    /// </summary>
    public static class ControlExtensions
    {
        /// <summary>
        /// Runs the action on the control's thread: at once when already on it, otherwise through
        /// Invoke. Does nothing once the control is disposed or when it has no window to invoke on.
        /// </summary>
        public static void TryInvoke(this Control control, Action action)
        {
            if (control == null || control.IsDisposed)
            {
                return;
            }

            try
            {
                if (control.InvokeRequired)
                {
                    control.Invoke(action);
                }
                else if (control.IsHandleCreated || !control.Created)
                {
                    action();
                }
            }
            catch (ObjectDisposedException)
            {
                // The control went away while the call was on its way.
            }
        }

        /// <summary>
        /// Queues the action on the control's thread, for events raised on other threads that may
        /// come after the control has closed: nothing is queued once it has no window, and the action
        /// runs only while the control is still open.
        /// </summary>
        public static void BeginInvokeIfOpen(this Control control, Action action)
        {
            if (!control.IsDisposed && control.IsHandleCreated)
            {
                control.BeginInvoke(new MethodInvoker(() =>
                {
                    if (!control.IsDisposed)
                    {
                        action();
                    }
                }));
            }
        }
    }
}
