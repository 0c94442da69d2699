using Selronex.Toolkit.Common.Exceptions;
using Selronex.Toolkit.DataLogger.DataObjects;
using Selronex.Toolkit.DataLogger.Utility;
using Selronex.Toolkit.Data.Dal;
using Selronex.Toolkit.Interfaces.Services;
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Plf.DeviceInfo;
using Selronex.Toolkit.Plf.InterpretedCell;
using Selronex.Toolkit.Plf.MessageParser;
using System.Diagnostics.Contracts;

namespace Selronex.Toolkit.Data.Services
{
    /// <summary>
    /// Handles parameter data queries between the UI and parameter data layers.
    /// </summary>
    public class ParameterDataService : IParameterDataService
    {
        /// <summary>
        /// Name used to select pump set records.
        /// </summary>
        private const string PumpSetNames = "PUMP-SET";

        /// <summary>
        /// Receives errors from repository queries.
        /// </summary>
        private readonly ILoggingService applicationLogger;

        /// <summary>
        /// Parameter and device store that the counts and queries are run against.
        /// </summary>
        private readonly IParameterRepository repository;

        /// <summary>
        /// Gets the number of parameter records.
        /// </summary>
        public int ParameterCount { get; }

        /// <summary>
        /// Gets the number of device records.
        /// </summary>
        public int DeviceCount { get; }

        /// <summary>
        /// Gets the number of systems.
        /// </summary>
        public int SystemCount { get; }
    }
}
