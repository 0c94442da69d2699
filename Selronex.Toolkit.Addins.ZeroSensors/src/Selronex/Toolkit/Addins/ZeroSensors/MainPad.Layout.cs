using System.Windows.Forms;
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Plf.Controls;

namespace Selronex.Toolkit.Addins.ZeroSensors
{
    public partial class ZeroSensorsPad
    {
        public ZeroSensorsPad(ILoggingService logger)
        {
            this.logger = logger;
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                components?.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            tabPerDevice = new TabPerDevice();
            SuspendLayout();
            tabPerDevice.ControlType = typeof(MainGui);
            tabPerDevice.Dock = DockStyle.Fill;
            tabPerDevice.Name = "tabPerDevice";
            Controls.Add(tabPerDevice);
            Name = "ZeroSensorsPad";
            Size = new System.Drawing.Size(600, 240);
            ResumeLayout(false);
        }
    }
}
