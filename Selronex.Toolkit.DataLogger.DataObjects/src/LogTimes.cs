using System;
using System.Data;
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

        /// <summary>
        /// Fills this object from a row whose columns carry the property names.
        /// </summary>
        public void HydrateObject(IDataRecord Row)
        {
            this.FirstLogTime = Helper.GetField<DateTime>(Row, "FirstLogTime");
            this.LastLogTime = Helper.GetField<DateTime>(Row, "LastLogTime");
        }
    }
}
