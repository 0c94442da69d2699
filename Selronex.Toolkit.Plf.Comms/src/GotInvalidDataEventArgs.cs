namespace Selronex.Toolkit.Plf.Comms
{
    using System;

    /// <summary>
    /// Provide information on received invalid data.
    /// </summary>
    public class GotInvalidDataEventArgs : EventArgs
    {
        /// <summary>
        /// The invalid Raw Data.
        /// </summary>
        private readonly byte[] rawData;

        /// <summary>
        /// The invalid data message.
        /// </summary>
        private readonly string message;

        public GotInvalidDataEventArgs(byte[] rawData, string message)
        {
            this.rawData = rawData;
            this.message = message;
        }

        /// <summary>
        /// Gets the raw data confined within message.
        /// </summary>
        /// <value>The raw data.</value>
        public byte[] RawData
        {
            get { return this.rawData; }
        }

        /// <summary>
        /// Gets the message sent with the invalid data.
        /// </summary>
        /// <value>The message.</value>
        public string Message
        {
            get { return this.message; }
        }
    }
}
