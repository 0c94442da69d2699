using Selronex.Toolkit.DataLogger.DataObjects;
using Selronex.Toolkit.Interfaces.Services;
using System.Collections.Generic;
using System.Threading;

namespace Selronex.Toolkit.Data.Services
{
    /// <summary>
    /// Base for export writers that need parameter lookups; subclasses implement Write.
    /// </summary>
    public abstract class ParameterDataLogWriter : IFormattedDataLogWriter
    {
        /// <summary>
        /// Supplied to the derived writers through the protected property.
        /// </summary>
        private readonly IParameterDataService dataService;
        /// <summary>
        /// Writes the rows to the named file and stops early if the token is cancelled.
        /// </summary>
        public abstract void Write(string filename, IEnumerable<TabularDisplayData> data, CancellationToken token);

        /// <summary>
        /// Parameter and device lookups available to derived writers.
        /// </summary>
        protected IParameterDataService DataService { get; }
    }
}
