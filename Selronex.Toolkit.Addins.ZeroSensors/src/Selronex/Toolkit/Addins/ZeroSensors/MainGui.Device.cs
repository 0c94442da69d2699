using System;
using System.Drawing;
using System.Windows.Forms;
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Plf.CommsCore;
using Selronex.Toolkit.Plf.DeviceIdentifier;
using ServiceLocator = CommonServiceLocator.ServiceLocator;

namespace Selronex.Toolkit.Addins.ZeroSensors
{
    public partial class MainGui
    {
        public MainGui()
        {
            logger = ServiceLocator.Current.GetInstance<ILoggingService>();
            InitializeComponent();
        }

        public bool IsDeviceValid(AbstractCommsCore core, Device dev)
        {
            return core != null && dev != null && dev.Status == DeviceStatus.Identified;
        }

        public void AttachDevice(AbstractCommsCore core, Device dev)
        {
            // Detaches and disposes any earlier requestor first, so re-attaching never leaves an
            // old device still raising messages into this control.
            DeviceDeleting();
            commsCore = core;
            device = dev;
            groupBox.Text = dev.Name;
            sensorCalibration = new SensorCalibration();
            viewModel = new ZeroSensorsViewModel(sensorCalibration);
            ShowReadings();
            focRequestor = new DeviceSettings(core, dev, logger);
            // Subscribe only after the calibration and view model exist, because the handler
            // writes into them.
            focRequestor.MessageReceived += OnMessageReceived;
        }

        public void DeviceDeleting()
        {
            if (focRequestor == null)
                return;
            focRequestor.MessageReceived -= OnMessageReceived;
            focRequestor.Dispose();
            focRequestor = null;
        }

        private void OnMessageReceived(string sensor, string reading)
        {
            // BeginInvoke throws without a live window handle, so messages arriving before
            // creation or after disposal are dropped.
            if (IsDisposed || !IsHandleCreated)
                return;
            // Marshal to the UI thread, since the requestor may raise messages on another thread.
            BeginInvoke((Action)(() =>
            {
                sensorCalibration.Take(sensor, reading);
                ShowReadings();
            }));
        }

        private void ShowReadings()
        {
            textBox.Lines = viewModel.Lines;
            statusLabel.Text = viewModel.Status;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Unsubscribes and disposes the requestor so no messages reach a disposed control.
                DeviceDeleting();
                components?.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            tableLayoutPanel = new TableLayoutPanel();
            statusLabel = new Label();
            groupBox = new GroupBox();
            textBox = new TextBox();
            tableLayoutPanel.SuspendLayout();
            groupBox.SuspendLayout();
            SuspendLayout();
            tableLayoutPanel.ColumnCount = 1;
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel.RowCount = 2;
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tableLayoutPanel.Controls.Add(groupBox, 0, 0);
            tableLayoutPanel.Controls.Add(statusLabel, 0, 1);
            tableLayoutPanel.Dock = DockStyle.Fill;
            tableLayoutPanel.Name = "tableLayoutPanel";
            groupBox.Controls.Add(textBox);
            groupBox.Dock = DockStyle.Fill;
            groupBox.Name = "groupBox";
            textBox.Dock = DockStyle.Fill;
            textBox.Multiline = true;
            textBox.Name = "textBox";
            textBox.ReadOnly = true;
            statusLabel.Dock = DockStyle.Fill;
            statusLabel.Name = "statusLabel";
            statusLabel.TextAlign = ContentAlignment.MiddleLeft;
            Controls.Add(tableLayoutPanel);
            Name = "MainGui";
            Size = new Size(400, 200);
            groupBox.ResumeLayout(false);
            groupBox.PerformLayout();
            tableLayoutPanel.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
