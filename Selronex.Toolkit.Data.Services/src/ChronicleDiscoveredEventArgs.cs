using System;

namespace Selronex.Toolkit.Data.Services
{
    /// <summary>
    /// Describes the event details of a device chronicle file system discovery operation
    /// </summary>
    public class ChronicleDiscoveredEventArgs : EventArgs
    {
        /// <summary>
        /// The chronicle reported by a single discovery event, one per event raised.
        /// </summary>
        private readonly IDeviceChronicle chronicle;

        /// <summary>
        /// Gets a discovered device chronicle
        /// </summary>
        public IDeviceChronicle Chronicle { get; }
    }
}
