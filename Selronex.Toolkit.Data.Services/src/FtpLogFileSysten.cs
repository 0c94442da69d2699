using System;
using System.Collections.Generic;
using Selronex.Toolkit.Logging;
using FluentFTP;

namespace Selronex.Toolkit.Data.Services
{
    /// <summary>
    /// Encapsulates an FTP file system containing a pump log file system directory
    /// structure at its root.
    /// </summary>
    public class FtpLogFileSysten : ILogFileSystem
    {
        /// <summary>
        /// Receives FTP connection and transfer failures.
        /// </summary>
        private readonly ILoggingService logger;

        /// <summary>
        /// Address of the FTP site whose root holds the pump log directory tree.
        /// </summary>
        private readonly Uri siteUri;

        /// <summary>
        /// Credentials used when the client connects to the site.
        /// </summary>
        private readonly System.Net.NetworkCredential ftpCredentials;

        /// <summary>
        /// FTP client connection, kept so it can be reused across file reads.
        /// </summary>
        private FtpClient client;

        /// <summary>
        /// Local folder that remote log files are downloaded into before they are read.
        /// </summary>
        private readonly string downloadDirectory;

        /// <summary>
        /// Gets the text label to associate with this log file system.
        /// </summary>
        public string SourceLabel { get; }

        /// <summary>
        /// Gets a mapping of default directory hints for categories of log files.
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
