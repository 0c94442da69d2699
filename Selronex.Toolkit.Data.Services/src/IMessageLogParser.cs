namespace Selronex.Toolkit.Data.Services
{
    using System.Collections.Generic;

    /// <summary>
    /// Specifies parsing a Vqs message log (or log archive) and must be implemented by a data services specialist.
    /// </summary>
    /// <typeparam name="T">The type the messages must be parsed to.</typeparam>
    /// <example>
    /// Version L21_S21_B00 signal processing <br/> 
    /// public class VqsPlf210SigProcMessageLogParser  <br/> 
    /// : IMessageLogParser of SigProcMsg
    /// </example>
    public interface IMessageLogParser<out T>
    {
        /// <summary>
        /// Parse the log to the specified data type.
        /// </summary>
        /// <returns>An IEnumerable type of the specified message type.</returns>
        IEnumerable<T> Parse();
    }
}
