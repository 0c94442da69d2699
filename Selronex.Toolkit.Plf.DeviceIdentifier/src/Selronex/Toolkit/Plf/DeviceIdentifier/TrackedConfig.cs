using System;
using Selronex.Toolkit.Plf.MessageParser;

namespace Selronex.Toolkit.Plf.DeviceIdentifier
{
    /// <summary>
    /// Encapsulates information for a configuration tracked on a device
    /// </summary>
    public class TrackedConfig
    {
        /// <summary>
        /// Initialises a new instance of the <see cref="TrackedConfig"/> class
        /// </summary>
        public TrackedConfig()
        {
        }

        /// <summary>
        /// Gets the unique identifier of this tracked configuration
        /// </summary>
        public string UID { get; }
        /// <summary>
        /// Gets the parameter ID of the tracked parameter
        /// </summary>
        public int ParameterId { get; }
        /// <summary>
        /// Gets the configuration ID of the tracked parameter
        /// </summary>
        public int ConfigurationId { get; }
        /// <summary>
        /// Gets the capability of a tracked parameter
        /// </summary>
        public bool CanTriggerChange { get; }
        /// <summary>
        /// Gets whether or not reading has started
        /// </summary>
        public bool GotReading { get; }
        /// <summary>
        /// Gets the time of receipt of the last message
        /// </summary>
        public DateTime LastReceived { get; }
        /// <summary>
        /// Gets the configuration value received from the device
        /// </summary>
        public ConfigurationMessage ReceivedValue { get; }
    }
}
