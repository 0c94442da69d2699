namespace Selronex.Toolkit.Plf.Lon.CommsCore
{
    using System;
    using System.IO;
    using System.Windows.Forms;
    using Selronex.Toolkit.Logging;
    using Selronex.Toolkit.Plf.Comms;
    using Selronex.Toolkit.Plf.CommsCore;

    /// <summary>
    /// A comms core over a LON network interface; its settings and name are the interface's name
    /// (e.g. "LON1"). The LON channel needs the OpenLDV driver, which is not on this machine: opening
    /// the link then fails and the core reports it.
    /// </summary>
    public class LonCore : AbstractCommsCore
    {
        /// <summary>The type description of this kind of core.</summary>
        public const string TypeDescription = "LON";

        private readonly LonTransport transport;

        public LonCore()
            : base(LoggingService.Instance)
        {
            this.transport = new LonTransport(LoggingService.Instance);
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
        /// A PLF link over a LON network interface.
        /// </summary>
        private sealed class LonTransport : StreamTransport
        {
            private string settings = string.Empty;

            public LonTransport(ILoggingService loggingService)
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
                control.Controls.Add(new Label { Text = "LON interface", Dock = DockStyle.Top });
                return control;
            }

            protected override Stream OpenStream()
            {
                throw new NotSupportedException("no LON channel: the OpenLDV driver is not available");
            }
        }
    }
}
