namespace Selronex.Toolkit.Data.Services
{
    using System.Collections.Generic;
    using Selronex.Toolkit.Logging;
    using Selronex.Toolkit.Plf.MessageParser;

    /// <summary>
    /// Parse the specified byte array into a list of ConfigurationMessages 
    /// </summary>
    public class ConfigurationMessagesLogParser : IMessageLogParser<ConfigurationMessage>
    {
        /// <summary>
        /// These fields are readonly, so the input bytes, start index and header size stay fixed
        /// for the parser's lifetime.
        /// </summary>
        private readonly int configurationHeaderByteSize;
        private readonly byte[] dataToParse;
        /// <summary>
        /// Only the reference is readonly; the list contents can still change.
        /// </summary>
        private readonly IList<ConfigurationMessage> messages;
        private readonly int messageStartIndex;
        private readonly ILoggingService serviceLogger;
    }
}
