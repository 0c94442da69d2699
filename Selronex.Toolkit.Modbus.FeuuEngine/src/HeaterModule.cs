/*
 * Configures AbstractModbusDevice for a heater module on a 9600 baud, no-parity Modbus RTU link.
 * It uses run state register 48 and the same run control (808) and run state count (560) values as
 * Gen4Pump. Its timing constants are the longest among these device classes: 10.0 seconds for
 * polling and 4.0 seconds for the record write delay.
 */
namespace Selronex.Toolkit.Modbus.FeuuEngine
{
    using System;
    using System.Text.RegularExpressions;
    using System.IO.Ports;
    using Selronex.Toolkit.Logging;

    public partial class HeaterModule : AbstractModbusDevice
    {
        #region Private constants relating to Modbus registers.

        private const ushort MODBUS_SET_RUN_STATE_REGISTER = 48;
        private const ushort MODBUS_SET_RUN_CONTROL_RESET_BIT_EXTERNAL = 808;
        private const ushort MODBUS_SET_RUN_CONTROL_RESET_DELAY_EXTERNAL = 560;
        private const int MODBUS_ID_FIRMWARE_ARRAY_SIZE = 32;
        private const int MODBUS_ID_BOOTLOADER_ARRAY_SIZE = 32;
        private const ushort MODBUS_EMC_ENABLE_VALUE = 1;
        private const double POLL_TIME_SECONDS = 10.0;
        private const double RECORD_WRITE_DELAY_SECONDS = 4.0;
        private readonly ILoggingService _log;

        #endregion

        #region Private variables

        private ushort myAppStartDelaySeconds = 0;

        private int myUpLoadPosition;
        private string myUpLoadCommand;
        private DateTime myRecordWriteTime;
        /// <summary>
        /// Being readonly, className can only be assigned in a field initializer or a constructor.
        /// </summary>
        private readonly string className;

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

        protected override ushort RunStateRegister
        {
            get { return MODBUS_SET_RUN_STATE_REGISTER; }
        }

        protected override ushort RunControlRegister { get { return MODBUS_SET_RUN_CONTROL_RESET_BIT_EXTERNAL; } }

        protected override ushort RunStateCount { get { return MODBUS_SET_RUN_CONTROL_RESET_DELAY_EXTERNAL; } }

        public override Regex ValidSoftwareCodes
        {
            // Requires exactly two characters between the dashes and exactly one after.
            // 9A2001-AB-C matches, while 9A2001-ABC-D and 9A2001-AB-CD do not. A new Regex is
            // built per read.
            get { return new Regex ("^9A2001-..-.$"); }
        }

        public override byte SlaveAddress { get; set; }

        public override string Name
        {
            get { return "Heater Module"; }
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
