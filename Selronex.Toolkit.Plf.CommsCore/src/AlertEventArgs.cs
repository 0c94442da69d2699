using System;

namespace Selronex.Toolkit.Plf.CommsCore
{
    /// <summary>
    /// Names the alert an event is of.
    /// </summary>
    public class AlertEventArgs : EventArgs
    {
        public AlertEventArgs(Alert alert)
        {
            this.Alert = alert;
        }

        /// <summary>Gets the alert.</summary>
        public Alert Alert { get; }
    }
}
