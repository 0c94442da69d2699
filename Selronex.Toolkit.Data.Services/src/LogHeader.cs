using System;
using Selronex.Toolkit.Common.Enumerations;
using Selronex.Toolkit.Common.Extensions;

namespace Selronex.Toolkit.Data.Services
{
    /// <summary>
    /// Describes the common header record of an audit, identity, or communications
    /// log file.
    /// </summary>
    public class LogHeader
    {
        /// <summary>
        /// Gets the log file version
        /// </summary>
        public int Version { get; private set; }

        /// <summary>
        /// Gets the length of messages stored in the file
        /// </summary>
        public int ContentOption { get; private set; }

        /// <summary>
        /// Gets the log file record length
        /// </summary>
        public int RecordLength { get; private set; }

        /// <summary>
        /// Gets a value indicating whether the header is valid or not
        /// </summary>
        public bool IsValid { get; private set; }
    }
}
