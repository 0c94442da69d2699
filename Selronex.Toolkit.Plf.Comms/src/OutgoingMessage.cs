namespace Selronex.Toolkit.Plf.Comms
{
    using System;

    /// <summary>
    /// Represents a message to be sent to a PLF unit.
    /// </summary>
    public partial class OutgoingMessage : IEquatable<OutgoingMessage>
    {
        #region Fields

        /// <summary>
        /// Contains message type data.
        /// </summary>
        private readonly EnvtMessageType messageType;

        /// <summary>
        /// Contains the raw data.
        /// </summary>
        private readonly byte[] rawData;
        #endregion

        /// <summary>
        /// Gets the type of the message.
        /// </summary>
        /// <value>The type of the message.</value>
        public EnvtMessageType MessageType
        {
            get { return this.messageType; }
        }

        /// <summary>
        /// Gets the raw data send with the message.
        /// </summary>
        /// <value>The raw data.</value>
        public byte[] RawData
        {
            get { return this.rawData; }
        }
    }
}
