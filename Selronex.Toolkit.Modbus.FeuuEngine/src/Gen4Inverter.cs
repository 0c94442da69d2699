/*
 * Configures AbstractModbusDevice for a Gen 4 inverter pump, using the same 9600 baud, no-parity
 * RTU link and identification addresses as Gen4GenericModbus. It also holds state for
 * dual-inverter setups and flash file data. Several run and auxiliary constants are written in
 * hex: 0x420, 0x4801 and 0x2956 equal 1056, 18433 and 10582, the values Gen4GenericModbus writes
 * in decimal. Public wrappers expose the identification codes that the base class stores. The dual
 * flags and file arrays are plain settable properties for callers to fill.
 */
namespace Selronex.Toolkit.Modbus.FeuuEngine
{
    using System;
    using System.Text.RegularExpressions;
    using System.IO.Ports;

    using Selronex.Toolkit.Modbus;
    using System.Collections;
    using Selronex.Toolkit.Common;
    using Selronex.Toolkit.Logging;

    public partial class Gen4Inverter : AbstractModbusDevice
    {
        #region Private constants relating to Modbus registers.

        private const ushort MODBUS_SET_RUN_STATE_ORIGINAL_REGISTER = 94;
        private const ushort MODBUS_SET_RUN_STATE_REGISTER = 96;
        /// <summary>
        /// The run control register comes from this constant (97). In Gen4GenericModbus the same
        /// name holds 81, which here is MODBUS_SET_RUN_MODE_VALUE instead.
        /// </summary>
        private const ushort MODBUS_SET_RUN_STATE_REGISTER_VALUE = 97;
        private const ushort MODBUS_SET_RUN_STATE_REGISTER_TIME_RESET = 99;
        private const ushort MODBUS_GET_RUN_STATE_REGISTER = 100;
        private const ushort MODBUS_SET_RUN_MODE_VALUE = 81;
        private const ushort MODBUS_SET_RUN_STOP_REGISTER_VALUE = 0x420;
        private const ushort MODBUS_SET_RUN_START_REGISTER_VALUE = 0x4801;
        private const ushort MODBUS_SET_RUN_START_REGISTER_VALUE_AUTOMATIC = 0x2956;
        private const ushort MODBUS_TIMEOUT_STOP_VALUE = 0;
        private const ushort MODBUS_TIMEOUT_START_VALUE = 1;
        private const ushort MODBUS_TIMEOUT_STOP_VALUE_AUTOMATIC = 9;
        private const ushort MODBUS_AUXILIARY_OFF_VALUE = 6;
        private const ushort MODBUS_AUXILIARY_ON_VALUE = 3;
        private const ushort MODBUS_AUXILIARY_WARN_VALUE = 2;
        private const ushort MODBUS_AUXILIARY_INSTANT_ON_VALUE = 1;
        private const ushort MODBUS_AUXILIARY_P_OFF_VALUE = 4;
        private const ushort MODBUS_TIMEOUT_START_VALUE_AUTOMATIC = 8;
        private const ushort MODBUS_AUXILIARY_DIRECTION_HIGH = 0x800;
        private const ushort MODBUS_AUXILIARY_VOLTAGE_HIGH = 0x1000;
        private const ushort MODBUS_ROTATION_SPEED_PUMP_ENABLE_VALUE = 0x80;
        private const ushort MODBUS_STANDBY_PUMP_ENABLE_VALUE = 0x1000;
        private const ushort MODBUS_BACK_VENT_ENABLE_VALUE = 0x200;
        /// <summary>
        /// 0x20 is 32, which matches IdLength.
        /// </summary>
        private const int MODBUS_ID_FIRMWARE_ARRAY_SIZE = 0x20;
        private const int MODBUS_ID_BOOTLOADER_ARRAY_SIZE = 0x20;
        private const ushort MODBUS_EMC_ENABLE_VALUE = 1;
        private const ushort MODBUS_EMC_ENABLE_VALUE_INERTIA = 2;
        private const ushort MODBUS_EMC_ENABLE_VALUE_MAX_P_REJECTION = 3;
        private const ushort MODBUS_EMC_ENABLE_BKP_VALUE = 4;
        private const ushort MODBUS_EMC_ENABLE_BKP_REV2_VALUE = 5;
        /// <summary>
        /// This field is separate from the base class's private _log, which this class cannot
        /// reach.
        /// </summary>
        private readonly ILoggingService _log;

        #endregion

        #region Private variables

        private ushort myRunRegisterSave;
        private ushort myRunRegisterSaveExt;
        private ushort myRunRegisterSaveTRS;
        private ushort myRunRegisterSaveRST;
        private ushort myRunRegisterSaveST;

        private ushort myAppStartDelaySeconds = 0;
        /// <summary>
        /// Allocated with 31 elements, indexes 0 to 30, when the object is created.
        /// </summary>
        private int[] myBroResult = new int[31];
        private int myBroRet;

        private int myUpLoadPosition;
        private string myUpLoadCommand;

        private byte myIsV2DeviceRetries;
        private FlashInverter myFlashInverter;
        private ushort myAppEndLocation;
        private ushort myAutoStartDelay;
        private ushort myMinimumSpeed;


        private string myProcessorBoardCode;
        private string myBootLoaderCode;
        private string myFirmWareCode;
        private string myModuleCode;
        private int myFlashLength;
        private byte myUpLoadBlockNumber;
        private DateTime myRecordWriteTime;
        private DateTime myDualCheckTime;
        private ArrayList myFileRecords;
        private int myBroadcastResult;
        private byte[] myBinFileData;
        private byte[] myDataFileData;
        private byte[] myParameterSet;
        private bool myDualInverter;
        private bool myDualMaster;
        private bool myDualSlave;

        private const int DUAL_INVERTER_CHECK_DELAY_SECONDS = 2;
        private const double POLL_TIME_SECONDS = 5.0;
        private const double RECORD_WRITE_DELAY_SECONDS = 5.0;

        #endregion

        #region Public properties

        /// <summary>
        /// Auto-property with its own storage; it neither reads nor writes the private
        /// myFlashInverter field.
        /// </summary>
        public FlashInverter FlashItems { get; set; }

        /// <summary>
        /// Returns the inherited bootLoaderCode, the same value as BootLoaderCode, not the private
        /// myBootLoaderCode field. ProcessorBoard, FirmWare and Module below follow the same
        /// pattern with processorBoardCode, softwareCode and moduleCode.
        /// </summary>
        public string BootLoader
        {
            get { return this.bootLoaderCode; }
        }

        public string ProcessorBoard
        {
            get { return this.processorBoardCode; }
        }

        public string FirmWare
        {
            get { return this.softwareCode; }
        }

        public string Module
        {
            get { return this.moduleCode; }
        }

        /// <summary>
        /// These four addresses are plain settable values and do not change IdRegister, IdModule,
        /// IdBootLoader or IdProcessorBoard, which stay fixed.
        /// </summary>
        public ushort FirmWareAddress { get; set; }

        public ushort ModuleAddress { get; set; }

        public ushort BootLoaderAddress { get; set; }

        public ushort ProcessorBoardAddress { get; set; }

        #endregion

        #region Port settings

        /// <summary>
        /// Must equal the master's BaudRate, and Parity must match too, for the base class's
        /// IsPortSuitable to return true.
        /// </summary>
        public override int BaudRate
        {
            get { return 9600; }
        }

        public override Parity Parity
        {
            get { return System.IO.Ports.Parity.None; }
        }

        #endregion

        #region Public properties

        public override Mode CommsMode
        {
            get { return Mode.RTU; }
        }

        #region view controller

        /// <summary>
        /// Same identification addresses as the other Gen 4 classes. IdLength below is written as
        /// 0x20, which is 32.
        /// </summary>
        protected override ushort IdRegister
        {
            get { return 30001; }
        }

        protected override ushort IdModule
        {
            get { return 30017; }
        }

        protected override ushort IdBootLoader
        {
            get { return 30009; }
        }

        protected override ushort IdProcessorBoard
        {
            get { return 30025; }
        }

        protected override ushort IdLength
        {
            get { return 0x20; }
        }

        #endregion
        #region control comms (ECR)

        protected override ushort RunStateRegister
        {
            get { return MODBUS_SET_RUN_STATE_REGISTER; }
        }

        protected override ushort RunControlRegister
        {
            get { return MODBUS_SET_RUN_STATE_REGISTER_VALUE; }
        }

        /// <summary>
        /// Returns MODBUS_TIMEOUT_START_VALUE (1), so that constant also sets the run state
        /// register count.
        /// </summary>
        protected override ushort RunStateCount
        {
            get { return MODBUS_TIMEOUT_START_VALUE; }
        }

        #endregion

        public override Regex ValidSoftwareCodes
        {
            // Matches any code starting with P3. Every code that Gen4GenericModbus's P341- pattern
            // accepts is therefore accepted here too, as are codes such as P3X. A new Regex is
            // built on each read.
            get { return new Regex("^P3.*$"); }
        }

        public override byte SlaveAddress { get; set; }

        public override string Name
        {
            get { return "Gen 4 Inverter Pump"; }
        }

        public override ushort BoceReserved
        {
            get { return 0xFFFF; }
        }

        /// <summary>
        /// Returns false here, while Gen4GenericModbus, Gen4Pump, HeaterModule and
        /// VarimodeGasModule return true.
        /// </summary>
        public override bool VerifyFlashUpgrade
        {
            get { return false; }
        }

        public override bool RecordLengthMax
        {
            // The assigned value is discarded, so setting this has no effect on RecordLength.
            set
            {
            }
        }

        /// <summary>
        /// Backed by myDualInverter. DualMaster and DualSlave use their own fields, so the three
        /// flags are independent and setting one leaves the others unchanged.
        /// </summary>
        public bool DualInverter
        {
            get { return this.myDualInverter; }
            set { this.myDualInverter = value; }
        }

        public bool DualMaster
        {
            get { return this.myDualMaster; }
            set { this.myDualMaster = value; }
        }

        public bool DualSlave
        {
            get { return this.myDualSlave; }
            set { this.myDualSlave = value; }
        }

        /// <summary>
        /// Auto-property, separate from the private myBinFileData field. DataFileData and
        /// ParameterSet likewise do not use myDataFileData or myParameterSet.
        /// </summary>
        public byte[] BinFileData
        {
            get;
            set;
        }

        public byte[] DataFileData
        {
            get;
            set;
        }

        public byte[] ParameterSet
        {
            get;
            set;
        }

        #endregion
    }
}
