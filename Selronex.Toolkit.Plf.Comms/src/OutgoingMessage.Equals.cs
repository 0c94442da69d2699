namespace Selronex.Toolkit.Plf.Comms
{
    using System.Linq;

    public partial class OutgoingMessage
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OutgoingMessage"/> class.
        /// </summary>
        /// <param name="messageType">The type of the message.</param>
        /// <param name="rawData">The bytes of the message.</param>
        public OutgoingMessage(EnvtMessageType messageType, byte[] rawData)
        {
            this.messageType = messageType;
            this.rawData = rawData ?? new byte[0];
        }

        /// <summary>
        /// Two outgoing messages are equal when their type and bytes are.
        /// </summary>
        public bool Equals(OutgoingMessage other)
        {
            return other != null && other.messageType == this.messageType && other.rawData.SequenceEqual(this.rawData);
        }

        public override bool Equals(object obj)
        {
            return this.Equals(obj as OutgoingMessage);
        }

        public override int GetHashCode()
        {
            int hash = (int)this.messageType;
            foreach (byte b in this.rawData)
            {
                hash = (hash * 31) + b;
            }

            return hash;
        }
    }
}
