namespace Selronex.Toolkit.Plf.CommsCore
{
    using System.IO;
    using System.Windows.Forms;
    using Selronex.Toolkit.Logging;
    using Selronex.Toolkit.Plf.Comms;

    /// <summary>
    /// A comms core whose PLF link is a byte stream opened from one line of settings; the
    /// settings are also the link's name.
    /// </summary>
    public abstract class StreamCommsCore : AbstractCommsCore
    {
        private readonly string typeDescription;

        private readonly SettingsTransport transport;

        /// <param name="typeDescription">The type description of this kind of core.</param>
        /// <param name="settingsLabel">The label of the settings box, telling what the settings hold.</param>
        protected StreamCommsCore(string typeDescription, string settingsLabel)
            : base(LoggingService.Instance)
        {
            this.typeDescription = typeDescription;
            this.transport = new SettingsTransport(this, settingsLabel, LoggingService.Instance);
            this.PlfInterface = this.transport;
        }

        public override string Settings
        {
            get { return this.transport.Settings; }
            set { this.transport.Settings = value; }
        }

        public override string GetTypeDescription()
        {
            return this.typeDescription;
        }

        /// <summary>Opens the stream to the other side the settings name; throws when it cannot.</summary>
        protected abstract Stream OpenStream(string settings);

        /// <summary>
        /// The PLF link of the core.
        /// </summary>
        private sealed class SettingsTransport : StreamTransport
        {
            private readonly StreamCommsCore core;

            private readonly string settingsLabel;

            private string settings = string.Empty;

            public SettingsTransport(StreamCommsCore core, string settingsLabel, ILoggingService loggingService)
                : base(loggingService)
            {
                this.core = core;
                this.settingsLabel = settingsLabel;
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
                control.Controls.Add(new Label { Text = this.settingsLabel, Dock = DockStyle.Top });
                return control;
            }

            protected override Stream OpenStream()
            {
                return this.core.OpenStream(this.settings);
            }
        }
    }
}
