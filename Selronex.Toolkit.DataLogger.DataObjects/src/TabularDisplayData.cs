using System;
using System.Data;
using System.Globalization;
using Selronex.Toolkit.DataAccess.Converter;
using Selronex.Toolkit.UnitManager;

namespace Selronex.Toolkit.DataLogger.DataObjects
{
    /// <summary>
    /// Class to hold the database information required by the PumpLogger GUI to show tabular 
    /// view of all the logs
    /// </summary>
    public class TabularDisplayData : IDataFiller
    {
        #region Properties
        /// <summary>
        /// Gets or sets the log time.
        /// </summary>
        /// <value>The log time.</value>
        public DateTime LogTime{ get; set; }

        /// <summary>
        /// Gets or sets the sequence I.
        /// </summary>
        /// <value>The sequence ID.</value>
        public int SequenceID{ get; set; }

        /// <summary>
        /// Gets or sets the parmater number .
        /// </summary>
        /// <value>The parameter number.</value>
        public int ParameterNumber{ get; set; }
        
        /// <summary>
        /// Gets or sets the system serial number.
        /// </summary>
        /// <value>The system serial number.</value>
        public string SystemSerialNumber{ get; set; }
        
        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>The value.</value>
        public double Value{ get; set; }
        
        /// <summary>
        /// Gets the value as a string.
        /// </summary>
        /// <value>The value.</value>
        public string ValueAsString => this.Value.ToString(CultureInfo.InvariantCulture);

        /// <summary>
        /// Gets the preferred (user selected) unit
        /// </summary>
        /// <value>The unit.</value>
        public string UserPreferredUnit => this.Units;

        /// <summary>
        /// Gets or sets the Value displayed in the preferred (user selected) units
        /// </summary>
        /// <value>The value.</value>
        public double UserPreferredValue => this.Value;

        /// <summary>
        /// Gets the trigger value displayed in the preferred (user selected) units
        /// </summary>
        /// <value>The trigger value.</value>
        public double UserPreferredTriggerValue => this.TriggerValue;

        /// <summary>
        /// Gets or sets the Value displayed in the preferred (user selected) units
        /// </summary>
        /// <value>The value.</value>
        public string UserPreferredValueAsString => this.UserPreferredValue.ToString(CultureInfo.InvariantCulture);

        /// <summary>
        /// Gets the trigger value displayed in the preferred (user selected) units
        /// </summary>
        /// <value>The trigger value.</value>
        public string UserPreferredTriggerValueAsString => this.UserPreferredTriggerValue.ToString(CultureInfo.InvariantCulture);

        /// <summary>
        /// Gets or sets the type of the equipment.
        /// </summary>
        /// <value>The type of the equipment.</value>
        public string EquipmentType { get; set; }
        
        /// <summary>
        /// Gets or sets the name of the param.
        /// </summary>
        /// <value>The name of the param.</value>
        public string ParamName { get; set; }
        
        /// <summary>
        /// Gets or sets the units.
        /// </summary>
        /// <value>The units.</value>
        public string Units { get; set; }

        /// <summary>
        /// Gets or sets the snvt.
        /// </summary>
        /// <value>The snvt.</value>
        public int Snvt{ get; set; }
        
        /// <summary>
        /// Gets or sets the type of the data.
        /// </summary>
        /// <value>The type of the data.</value>
        public string DataType{ get; set; }
        
        /// <summary>
        /// Gets or sets the ESA.
        /// </summary>
        /// <value>The ESA.</value>
        public string ESA{ get; set; }
        
        /// <summary>
        /// Gets or sets the trigger value.
        /// </summary>
        /// <value>The trigger value.</value>
        public double TriggerValue{ get; set; }
        
        /// <summary>
        /// Gets or sets the priority.
        /// </summary>
        /// <value>The priority.</value>
        public int Priority{ get; set; }
        
        /// <summary>
        /// Gets or sets the priority as string.
        /// </summary>
        /// <value>The priority as string.</value>
        public string PriorityAsString => this.Priority.ToString(CultureInfo.InvariantCulture);
        
        /// <summary>
        /// Gets or sets the message.
        /// </summary>
        /// <value>The message.</value>
        public string Message{ get; set; }
        
        /// <summary>
        /// Gets or sets the raw data hex.
        /// </summary>
        /// <value>The raw data hex.</value>
        public string RawDataHex{ get; set; }
        
        /// <summary>
        /// Gets or sets a value indicating whether this instance is from internal log.
        /// </summary>
        /// <value>
        /// 	<c>True</c> if this instance is from internal log; otherwise, <c>false</c>.
        /// </value>
        public bool FromInternalLog{ get; set; }

        /// <summary>
        /// Gets or sets the pump set.
        /// </summary>
        /// <value>The pump set.</value>
        public string PumpSet{ get; set; }
        
        /// <summary>
        /// Gets or sets the base parameter number.
        /// </summary>
        /// <value>The base parameter number.</value>
        public int BaseParameterNumber{ get; set; }
        
        /// <summary>
        /// Gets or sets the generation.
        /// </summary>
        /// <value>The generation.</value>
        public int Generation{ get; set; }
        
        /// <summary>
        /// Gets or sets the logs from PC.
        /// </summary>
        /// <value>The logs from PC.</value>
        public int LogsFromPC{ get; set; }
        
        /// <summary>
        /// Gets or sets the logs from internal.
        /// </summary>
        /// <value>The logs from internal.</value>
        public int LogsFromInternal{ get; set; }
        
        /// <summary>
        /// Gets or sets the type of the log.
        /// </summary>
        /// <value>The type of the log.</value>
        public int LogType{ get; set; }
        
        /// <summary>
        /// Gets or sets the log counter.
        /// </summary>
        /// <value>The log counter.</value>
        public int LogCounter{ get; set; }
        
        /// <summary>
        /// Gets or sets the device ID.
        /// </summary>
        /// <value>The device ID.</value>
        public int DeviceID{ get; set; }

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
        /// Class variable containing the unit adaptor
        /// </summary>
        static readonly UnitConverterAdapter ConverterAdapter = new UnitConverterAdapter();
        #endregion

        /// <summary>
        /// Fills this row from a row of the logged values query; columns carry the property names.
        /// </summary>
        public void HydrateObject(IDataRecord Row)
        {
            this.LogTime = Helper.GetField<DateTime>(Row, "LogTime");
            this.SequenceID = Helper.GetField<int>(Row, "SequenceID");
            this.ParameterNumber = Helper.GetField<int>(Row, "ParameterNumber");
            this.SystemSerialNumber = Helper.GetField<string>(Row, "SystemSerialNumber");
            this.Value = Helper.GetField<double>(Row, "Value");
            this.EquipmentType = Helper.GetField<string>(Row, "EquipmentType");
            this.ParamName = Helper.GetField<string>(Row, "ParamName");
            this.Units = Helper.GetField<string>(Row, "Units");
            this.Snvt = Helper.GetField<int>(Row, "Snvt");
            this.DataType = Helper.GetField<string>(Row, "DataType");
            this.ESA = Helper.GetField<string>(Row, "ESA");
            this.TriggerValue = Helper.GetField<double>(Row, "TriggerValue");
            this.Priority = Helper.GetField<int>(Row, "Priority");
            this.Message = Helper.GetField<string>(Row, "Message");
            this.RawDataHex = Helper.GetField<string>(Row, "RawDataHex");
            this.FromInternalLog = Helper.GetField<bool>(Row, "FromInternalLog");
            this.PumpSet = Helper.GetField<string>(Row, "PumpSet");
            this.BaseParameterNumber = Helper.GetField<int>(Row, "BaseParameterNumber");
            this.Generation = Helper.GetField<int>(Row, "Generation");
            this.LogsFromPC = Helper.GetField<int>(Row, "LogsFromPC");
            this.LogsFromInternal = Helper.GetField<int>(Row, "LogsFromInternal");
            this.LogType = Helper.GetField<int>(Row, "LogType");
            this.LogCounter = Helper.GetField<int>(Row, "LogCounter");
            this.DeviceID = Helper.GetField<int>(Row, "DeviceID");
        }
    }
}
