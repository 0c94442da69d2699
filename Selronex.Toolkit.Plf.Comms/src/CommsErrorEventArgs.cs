namespace Selronex.Toolkit.Plf.Comms
{
    using System;

    public class CommsErrorEventArgs : EventArgs
    {
        /// <summary>
        /// The source PLF of the error.
        /// </summary>
        private readonly string source;

        /// <summary>
        /// The actual error message.
        /// </summary>
        private readonly string errorMessage;

        public CommsErrorEventArgs(string source, string errorMessage)
        {
            this.source = source;
            this.errorMessage = errorMessage;
        }

        /// <summary>
        /// Gets the originating PLF of this error.
        /// </summary>
        /// <value>The source.</value>
        public string Source
        {
            get { return source; }
        }

        /// <summary>
        /// Gets the error message that was received.
        /// </summary>
        /// <value>The error message.</value>
        public string ErrorMessage
        {
            get { return errorMessage; }
        }
    }
}
