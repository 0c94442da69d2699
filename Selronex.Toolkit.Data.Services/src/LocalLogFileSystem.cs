using System;
using System.Collections.Generic;

namespace Selronex.Toolkit.Data.Services
{
    /// <summary>
    /// Describes the surface area of a device log file system accessible via
    /// local file system paths.
    /// </summary>
    public class LocalLogFileSystem : ILogFileSystem
    {
        /// <summary>
        /// Root path; every hint directory and log path resolves against it.
        /// </summary>
        private Uri rootBrowseUri;

        /// <summary>
        /// Gets the text label to associate with this log file system. Typically
        /// this would be the directory or mount share name of the root log file
        /// path
        /// </summary>
        /// <remarks>
        /// Mainly used by GUI tool for folder tree display
        /// </remarks>
        public string SourceLabel { get; }

        /// <summary>
        /// Gets a mapping of default directory hints for categories of log
        /// files.
        /// </summary>
        /// <remarks>
        /// The content of this dictionary is as follows:
        ///
        /// Audit -- Audit logs directory
        /// EmbeddedConfig -- Embedded pump configuration logs directory
        /// EmbeddedIdentity -- Embedded pump identity logs directory
        /// EmbeddedInverter -- Embedded pump inverter logs directory, if applicable
        /// EmbeddedlLogged -- Embedded pump logged messages directory
        ///
        /// The FileSystemHelper.GetLogFilePaths() utility is useful when working with these
        /// hints to gather log file paths.
        /// </remarks>
        public IDictionary<string, string> LogLocationHints { get; }

        /// <summary>
        /// Gets the root path of the file system
        /// </summary>
        public Uri RootUri { get; }
    }
}
