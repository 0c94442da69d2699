using System;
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
        public string ValueAsString { get; }

        /// <summary>
        /// Gets the preferred (user selected) unit
        /// </summary>
        /// <value>The unit.</value>
        public string UserPreferredUnit { get; }

        /// <summary>
        /// Gets or sets the Value displayed in the preferred (user selected) units
        /// </summary>
        /// <value>The value.</value>
        public double UserPreferredValue { get; }

        /// <summary>
        /// Gets the trigger value displayed in the preferred (user selected) units
        /// </summary>
        /// <value>The trigger value.</value>
        public double UserPreferredTriggerValue { get; }

        /// <summary>
        /// Gets or sets the Value displayed in the preferred (user selected) units
        /// </summary>
        /// <value>The value.</value>
        public string UserPreferredValueAsString { get; }

        /// <summary>
        /// Gets the trigger value displayed in the preferred (user selected) units
        /// </summary>
        /// <value>The trigger value.</value>
        public string UserPreferredTriggerValueAsString { get; }

        /// <summary>
        /// Gets or sets the type of the equipment.
        /// </summary>
        /// <value>The type of the equipment.</value>
        public string EquipmentType { get; }
        
        /// <summary>
        /// Gets or sets the name of the param.
        /// </summary>
        /// <value>The name of the param.</value>
        public string ParamName { get; }
        
        /// <summary>
        /// Gets or sets the units.
        /// </summary>
        /// <value>The units.</value>
        public string Units { get; }

        /// <summary>
        /// Gets or sets the snvt.
        /// </summary>
        /// <value>The snvt.</value>
        public int Snvt{ get; set; }
        
        /// <summary>
        /// Gets or sets the type of the data.
        /// </summary>
        /// <value>The type of the data.</value>
        public string DataType{ get; }
        
        /// <summary>
        /// Gets or sets the ESA.
        /// </summary>
        /// <value>The ESA.</value>
        public string ESA{ get; }
        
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
        public string PriorityAsString { get; }
        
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
    }
}
