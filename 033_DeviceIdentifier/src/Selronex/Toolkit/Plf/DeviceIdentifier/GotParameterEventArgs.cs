using System;
using Selronex.Toolkit.Plf.MessageParser;

namespace Selronex.Toolkit.Plf.DeviceIdentifier
{
    /// <summary>
    /// Encapsulates a GotParameter()
    /// message from the device identifier
    /// </summary>
    public class GotParameterEventArgs : EventArgs
    {
        readonly ParameterMessage ParameterMessage;
        /// <summary>
        /// Gets the message received
        /// </summary>
        public ParameterMessage Message
        {
            get
            {
                return ParameterMessage;
            }
        }
    }
}
