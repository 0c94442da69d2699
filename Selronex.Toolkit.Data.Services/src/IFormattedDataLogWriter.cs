using Selronex.Toolkit.DataLogger.DataObjects;
using System.Collections.Generic;
using System.Threading;

namespace Selronex.Toolkit.Data.Services
{
    /// <summary>
    /// This interface defines how data logs are formatted
    /// </summary>
    public interface IFormattedDataLogWriter
    {
        /// <summary>
        /// Exports a data log to a given filepath
        /// </summary>
        /// <param name="fileName">The complete file path to export the log to</param>
        /// <param name="logSummary">Logger summary object</param>
        /// <param name="token">Support aborting an export</param>
        void Export(string fileName, LoggerDeviceData logSummary, CancellationToken token);

        /// <summary>
        /// Writes the given log data to disk at the given filename location.
        /// </summary> 
        /// <param name="filename">Output filename</param>
        /// <param name="data">Data to write out</param>
        /// <param name="token">Support aborting an export</param>
        void Write(string filename, IEnumerable<TabularDisplayData> data, CancellationToken token);
    }
}
