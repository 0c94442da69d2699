using System.Collections.Generic;
using System.Linq;
using Selronex.Toolkit.Common.Enumerations;
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Plf.MessageParser;

namespace Selronex.Toolkit.Data.Services
{
    /// <summary>
    /// Encapsulated details of an identity log sourced from a device chronicle
    /// </summary>
    public class IdentMessageLog
    {
        /// <summary>
        /// The whole identity file content, read once and then parsed.
        /// </summary>
        private readonly byte[] rawData;

        /// <summary>
        /// Receives identity parse diagnostics.
        /// </summary>
        private readonly ILoggingService logger;

        /// <summary>
        /// Parses the shared log header at the start of the file.
        /// </summary>
        private readonly LogFileHeaderParser logHeaderParser;

        /// <summary>
        /// Created only when entries are first requested.
        /// </summary>
        private IMessageLogParser<ConfigurationMessage> identMessageLogParser;

        /// <summary>
        /// Gets the log file header
        /// </summary>
        public LogHeader Header { get; }

        /// <summary>
        /// Gets an enumerator over the messages that have been parsed from this identity log
        /// </summary>
        public IEnumerable<ConfigurationMessage> Entries { get; }
    }
}
