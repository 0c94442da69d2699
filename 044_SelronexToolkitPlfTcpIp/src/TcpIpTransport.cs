namespace Selronex.Toolkit.Plf.TcpIp.CommsCore
{
    using System;
    using System.IO;
    using System.Net.Sockets;
    using System.Windows.Forms;
    using Selronex.Toolkit.Logging;
    using Selronex.Toolkit.Plf.Comms;

    /// <summary>
    /// A PLF link over TCP/IP to "address:port"; its name is that address.
    /// </summary>
    public class TcpIpTransport : StreamTransport
    {
        private string settings = string.Empty;

        public TcpIpTransport(ILoggingService loggingService)
            : base(loggingService)
        {
            this.Name = string.Empty;
        }

        /// <summary>Gets or sets the address of the other side, "address:port".</summary>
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
            control.Controls.Add(new Label { Text = "address:port", Dock = DockStyle.Top });
            return control;
        }

        protected override Stream OpenStream()
        {
            int colon = this.settings.LastIndexOf(':');
            if (colon <= 0)
            {
                throw new FormatException("The settings \"" + this.settings + "\" are not address:port");
            }

            var client = new TcpClient { NoDelay = true };
            IAsyncResult connecting = client.BeginConnect(this.settings.Substring(0, colon), int.Parse(this.settings.Substring(colon + 1)), null, null);
            if (!connecting.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(2)))
            {
                client.Close();
                throw new TimeoutException("no answer");
            }

            client.EndConnect(connecting);
            return client.GetStream();
        }
    }
}
