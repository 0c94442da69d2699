using System;
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Plf.Comms;
using Selronex.Toolkit.Plf.DeviceIdentifier;
using Selronex.Toolkit.Plf.MessageParser;
using Selronex.Toolkit.Plf.MessageParser.Commands;
using Selronex.Toolkit.Plf.MiscMonitors;

namespace Selronex.Toolkit.Plf.CommsCore
{
    /// <summary>
    /// A comms core: one PLF link (PlfInterface), the identifier of the devices behind it and the
    /// monitor of the system serial number. It sends the polls, commands and configurations, and
    /// hands on what the devices send.
    /// </summary>
    public abstract class AbstractCommsCore : IDisposable
    {
        private readonly ILoggingService loggingService;

        private PlfTransport plfInterface;

        /// <summary>
        /// Initializes a new instance of the <see cref="AbstractCommsCore"/> class.
        /// </summary>
        protected AbstractCommsCore(ILoggingService loggingService)
        {
            this.loggingService = loggingService;
            this.DeviceIdentifier = new DeviceIdentifier.DeviceIdentifier(loggingService);
            this.DeviceIdentifier.PollForParameter += (s, e) => this.PollForParameter((ushort)e.ParameterID);
            this.DeviceIdentifier.PollForConfiguration += (s, e) => this.PollForConfiguration((ushort)e.ParameterId, e.ConfigurationType);
            this.DeviceIdentifier.DeviceAdded += (s, e) => this.DeviceAdded?.Invoke(this, new CoreDeviceEventArgs(this, e.Target));
            this.DeviceIdentifier.DeviceIdentified += this.OnDeviceIdentified;
            this.DeviceIdentifier.DeviceRemoved += (s, e) => this.DeviceRemoved?.Invoke(this, new CoreDeviceEventArgs(this, e.Target));
            this.DeviceIdentifier.GotParameter += (s, e) => this.GotParameter?.Invoke(this, e);
            this.DeviceIdentifier.GotConfiguration += (s, e) => this.GotConfiguration?.Invoke(this, e);
            this.SystemSerialNumberMonitor = new SystemSerialNumberMonitor(this.DeviceIdentifier);
            this.SystemSerialNumberMonitor.PollConfiguration += (s, e) => this.PollForConfiguration((ushort)e.ParameterId, e.ConfigurationType);
            this.SystemSerialNumberMonitor.SerialNumberChanged += (s, e) => this.SerialNumberChanged?.Invoke(this, new CommsCoreEventArgs(this));
        }

        /// <summary>Gets the link of this core.</summary>
        public PlfTransport PlfInterface
        {
            get
            {
                return this.plfInterface;
            }

            protected set
            {
                if (this.plfInterface != null)
                {
                    this.plfInterface.MessageReceived -= this.OnMessageReceived;
                    this.plfInterface.NameChanged -= this.OnLinkNameChanged;
                    this.plfInterface.StatusChanged -= this.OnLinkStatusChanged;
                }

                this.plfInterface = value;
                if (value != null)
                {
                    value.MessageReceived += this.OnMessageReceived;
                    value.NameChanged += this.OnLinkNameChanged;
                    value.StatusChanged += this.OnLinkStatusChanged;
                }
            }
        }

        /// <summary>Gets the identifier of the devices behind this core.</summary>
        public DeviceIdentifier.DeviceIdentifier DeviceIdentifier { get; }

        /// <summary>Gets the monitor of the system serial number.</summary>
        public SystemSerialNumberMonitor SystemSerialNumberMonitor { get; }

        /// <summary>Gets the name of the core (its link's name).</summary>
        public string Name
        {
            get { return this.PlfInterface?.Name ?? string.Empty; }
        }

        /// <summary>Gets or sets whether the link is open and its devices identified.</summary>
        public bool Enabled
        {
            get
            {
                return this.PlfInterface != null && this.PlfInterface.Enabled;
            }

            set
            {
                if (this.PlfInterface == null || this.PlfInterface.Enabled == value)
                {
                    return;
                }

                this.loggingService?.InfoFormatted("Comms core {0} {1}", this.Name, value ? "enabled" : "disabled");
                this.PlfInterface.Enabled = value;
                this.DeviceIdentifier.Enabled = value;
                if (!value)
                {
                    this.DeviceIdentifier.Reset();
                }
            }
        }

        /// <summary>Gets or sets the settings of the link, as the kind of core reads them (for TCP/IP "address:port").</summary>
        public abstract string Settings { get; set; }

        /// <summary>Gets the status of the link.</summary>
        public string Status
        {
            get { return this.PlfInterface?.Status ?? string.Empty; }
        }

        /// <summary>Raised when a device is found.</summary>
        public event EventHandler<CoreDeviceEventArgs> DeviceAdded;

        /// <summary>Raised when a device is identified.</summary>
        public event EventHandler<CoreDeviceEventArgs> DeviceIdentified;

        /// <summary>Raised when a device is lost.</summary>
        public event EventHandler<CoreDeviceEventArgs> DeviceRemoved;

        /// <summary>Raised when a device sends a parameter value.</summary>
        public event EventHandler<GotParameterEventArgs> GotParameter;

        /// <summary>Raised when a device sends a configuration.</summary>
        public event EventHandler<GotConfigurationEventArgs> GotConfiguration;

        /// <summary>Raised when the system serial number changes.</summary>
        public event EventHandler<CommsCoreEventArgs> SerialNumberChanged;

        /// <summary>Raised when the name of the core changes.</summary>
        public event EventHandler<CommsCoreEventArgs> NameChanged;

        /// <summary>Gets the kind of core, as CoreTypes.FindType takes it.</summary>
        public abstract string GetTypeDescription();

        /// <summary>Polls a parameter.</summary>
        public void PollForParameter(ushort parameterIdWithOffset)
        {
            this.Send(Requests.PollParameter(parameterIdWithOffset));
        }

        /// <summary>Polls a configuration of a parameter.</summary>
        public void PollForConfiguration(ushort parameterIdWithOffset, int configId)
        {
            this.Send(Requests.PollConfiguration(parameterIdWithOffset, configId));
        }

        /// <summary>Sends a command to a parameter.</summary>
        public void SendCommand(ushort parameterIdWithOffset, PLFCommand command, int data)
        {
            this.loggingService?.DebugFormatted("{0}: command {1} ({2}) to {3}", this.Name, command, data, parameterIdWithOffset);
            this.Send(Requests.Command(parameterIdWithOffset, command, data));
        }

        /// <summary>Writes a configuration to its device.</summary>
        public void SendConfiguration(ConfigurationMessage configuration)
        {
            this.Send(Requests.WriteConfiguration(configuration));
        }

        /// <summary>Sends the time.</summary>
        public void SendTimestamp(DateTime timeStamp)
        {
            this.Send(Requests.Timestamp(timeStamp));
        }

        /// <summary>Sends a message on the link.</summary>
        public void Send(OutgoingMessage message)
        {
            if (this.PlfInterface == null || !this.PlfInterface.Enabled)
            {
                this.loggingService?.DebugFormatted("{0}: not enabled, {1} not sent", this.Name, message.MessageType);
                return;
            }

            this.PlfInterface.SendMessage(message);
        }

        public override string ToString()
        {
            return this.Name;
        }

        /// <summary>Closes the link and stops identifying.</summary>
        public void Dispose()
        {
            this.Enabled = false;
            this.SystemSerialNumberMonitor.Dispose();
            this.DeviceIdentifier.Dispose();
            this.PlfInterface?.Dispose();
        }

        private void OnDeviceIdentified(object sender, DeviceEventArgs e)
        {
            this.loggingService?.InfoFormatted("Comms core {0}: device identified: {1}, generation {2}, base parameter {3}", this.Name, e.Target.Name, e.Target.Generation, e.Target.BaseParameterID);
            this.DeviceIdentified?.Invoke(this, new CoreDeviceEventArgs(this, e.Target));
        }

        private void OnMessageReceived(object sender, MessageReceivedEventArgs e)
        {
            this.DeviceIdentifier.ProcessMessage(e.Message);
        }

        private void OnLinkNameChanged(object sender, EventArgs e)
        {
            this.NameChanged?.Invoke(this, new CommsCoreEventArgs(this));
        }

        private void OnLinkStatusChanged(object sender, EventArgs e)
        {
            if (this.PlfInterface != null && !this.PlfInterface.InPlf)
            {
                this.DeviceIdentifier.Reset();
            }
        }
    }
}
