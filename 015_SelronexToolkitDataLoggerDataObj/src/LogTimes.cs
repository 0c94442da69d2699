using System;
using Selronex.Toolkit.DataAccess.Converter;

namespace Selronex.Toolkit.DataLogger.DataObjects
{
    /// <summary>
    /// Extracts the log times from a datalogger database system file, based on data file time stamps
    /// </summary>
    public class LogTimes : IDataFiller
    {
        #region Properties
        /// <summary>
        /// Gets or sets the first log time.
        /// </summary>
        /// <value>The first log time.</value>
        public DateTime FirstLogTime { get; set; }

        /// <summary>
        /// Gets or sets the last log time.
        /// </summary>
        /// <value>The last log time.</value>
        public DateTime LastLogTime { get; set; }
        #endregion
    }
}
