namespace Selronex.Toolkit.Modbus.FeuuEngine
{
    using System;

    /// <summary>
    /// Passes arguments on to event.
    /// </summary>
    public class PassFailEventArgs : EventArgs
    {
        /// <summary>
        /// Nothing in this class sets these readonly fields, so they hold defaults: null strings
        /// and false.
        /// </summary>
        private readonly string myAction;
        private readonly bool mySuccess;
        private readonly string myFailureReason;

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
