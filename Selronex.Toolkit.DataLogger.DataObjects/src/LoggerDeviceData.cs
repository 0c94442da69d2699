using System;
using System.Data;
using Selronex.Toolkit.DataAccess.Converter;

namespace Selronex.Toolkit.DataLogger.DataObjects
{
    /// <summary>
    /// Class containing an display-oriented record of devices from the database
    /// </summary>
    public class LoggerDeviceData : IDataFiller, IEquatable<LoggerDeviceData>
    {
        #region Properties
        /// <summary>
        /// Gets or sets the serial number of the system.
        /// </summary>
        /// <value>The serial no.</value>
        public string SystemSerialNumber { get; set; }

        /// <summary>
        /// Serial number with last chanracter removed (may be suffixed with 'L' or 'P')
        /// </summary>
        public string TrimmedSystemSerialNumber
        {
            get
            {
                return SystemSerialNumber.Substring(0, SystemSerialNumber.Length - 1);
            }
        }

        /// <summary>
        /// Gets or sets the name of the Device.
        /// </summary>
        /// <value>The name of the device.</value>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the description of the Device.
        /// </summary>
        /// <value>The description.</value>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the log time.
        /// </summary>
        /// <value>The log time.</value>
        public DateTime LogTime { get; set; }

        /// <summary>
        /// Gets or sets the device ID.
        /// </summary>
        /// <value>The device ID.</value>
        public int DeviceID { get; set; }

        /// <summary>
        /// Gets or sets the device count.
        /// </summary>
        /// <value>The device count.</value>
        public int DeviceCount { get; set; }

        /// <summary>
        /// Gets or sets the log from PC count .
        /// </summary>
        /// <value>The log from PC count.</value>
        public int LogFromPCCount { get; set; }

        /// <summary>
        /// Gets or sets the log from internal count.
        /// </summary>
        /// <value>The log from internal count.</value>
        public int LogFromInternalCount { get; set; }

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

        /// <summary>
        /// Gets or sets the base parameter number.
        /// </summary>
        /// <value>The base parameter number.</value>
        public int BaseParameterNumber { get; set; }

        /// <summary>
        /// Gets or sets the generation.
        /// </summary>
        /// <value>The generation.</value>
        public int Generation { get; set; }

        /// <summary>
        /// Gets or sets the pump set.
        /// </summary>
        /// <value>The pump set.</value>
        public string PumpSet { get; set; }

        /// <summary>
        /// Gets the total log count.
        /// </summary>
        /// <value>The total log count.</value>
        public int TotalLogCount => this.LogFromPCCount + this.LogFromInternalCount;

        /// <summary>
        /// Get or sets the system ID.
        /// </summary>
        public int SystemId { get; set; }
        #endregion

        /// <summary>
        /// Fills this record from a row of the logged sets query.
        /// </summary>
        public void HydrateObject(IDataRecord Row)
        {
            this.SystemSerialNumber = Helper.GetField<string>(Row, "SystemSerialNumber");
            this.Name = Helper.GetField<string>(Row, "Name");
            this.Description = Helper.GetField<string>(Row, "Description");
            this.LogTime = Helper.GetField<DateTime>(Row, "LogTime");
            this.DeviceID = Helper.GetField<int>(Row, "DeviceID");
            this.DeviceCount = Helper.GetField<int>(Row, "DeviceCount");
            this.LogFromPCCount = Helper.GetField<int>(Row, "LogFromPCCount");
            this.LogFromInternalCount = Helper.GetField<int>(Row, "LogFromInternalCount");
            this.FirstLogTime = Helper.GetField<DateTime>(Row, "FirstLogTime");
            this.LastLogTime = Helper.GetField<DateTime>(Row, "LastLogTime");
            this.BaseParameterNumber = Helper.GetField<int>(Row, "BaseParameterNumber");
            this.Generation = Helper.GetField<int>(Row, "Generation");
            this.PumpSet = Helper.GetField<string>(Row, "PumpSet");
            this.SystemId = Helper.GetField<int>(Row, "SystemID");
        }

        /// <summary>
        /// Two records are the same logged set when they name the same device of the same system.
        /// </summary>
        public bool Equals(LoggerDeviceData other)
        {
            return other != null && this.DeviceID == other.DeviceID && this.SystemId == other.SystemId;
        }

        public override bool Equals(object obj) => this.Equals(obj as LoggerDeviceData);

        public override int GetHashCode() => (this.SystemId * 397) ^ this.DeviceID;
    }
}
