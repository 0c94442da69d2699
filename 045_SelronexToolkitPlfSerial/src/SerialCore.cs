namespace Selronex.Toolkit.Plf.Serial.CommsCore
{
    using System;
    using System.IO;
    using System.IO.Ports;
    using System.Windows.Forms;
    using Selronex.Toolkit.Logging;
    using Selronex.Toolkit.Plf.Comms;
    using Selronex.Toolkit.Plf.CommsCore;

    /// <summary>
    /// A comms core over a serial port; its settings and name are "port,baud rate" (e.g. "/dev/ttyS0,19200").
    /// </summary>
    public class SerialCore : AbstractCommsCore
    {
        /// <summary>The type description of this kind of core.</summary>
        public const string TypeDescription = "Serial";

        private readonly SerialTransport transport;

        public SerialCore()
            : base(LoggingService.Instance)
        {
            this.transport = new SerialTransport(LoggingService.Instance);
            this.PlfInterface = this.transport;
        }

        public override string Settings
        {
            get { return this.transport.Settings; }
            set { this.transport.Settings = value; }
        }

        public override string GetTypeDescription()
        {
            return TypeDescription;
        }

        /// <summary>
        /// A PLF link over a serial port.
        /// </summary>
        private sealed class SerialTransport : StreamTransport
        {
            private string settings = string.Empty;

            public SerialTransport(ILoggingService loggingService)
                : base(loggingService)
            {
                this.Name = string.Empty;
            }

            public string Settings
            {
                get
                {
                    return this.settings;
                }

                set
                {
                    this.settings = (value ?? string.Empty).Trim();
                    this.Name = this.settings;
                    this.OnNameChanged();
                }
            }

            public override UserControl GetNewSettingsUI()
            {
                var control = new UserControl();
                var box = new TextBox { Text = this.Settings, Dock = DockStyle.Top };
                box.Validated += (s, e) => this.Settings = box.Text;
                control.Controls.Add(box);
                control.Controls.Add(new Label { Text = "port,baud rate", Dock = DockStyle.Top });
                return control;
            }

            protected override Stream OpenStream()
            {
                string[] parts = this.settings.Split(',');
                var port = new SerialPort(parts[0].Trim(), parts.Length > 1 ? int.Parse(parts[1].Trim()) : 19200);
                port.Open();
                return port.BaseStream;
            }
        }
    }
}
