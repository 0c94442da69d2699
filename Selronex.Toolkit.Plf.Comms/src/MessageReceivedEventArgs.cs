namespace Selronex.Toolkit.Plf.Comms
{
    using System;

    /// <summary>
    /// Provide information on a received message.
    /// </summary>
    public class MessageReceivedEventArgs : EventArgs
    {
        /// <summary>
        /// The received message.
        /// </summary>
        private readonly PlfMessage message;

        public MessageReceivedEventArgs(PlfMessage message)
        {
            this.message = message;
        }

        /// <summary>
        /// Gets the message that was received.
        /// </summary>
        /// <value>The message.</value>
        public PlfMessage Message
        {
            get { return this.message; }
        }
    }
}
