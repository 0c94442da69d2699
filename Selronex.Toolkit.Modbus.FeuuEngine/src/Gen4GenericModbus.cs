/*
 * Configures AbstractModbusDevice for a generic Gen 4 device. It fixes the link at 9600 baud, no
 * parity and Modbus RTU, and supplies the register addresses, run-control values and software-code
 * pattern that the base class reads through its abstract members. The base class's IsPortSuitable
 * compares the master's BaudRate and Parity with these overrides, so changing either value here
 * changes which ports count as suitable.
 */
namespace Selronex.Toolkit.Modbus.FeuuEngine
{
    using Selronex.Toolkit.Logging;
    using System;
    using System.Text.RegularExpressions;
    using System.IO.Ports;

    public partial class Gen4GenericModbus : AbstractModbusDevice
    {
        #region Private constants relating to Modbus registers.

        private const ushort MODBUS_SET_RUN_STATE_ORIGINAL_REGISTER = 94;
        private const ushort MODBUS_SET_RUN_STATE_REGISTER = 96;
        private const ushort MODBUS_SET_RUN_STATE_REGISTER_VALUE = 81;
        private const ushort MODBUS_SET_RUN_STOP_REGISTER_VALUE = 1056;
        private const ushort MODBUS_SET_RUN_START_REGISTER_VALUE = 18433;
        private const ushort MODBUS_SET_RUN_START_REGISTER_VALUE_AUTOMATIC = 10582;
        private const ushort MODBUS_TIMEOUT_STOP_VALUE = 0;
        private const ushort MODBUS_TIMEOUT_START_VALUE = 1;
        private const ushort MODBUS_TIMEOUT_STOP_VALUE_AUTOMATIC = 6;
        private const ushort MODBUS_AUXILIARY_OFF_VALUE = 3;
        private const ushort MODBUS_AUXILIARY_ON_VALUE = 4;
        private const ushort MODBUS_TIMEOUT_START_VALUE_AUTOMATIC = 8;
        private const ushort MODBUS_AUXILIARY_DIRECTION_HIGH = 2048;
        private const ushort MODBUS_AUXILIARY_VOLTAGE_HIGH = 4096;
        private const ushort MODBUS_ROTATION_SPEED_PUMP_ENABLE_VALUE = 2;
        private const ushort MODBUS_STANDBY_PUMP_ENABLE_VALUE = 4;
        /// <summary>
        /// Both array sizes are 128, while IdLength for this device is 32.
        /// </summary>
        private const int MODBUS_ID_FIRMWARE_ARRAY_SIZE = 128;
        private const int MODBUS_ID_BOOTLOADER_ARRAY_SIZE = 128;
        private const ushort MODBUS_EMC_ENABLE_VALUE = 1;
        private const ushort MODBUS_EMC_ENABLE_VALUE_INERTIA = 2;
        private const ushort MODBUS_EMC_ENABLE_VALUE_MAX_P_REJECTION = 3;
        /// <summary>
        /// This field is separate from the base class's private _log, which this class cannot
        /// reach.
        /// </summary>
        private readonly ILoggingService _log;

        #endregion

        #region Private variables

        private ushort myRunRegisterSave;

        private ushort myUploadBlockSize;
        private ushort myAppStartDelaySeconds = 0;

        private int myUpLoadPosition;
        private string myUpLoadCommand;

        private byte myUpLoadBlockNumber;

        private DateTime myRecordWriteTime;

        /// <summary>
        /// Polling interval of 5.0 seconds, longer than the base class's pollSeconds of 3.0.
        /// </summary>
        private const double POLL_TIME_SECONDS = 5.0;
        private const double RECORD_WRITE_DELAY_SECONDS = 5.0;

        #endregion


        #region Port settings

        /// <summary>
        /// Must equal the master's BaudRate for IsPortSuitable to return true. Together with Parity
        /// below, it is the whole suitability test.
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


        #region properties

        public override Mode CommsMode
        {
            get { return Mode.RTU; }
        }

        #region view controller

        /// <summary>
        /// The identification addresses step by 8: 30001 for the ID, 30009 for the boot loader,
        /// 30017 for the module and 30025 for the processor board. Gen4Inverter, Gen4Pump,
        /// HeaterModule and VarimodeGasModule use the same four addresses.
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
            get { return 32; }
        }

        #endregion
        #region control comms (ECR)

        protected override ushort RunStateRegister
        {
            get { return MODBUS_SET_RUN_STATE_REGISTER; }
        }

        protected override ushort RunControlRegister
        {
            // Returns the constant named as a run-state value (81), so editing
            // MODBUS_SET_RUN_STATE_REGISTER_VALUE also moves the run control register.
            get { return MODBUS_SET_RUN_STATE_REGISTER_VALUE; }
        }

        protected override ushort RunStateCount
        {
            // The count comes from MODBUS_TIMEOUT_START_VALUE (1), so the two values are coupled.
            get { return MODBUS_TIMEOUT_START_VALUE; }
        }

        #endregion

        public override Regex ValidSoftwareCodes
        {
            // A new Regex is built on every read. The pattern needs P341-, at least one character,
            // a dash, then anything: P341-A- matches, but P341--B does not.
            get { return new Regex ("^P341-.+-.*$"); }
        }

        /// <summary>
        /// Auto-property, so the slave address is 0 until a caller sets it.
        /// </summary>
        public override byte SlaveAddress { get; set; }

        public override string Name
        {
            get { return "Generic Gen 4 Modbus"; }
        }

        public override ushort BoceReserved
        {
            get { return 0xFFFF; }
        }

        public override bool VerifyFlashUpgrade
        {
            get { return true; }
        }

        public override bool RecordLengthMax
        {
            // The assigned value is discarded, so setting this has no effect on RecordLength.
            set
            {
            }
        }

        #endregion
    }
}
