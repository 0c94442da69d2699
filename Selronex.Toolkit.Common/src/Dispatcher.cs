namespace Selronex.Toolkit.Common
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Runs an action on a control's thread: creating one hands the action to the control and
    /// returns when it has run.
    /// </summary>
    public class Dispatcher
    {
        public Dispatcher(Control control, Action action)
        {
            if (control == null)
            {
                throw new ArgumentNullException(nameof(control));
            }

            if (action == null)
            {
                throw new ArgumentNullException(nameof(action));
            }

            if (control.InvokeRequired)
            {
                control.Invoke(action);
            }
            else
            {
                action();
            }
        }
    }
}
