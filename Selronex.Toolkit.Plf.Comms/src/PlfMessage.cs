namespace Selronex.Toolkit.Plf.Comms
{
    /// <summary>
    /// A PLF Message to be sent via a PLF.
    /// </summary>
    public class PlfMessage : IPlfMessage
    {
        #region Fields
        /// <summary>
        /// Envt Message Type.
        /// </summary>
        private EnvtMessageType messageType;

        /// <summary>
        /// Message bytes.
        /// </summary>
        private byte[] messageBytes;
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the Message Type data.
        /// </summary>
        public EnvtMessageType MessageType
        {
            get
            {
                return this.messageType;
            }

            set
            {
                this.messageType = value;
            }
        }

        /// <summary>
        /// Gets or sets the Message Bytes.
        /// </summary>
        public byte[] MessageBytes
        {
            get { return this.messageBytes; }
            set { this.messageBytes = value; }
        }
        #endregion
    }
}
