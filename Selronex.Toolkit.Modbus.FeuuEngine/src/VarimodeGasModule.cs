/*
 * Configures AbstractModbusDevice for a Varimode gas module over a 9600 baud, no-parity Modbus RTU
 * link. Its register constants match HeaterModule's (48, 808 and 560), and its identification
 * addresses match those of the Gen 4 classes. It differs in its R03C02 software-code pattern, its
 * shorter 2.0 second record write delay and its 3.0 second poll constant.
 */
namespace Selronex.Toolkit.Modbus.FeuuEngine
{
    using System;
    using System.Text.RegularExpressions;
    using System.IO.Ports;
    using Selronex.Toolkit.Logging;

    public partial class VarimodeGasModule : AbstractModbusDevice
    {
        #region Private constants relating to Modbus registers.

        private const ushort MODBUS_SET_RUN_STATE_REGISTER = 48;
        private const ushort MODBUS_SET_RUN_CONTROL_RESET_BIT_EXTERNAL = 808;
        private const ushort MODBUS_SET_RUN_CONTROL_RESET_DELAY_EXTERNAL = 560;
        private const int MODBUS_ID_FIRMWARE_ARRAY_SIZE = 32;
        private const int MODBUS_ID_BOOTLOADER_ARRAY_SIZE = 32;
        private const ushort MODBUS_EMC_ENABLE_VALUE = 1;
        private const double POLL_TIME_SECONDS = 3.0;
        private const double RECORD_WRITE_DELAY_SECONDS = 2.0;
        /// <summary>
        /// This field is separate from the base class's private _log, which this class cannot
        /// reach.
        /// </summary>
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

        /// <summary>
        /// Same register, 48, as HeaterModule; Gen4Pump uses 809 for this member.
        /// </summary>
        protected override ushort RunStateRegister
        {
            get { return MODBUS_SET_RUN_STATE_REGISTER; }
        }

        protected override ushort RunControlRegister
        {
            get { return MODBUS_SET_RUN_CONTROL_RESET_BIT_EXTERNAL; }
        }

        protected override ushort RunStateCount
        {
            get { return MODBUS_SET_RUN_CONTROL_RESET_DELAY_EXTERNAL; }
        }

        #endregion

        public override Regex ValidSoftwareCodes
        {
            // Exactly two characters, a dash and one more character must follow R03C02-.
            // R03C02-01-A matches, but R03C02-1-A does not. A new Regex is built per read.
            get { return new Regex ("^R03C02-..-.$"); }
        }

        public override byte SlaveAddress { get; set; }

        public override string Name
        {
            get { return "Varimode Gas"; }
        }

        public override ushort BoceReserved
        {
            get { return 0xFFFF; }
        }

        public override bool VerifyFlashUpgrade
        {
            get { return true; }
        }


        /// <summary>
        /// Overrides only the getter. A value set through the inherited setter is stored but never
        /// returned, because this getter always yields the fixed text.
        /// </summary>
        public override string GetMode
        {
            get { return "External Mode, this is a normal function."; }
        }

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
