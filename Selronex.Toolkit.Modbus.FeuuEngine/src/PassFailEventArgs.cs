namespace Selronex.Toolkit.Modbus.FeuuEngine
{
    using System;

    /// <summary>
    /// Passes arguments on to event.
    /// </summary>
    public class PassFailEventArgs : EventArgs
    {
        private readonly string myAction;
        private readonly bool mySuccess;
        private readonly string myFailureReason;

        public PassFailEventArgs(string action, bool success, string failureReason)
        {
            this.myAction = action;
            this.mySuccess = success;
            this.myFailureReason = failureReason;
        }

        /// <summary>
        /// Gets the action associated with the event.
        /// </summary>
        public string Action
        {
            get { return this.myAction; }
        }

        /// <summary>
        /// Gets a value indicating whether the action succeeded.
        /// </summary>
        public bool Success
        {
            // When this is false, FailureReason holds the description. On success it may be null.
            get { return this.mySuccess; }
        }

        /// <summary>
        /// Gets a string describing why the command failed.
        /// </summary>
        public string FailureReason
        {
            get { return this.myFailureReason; }
        }
    }
}
