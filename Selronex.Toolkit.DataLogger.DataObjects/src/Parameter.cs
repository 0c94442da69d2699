using System;
using System.Data;
using Selronex.Toolkit.DataAccess.Converter;

namespace Selronex.Toolkit.DataLogger.DataObjects
{
    /// <summary>
    /// Class used for reading the Parameter table from iDataLogger
    /// </summary>
    public class Parameter : IDataFiller
    {
        #region Properties
        /// <summary>
        /// Gets or sets the ID.
        /// </summary>
        /// <value>The ID.</value>
        public int ID { get; set; }

        /// <summary>
        /// Gets or sets the device ID.
        /// </summary>
        /// <value>The device ID.</value>
        public int DeviceID { get; set; }

        /// <summary>
        /// Gets or sets the parameter number.
        /// </summary>
        /// <value>The parameter number.</value>
        public int ParameterNumber { get; set; }

        /// <summary>
        /// Gets or sets the log time.
        /// </summary>
        /// <value>The log time.</value>
        public DateTime LogTime { get; set; }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>The value.</value>
        public double Value { get; set; }

        /// <summary>
        /// Gets or sets the snvt.
        /// </summary>
        /// <value>The snvt.</value>
        public int Snvt { get; set; }

        /// <summary>
        /// Gets or sets the priority.
        /// </summary>
        /// <value>The priority.</value>
        public int Priority { get; set; }

        /// <summary>
        /// Gets or sets the trigger value.
        /// </summary>
        /// <value>The trigger value.</value>
        public float TriggerValue { get; set; }

        /// <summary>
        /// Gets or sets the message.
        /// </summary>
        /// <value>The message.</value>
        public string Message { get; set; }

        /// <summary>
        /// Gets or sets the raw data hex.
        /// </summary>
        /// <value>The raw data hex.</value>
        public string RawDataHex { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is from internal log.
        /// </summary>
        /// <value>
        /// 	<c>True</c> if this instance is from internal log; otherwise, <c>false</c>.
        /// </value>
        public bool FromInternalLog { get; set; }
        #endregion

        /// <summary>
        /// Fills this object from a row whose columns carry the property names.
        /// </summary>
        public void HydrateObject(IDataRecord Row)
        {
            this.ID = Helper.GetField<int>(Row, "ID");
            this.DeviceID = Helper.GetField<int>(Row, "DeviceID");
            this.ParameterNumber = Helper.GetField<int>(Row, "ParameterNumber");
            this.LogTime = Helper.GetField<DateTime>(Row, "LogTime");
            this.Value = Helper.GetField<double>(Row, "Value");
            this.Snvt = Helper.GetField<int>(Row, "Snvt");
            this.Priority = Helper.GetField<int>(Row, "Priority");
            this.TriggerValue = Helper.GetField<float>(Row, "TriggerValue");
            this.Message = Helper.GetField<string>(Row, "Message");
            this.RawDataHex = Helper.GetField<string>(Row, "RawDataHex");
            this.FromInternalLog = Helper.GetField<bool>(Row, "FromInternalLog");
        }
    }
}
