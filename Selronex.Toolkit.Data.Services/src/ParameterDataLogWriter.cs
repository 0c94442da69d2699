/*
 * Base class for formatted data log writers. Export asks the parameter data service to turn a
 * logger device summary into tabular display data, then passes that data and the caller's token to
 * the subclass's Write.
 */
using Selronex.Toolkit.DataLogger.DataObjects;
using Selronex.Toolkit.Interfaces.Services;
using System.Collections.Generic;
using System.Threading;

namespace Selronex.Toolkit.Data.Services
{
    public abstract class ParameterDataLogWriter : IFormattedDataLogWriter
    {
        private readonly IParameterDataService dataService;

        protected ParameterDataLogWriter(IParameterDataService dataService)
        {
            // Rejecting null here means DataService is never null when a subclass uses it.
            this.dataService = dataService ?? throw new System.ArgumentNullException(nameof(dataService));
        }

        /// <summary>
        /// Writes the values logged for one data set to the named file.
        /// </summary>
        public virtual void Export(string fileName, LoggerDeviceData logSummary, CancellationToken token)
        {
            this.Write(fileName, this.DataService.GetTabularDisplayData(logSummary), token);
        }

        /// <summary>
        /// Subclasses implement only this method. They receive the rows already converted, along
        /// with the caller's cancellation token.
        /// </summary>
        public abstract void Write(string filename, IEnumerable<TabularDisplayData> data, CancellationToken token);

        protected IParameterDataService DataService => this.dataService;
    }
}
