namespace Selronex.Toolkit.Data.Services
{
    using System.Collections.Generic;
    using Selronex.Toolkit.Plf.MessageParser;
    using Selronex.Toolkit.Logging;
    using LogHeader = Data.Services.LogHeader;

    /// <summary>
    /// Version L21_S21_B00 configuration data  <br/>
    /// Specific ident parser. <br/>
    /// </summary>
    /// <remarks> This encapsulates the details of how to parse an vqsv100_plf210 ident log. You should use 
    /// this behind a <seealso cref="LogImporter"/> instance to orchestrate this and combine this output with 
    /// other message logs. </remarks>
    public partial class IdentMessageLogParser : IMessageLogParser<ConfigurationMessage>
    {
        /// <summary>
        /// The log's bytes are held here, and messages collects what gets parsed from them.
        /// </summary>
        private readonly ILoggingService loggingService;
        private readonly LogFileHeaderParser headerParser;
        private readonly byte[] logBytes;
        private readonly IList<ConfigurationMessage> messages;
        /// <summary>
        /// Not readonly, so the header can be set after construction, once it has been parsed from
        /// the log bytes.
        /// </summary>
        private LogHeader logHeader;
    }
}
