using System;
using System.Collections.Generic;
using Selronex.Toolkit.Common.Enumerations;
using Selronex.Toolkit.Common.Extensions;
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Plf.DeviceIdentifier;
using Selronex.Toolkit.Plf.MessageParser;

namespace Selronex.Toolkit.Data.Services
{
    /// <summary>
    /// Encapsulates the log files of a single device including logged messages and
    /// configuration and identity messages stored in audit and ident logs respectively.
    /// Looks up the device-to-sensor mapping file for device name and type for a quick pump
    /// inventory.
    /// </summary>
    public class DeviceChronicle : IDeviceChronicle
    {
        /// <summary>
        /// File system the log files are read from; every relative path in this chronicle resolves
        /// against it.
        /// </summary>
        private readonly ILogFileSystem fileSystem;

        /// <summary>
        /// Root that the relative device path is taken from.
        /// </summary>
        private readonly Uri rootBrowsePath;

        /// <summary>
        /// Receives errors raised while reading the ident, audit and configuration logs.
        /// </summary>
        private readonly ILoggingService logger;

        /// <summary>
        /// Candidate file name endings for each log kind; only the first match is used.
        /// </summary>
        private readonly Dictionary<LogIdentity, IEnumerable<string>> logUniquePostfixes;

        /// <summary>
        /// Inverter log paths, kept apart because only some pumps have an inverter log directory.
        /// </summary>
        private readonly List<string> inverterLogs;

        /// <summary>
        /// Parsed configuration messages keyed by file, kept so a log is parsed only once.
        /// </summary>
        private IDictionary<string, IEnumerable<ConfigurationMessage>> configurationMessages;

        /// <summary>
        /// Display label for this chronicle.
        /// </summary>
        private string label;

        /// <summary>
        /// Name read from the identity log; filled only after the ident log has been parsed.
        /// </summary>
        private string deviceName;

        /// <summary>
        /// Version strings reported in the identity messages.
        /// </summary>
        private string[] deviceVersions;

        /// <summary>
        /// Device folder path relative to the root browse path.
        /// </summary>
        private string relativeDevicePath;

        /// <summary>
        /// Device type read from the identity log, in the same way as the name.
        /// </summary>
        private int deviceType;

        /// <summary>
        /// Parsed identity log that the name, type and ident entries come from.
        /// </summary>
        private IdentMessageLog identMessageLog;

        /// <summary>
        /// Label of the file system this chronicle came from, shown in folder trees.
        /// </summary>
        private string fileSystemLabel;

        /// <summary>
        /// Last write time of the ident log file.
        /// </summary>
        private DateTime identLastWrite;

        /// <summary>
        /// Resolved file path for each log kind, holding one path where the postfixes hold several
        /// candidates.
        /// </summary>
        private readonly Dictionary<LogIdentity, string> logFiles;

        /// <summary>
        /// Gets an enumerator over the audit messages recorded in this device
        /// chronicle's audit log
        /// </summary>
        public IEnumerable<ConfigurationMessage> Audit { get; }

        /// <summary>
        /// Gets an enumerator over the configuration messages recorded in this
        /// device chronicle's configuration log
        /// </summary>
        public IEnumerable<ConfigurationMessage> Configs { get; }

        /// <summary>
        /// Gets the name of the device from the device identity log
        /// </summary>
        public string DeviceName { get; }

        /// <summary>
        /// Gets the type of the device from the device identity log
        /// </summary>
        public int DeviceType { get; }

        /// <summary>
        /// Gets an enumerator over the ident messages recorded in this device
        /// chronicle's ident log
        /// </summary>
        public IEnumerable<ConfigurationMessage> Ident { get; }

        /// <summary>
        /// Gets the date and time of last write to the ident log
        /// </summary>
        public DateTime IdentLastWrite { get; }

        /// <summary>
        /// Gets a dictionary mapping device identity types to one of more log file
        /// relative file paths. Only the first file match is used.
        /// </summary>
        public IDictionary<LogIdentity, IEnumerable<string>> LogFiles { get; }

        /// <summary>
        /// Gets a list of inverter log file paths.
        /// </summary>
        public IList<string> InverterLogs { get; }

        /// <summary>
        /// Gets a reference to the device chronicle's file system
        /// </summary>
        public ILogFileSystem FileSystem { get; }

        /// <summary>
        /// Gets the label given to this device chronicle's file system
        /// </summary>
        public string FileSystemLabel { get; }
    }
}
