namespace Selronex.Toolkit.Data.Services
{
    using System;

    using System.Collections.Generic;

    using Selronex.Toolkit.Common.Enumerations;
    using Selronex.Toolkit.Interfaces;
    using Selronex.Toolkit.Plf.MessageParser;

    /// <summary>
    /// Provides access to a device's new, expanded, message log
    /// </summary>
    public interface IDeviceChronicle
    {
        /// <summary>
        /// Gets the device audit messages.
        /// </summary>
        IEnumerable<ConfigurationMessage> Audit { get; }

        /// <summary>
        /// Gets the device's configuration messages.
        /// </summary>
        IEnumerable<ConfigurationMessage> Configs { get; }

        /// <summary>
        /// Gets the device name.
        /// </summary>
        string DeviceName { get; }

        /// <summary>
        /// Gets the device type.
        /// </summary>
        int DeviceType { get; }

        /// <summary>
        /// Gets the device identity messages.
        /// </summary>
        IEnumerable<ConfigurationMessage> Ident { get; }

        /// <summary>
        /// Gets the device identity messages last write time.
        /// </summary>
        DateTime IdentLastWrite { get; }

        /// <summary>
        /// Gets a dictionary of the available log files on the device.
        /// </summary>
        IDictionary<LogIdentity, IEnumerable<string>> LogFiles { get; }

        /// <summary>
        /// Exposed as an IList of strings, so unlike the IEnumerable members it supports indexing,
        /// counting and, depending on the implementation, modification by callers.
        /// </summary>
        IList<string> InverterLogs { get; }

        /// <summary>
        /// Gets the file system presented by this log
        /// </summary>
        ILogFileSystem FileSystem { get; }
        
        /// <summary>
        /// Gets the file system label.
        /// </summary>
        string FileSystemLabel { get; }
    }
}
