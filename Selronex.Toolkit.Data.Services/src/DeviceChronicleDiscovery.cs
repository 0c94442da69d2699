using System;
using System.Collections.Generic;
using System.Threading;
using Selronex.Toolkit.Logging;

namespace Selronex.Toolkit.Data.Services
{
    /// <summary>
    /// Encapsulates the discovery of device chronicles in one or more file systems
    /// </summary>
    public class DeviceChronicleDiscovery
    {
        /// <summary>
        /// Chronicles found so far; the public view reads this list while discovery is still
        /// running.
        /// </summary>
        private readonly IList<DeviceChronicle> chronicles;

        /// <summary>
        /// Label given to the file system that is being searched.
        /// </summary>
        private readonly string discoveryLabel;

        /// <summary>
        /// Root of the search, exposed through the root path property.
        /// </summary>
        private readonly Uri browseLocation;

        /// <summary>
        /// Checked during the search; a cancelled run raises completion with the cancelled flag
        /// set.
        /// </summary>
        private readonly CancellationToken cancelToken;

        /// <summary>
        /// Records discovery failures, which are also gathered into the completion event.
        /// </summary>
        private readonly ILoggingService logService;

        /// <summary>
        /// File system that the chronicles are discovered in.
        /// </summary>
        private readonly ILogFileSystem localFileSystem;

        /// <summary>
        /// Backing delegate for the discovery event, raised once for each chronicle found.
        /// </summary>
        private EventHandler<ChronicleDiscoveredEventArgs> chronicleDiscovered;

        /// <summary>
        /// Backing delegate for completion, raised once when the search ends.
        /// </summary>
        private EventHandler<ChronicleDiscoveryCompletedEventArgs> discoveryCompleted;

        // Indicates whether device chronicle file system discovery is complete
        private bool discovered;

        /// <summary>
        /// Occurs when a device chronicle is discovered
        /// </summary>
        public event EventHandler<ChronicleDiscoveredEventArgs> ChronicleDiscovered;

        /// <summary>
        /// Occurs when no more device chronicles are discovered
        /// </summary>
        public event EventHandler<ChronicleDiscoveryCompletedEventArgs> DiscoveryCompleted;

        /// <summary>
        /// Gets a view onto the device chronicles that have been discovered so far.
        /// </summary>
        public IEnumerable<DeviceChronicle> Chronicles { get; }

        /// <summary>
        /// Gets the root browse path for this discovery
        /// </summary>
        public Uri RootPath { get; }

        /// <summary>
        /// Gets a flag indicating whether device chronicle discovery is complete
        /// </summary>
        public bool Discovered { get; private set; }
    }
}
