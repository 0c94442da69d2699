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
        public GotParameterEventArgs(ParameterMessage message, TrackedParameter paramRef)
        {
            ParameterMessage = message;
            ParamRef = paramRef;
        }
        /// <summary>
        /// Gets the tracked parameter (and so the device) the message is of
        /// </summary>
        public TrackedParameter ParamRef { get; }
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
