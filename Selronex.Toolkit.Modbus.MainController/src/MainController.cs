namespace Selronex.Toolkit.Modbus.MainController
{
    using System;
    using System.Collections.Generic;
    using System.IO.Ports;
    using System.Threading;
    using Selronex.Toolkit.Logging;
    using Selronex.Toolkit.Modbus.FeuuEngine;

    /// <summary>
    /// The Modbus RTU line to the devices: one ModbusMaster on a serial port, the devices found
    /// on it (<see cref="Devices"/>) and the timer that runs their comms
    /// (<see cref="ModbusTimerEnabled"/>), which identification and flash upgrades go through.
    /// </summary>
    public class MainController : IDisposable
    {
        private const int TIMER_MILLISECONDS = 20;
        private const int TIMEOUT_MILLISECONDS = 500;
        private const ushort ID_REGISTER = 30001;
        private const ushort ID_REGISTER_COUNT = 16;
        private const int IDENTIFY_SECONDS = 10;

        private readonly ILoggingService log;
        private readonly ModbusMaster master;
        private readonly List<AbstractModbusDevice> devices = new List<AbstractModbusDevice>();
        private readonly Timer timer;
        private readonly object tickLock = new object();
        private bool timerEnabled;

        /// <summary>
        /// Opens the port (9600 baud, no parity, 8 data bits, one stop bit, as every device asks).
        /// </summary>
        public MainController(string portName)
            : this(new SerialPort(portName, 9600, Parity.None, 8, StopBits.One))
        {
        }

        /// <summary>
        /// Works on the given port, which is opened here if it is not open yet.
        /// </summary>
        public MainController(SerialPort port)
        {
            this.log = LoggingService.Instance;
            if (!port.IsOpen)
            {
                port.Open();
            }

            this.master = new ModbusMaster(port) { Mode = Mode.RTU, TimeoutMillisecs = TIMEOUT_MILLISECONDS };
            this.timer = new Timer(this.Tick, null, Timeout.Infinite, Timeout.Infinite);
        }

        /// <summary>
        /// Gets the devices found by <see cref="FindDevices"/>.
        /// </summary>
        public List<AbstractModbusDevice> Devices
        {
            get { return this.devices; }
        }

        /// <summary>
        /// Gets the master the devices talk through.
        /// </summary>
        public ModbusMaster Master
        {
            get { return this.master; }
        }

        /// <summary>
        /// Gets or sets whether the timer runs the devices' comms (polling and flash upgrades).
        /// </summary>
        public bool ModbusTimerEnabled
        {
            get
            {
                return this.timerEnabled;
            }

            set
            {
                this.timerEnabled = value;
                this.timer.Change(value ? TIMER_MILLISECONDS : Timeout.Infinite, value ? TIMER_MILLISECONDS : Timeout.Infinite);
            }
        }

        /// <summary>
        /// Gets or sets whether the controller is running (its timer).
        /// </summary>
        public bool Enabled
        {
            get { return this.ModbusTimerEnabled; }
            set { this.ModbusTimerEnabled = value; }
        }

        /// <summary>
        /// Asks every slave address in the range for its software ID (input registers from 30001),
        /// adds a device of the first type whose ValidSoftwareCodes match it, and lets each new
        /// device finish its identification (bootloader, module and processor board). Returns the
        /// number of devices found. The timer is stopped meanwhile and left stopped.
        /// </summary>
        public int FindDevices(byte firstAddress, byte lastAddress)
        {
            this.ModbusTimerEnabled = false;
            lock (this.tickLock)
            {
                int found = 0;
                for (int address = firstAddress; address <= lastAddress; address++)
                {
                    string code = this.ReadSoftwareCode((byte)address);
                    if (string.IsNullOrEmpty(code))
                    {
                        continue;
                    }

                    AbstractModbusDevice device = NewDeviceFor(code);
                    if (device == null)
                    {
                        this.log.Warn("Modbus slave " + address + " runs software " + code + ", which no device driver knows.");
                        continue;
                    }

                    device.SlaveAddress = (byte)address;
                    device.SoftwareCode = code;
                    device.ModbusInterface = this.master;
                    this.Identify(device);
                    this.devices.Add(device);
                    found++;
                    this.log.Info("Found " + device.Name + " at Modbus address " + address + ", software " + code);
                }

                return found;
            }
        }

        /// <summary>
        /// Stops the timer and closes the port.
        /// </summary>
        public void Dispose()
        {
            this.ModbusTimerEnabled = false;
            this.timer.Dispose();
            this.master.Dispose();
        }

        private static AbstractModbusDevice NewDeviceFor(string softwareCode)
        {
            // The generic driver's codes ("P341-…") are a subset of the inverter's ("P3…"), so it is tried first.
            var candidates = new AbstractModbusDevice[]
            {
                new Gen4GenericModbus(), new Gen4Inverter(), new Gen4Pump(), new HeaterModule(), new VarimodeGasModule()
            };
            foreach (AbstractModbusDevice candidate in candidates)
            {
                if (candidate.ValidSoftwareCodes.IsMatch(softwareCode))
                {
                    return candidate;
                }
            }

            return null;
        }

        private string ReadSoftwareCode(byte address)
        {
            ushort[] registers = null;
            EventHandler<ReadWriteMultiEventArgs> got = (sender, e) => registers = e.RegValues;
            this.master.GotInputRegisters += got;
            try
            {
                this.master.ReadInputRegisters(true, address, ID_REGISTER, ID_REGISTER_COUNT);
                while (this.master.IsBusy)
                {
                    Thread.Sleep(2);
                }
            }
            finally
            {
                this.master.GotInputRegisters -= got;
            }

            return registers == null ? null : AbstractModbusDevice.IdText(registers);
        }

        private void Identify(AbstractModbusDevice device)
        {
            bool done = false;
            EventHandler<PassFailEventArgs> completed = (sender, e) => done = true;
            device.IdentificationCompleted += completed;
            DateTime giveUp = DateTime.Now.AddSeconds(IDENTIFY_SECONDS);
            while (!done && DateTime.Now < giveUp)
            {
                device.Process();
                Thread.Sleep(TIMER_MILLISECONDS);
            }

            device.IdentificationCompleted -= completed;
        }

        private void Tick(object state)
        {
            if (!Monitor.TryEnter(this.tickLock))
            {
                return;
            }

            try
            {
                foreach (AbstractModbusDevice device in this.devices.ToArray())
                {
                    device.Process();
                }
            }
            catch (Exception ex)
            {
                this.log.LogError(ex);
            }
            finally
            {
                Monitor.Exit(this.tickLock);
            }
        }
    }
}
