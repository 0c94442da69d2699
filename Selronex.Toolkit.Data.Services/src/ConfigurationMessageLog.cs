using System.Collections.Generic;
using System.Linq;
using Selronex.Toolkit.Common.Enumerations;
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Plf.MessageParser;

namespace Selronex.Toolkit.Data.Services
{
    /// <summary>
    /// Encapsulated details of a configuration message log sourced from a device
    /// chronicle
    /// </summary>
    public class ConfigurationMessageLog
    {
        /// <summary>
        /// Receives parsing diagnostics for this configuration log.
        /// </summary>
        private readonly ILoggingService logger;

        /// <summary>
        /// The whole file content as read, which the header and message parsers both work from.
        /// </summary>
        private readonly byte[] rawData;

        /// <summary>
        /// Offset or size of the header within the raw data, kept apart from the parsed header
        /// object.
        /// </summary>
        private readonly int header;

        /// <summary>
        /// Reads the common log header that audit, identity and communications files share.
        /// </summary>
        private readonly LogFileHeaderParser logHeaderParser;

        /// <summary>
        /// Created on demand, so a log that is never enumerated is never parsed.
        /// </summary>
        private IMessageLogParser<ConfigurationMessage> configurationLogParser;

        /// <summary>
        /// Cache of parsed messages, so repeated reads of the entries do not parse the data again.
        /// </summary>
        private IEnumerable<ConfigurationMessage> configurationMessages;

        /// <summary>
        /// Gets log file header
        /// </summary>
        public LogHeader Header { get; }

        /// <summary>
        /// Gets the entries found in this audit log
        /// </summary>
        public IEnumerable<ConfigurationMessage> Entries { get; }
    }
}
