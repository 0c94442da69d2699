using System;
using Selronex.Toolkit.Plf.MessageParser;
namespace Selronex.Toolkit.Plf.DeviceIdentifier
{
    /// <summary>
    /// Encapsulates a GotConfiguration()
    /// message from the device identifier
    /// </summary>
    public class GotConfigurationEventArgs : EventArgs
    {
        readonly ConfigurationMessage ConfigurationMessage;
        public GotConfigurationEventArgs(ConfigurationMessage message)
        {
            ConfigurationMessage = message;
        }
        /// <summary>
        /// Gets the message received
        /// </summary>
        public ConfigurationMessage Message
        {
            get
            {
                return ConfigurationMessage;
            }
        }
    }
}
