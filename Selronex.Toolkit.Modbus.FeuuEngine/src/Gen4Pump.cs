/*
 * Configures AbstractModbusDevice for a Gen4 active pump over a 9600 baud, no-parity Modbus RTU
 * link. It uses register 809 for run state, 808 for run control and 560 for run state count. It
 * reports a fixed external-mode text through GetMode and defines a 3.0 second poll constant, equal
 * to the base class's pollSeconds.
 */
namespace Selronex.Toolkit.Modbus.FeuuEngine
{
    using System;
    using System.Text.RegularExpressions;
    using System.IO.Ports;
    using Selronex.Toolkit.Logging;

    public partial class Gen4Pump : AbstractModbusDevice
    {
        #region Private constants relating to Modbus registers.

        private const ushort MODBUS_SET_RUN_STATE_REGISTER = 809;
        private const ushort MODBUS_SET_RUN_CONTROL_RESET_BIT_EXTERNAL = 808;
        private const ushort MODBUS_SET_AUXILIARY_ON_VALUE = 4;
        private const ushort MODBUS_SET_AUXILIARY_OFF_VALUE = 8;
        private const ushort MODBUS_SET_RUN_CONTROL_RESET_DELAY_EXTERNAL = 560;
        private const ushort MODBUS_EMC_ENABLE_BKP_VALUE = 2;
        private const ushort MODBUS_EMC_ENABLE_BKP_REV2_VALUE = 4;
        private const int MODBUS_ID_FIRMWARE_ARRAY_SIZE = 128;
        private const int MODBUS_ID_BOOTLOADER_ARRAY_SIZE = 128;
        private const ushort MODBUS_EMC_ENABLE_VALUE = 0;
        /// <summary>
        /// This field is separate from the base class's private _log, which this class cannot
        /// reach.
        /// </summary>
        private readonly ILoggingService _log;

        #endregion

        #region Private variables

        private ushort myRunRegisterSave;
        private ushort myAppStartDelaySeconds = 0;

        private int myUpLoadPosition;
        private string myUpLoadCommand;

        private DateTime myRecordWriteTime;

        private const double POLL_TIME_SECONDS = 3.0;
        private const double RECORD_WRITE_DELAY_SECONDS = 5.0;

        #endregion


        #region Port settings

        public override int BaudRate { get { return 9600; } }

        public override Parity Parity { get { return System.IO.Ports.Parity.None; } }

        #endregion


        #region properties

        public override Mode CommsMode { get { return Mode.RTU; } }

        protected override ushort IdRegister { get { return 30001; } }

        protected override ushort IdModule { get { return 30017; } }

        protected override ushort IdBootLoader { get { return 30009; } }

        protected override ushort IdProcessorBoard { get { return 30025; } }

        protected override ushort IdLength { get { return 32; } }

        protected override ushort RunStateRegister { get { return MODBUS_SET_RUN_STATE_REGISTER; } }

        /// <summary>
        /// 808 comes from the constant named as an external reset bit. HeaterModule and
        /// VarimodeGasModule use the same 808 and 560 for this member and RunStateCount.
        /// </summary>
        protected override ushort RunControlRegister { get { return MODBUS_SET_RUN_CONTROL_RESET_BIT_EXTERNAL; } }

        protected override ushort RunStateCount { get { return MODBUS_SET_RUN_CONTROL_RESET_DELAY_EXTERNAL; } }

        public override Regex ValidSoftwareCodes
        {
            // The pattern needs 9A2901-, at least one character, a dash, then anything, so
            // 9A2901-X- matches. A new Regex is built per read.
            get { return new Regex ("^9A2901-.+-.*$"); }
        }

        public override byte SlaveAddress { get; set; }

        public override string Name
        {
            get { return "Gen4 Active Pump"; }
        }

        public override ushort BoceReserved { get { return 0xFFFF; } }

        public override bool VerifyFlashUpgrade { get { return true; } }

        /// <summary>
        /// Overrides only the getter. A value set through the inherited setter is stored but never
        /// returned, because this getter always yields the fixed text.
        /// </summary>
        public override string GetMode { get { return "External Mode, this is a normal function."; } }

        public override bool RecordLengthMax
        {
            // The assigned value is discarded, so RecordLength is unaffected.
            set
            {
            }
        }

        #endregion
    }
}
