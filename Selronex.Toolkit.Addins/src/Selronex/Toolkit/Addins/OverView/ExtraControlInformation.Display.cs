using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Selronex.Toolkit.Plf.CommsCore;
using Selronex.Toolkit.Plf.DeviceIdentifier;

namespace Selronex.Toolkit.Addins.OverView
{
    public partial class ExtraControlInformation
    {
        /// <summary>
        /// The controls shown, in the order of the label rows.
        /// </summary>
        private static readonly string[] ControlNames = { "RunTilCrash", "OnProcess", "GasBallast", "InletPurge", "SealsPurge", "ProcessEnable", "GateValve" };

        /// <summary>
        /// Gets the text of each value label, by control name (lower case, as the constants).
        /// </summary>
        internal IDictionary<string, string> Values =>
            ControlNames.Select((n, i) => new { n, i }).ToDictionary(x => x.n.ToLowerInvariant(), x => this.ValueLabels[x.i].Text);

        private Label[] ValueLabels => new[] { this.label8, this.label9, this.label10, this.label11, this.label12, this.label13, this.label14 };

        /// <summary>
        /// Raises ControlChanged with a value.
        /// </summary>
        /// <param name="value">The value, a bool</param>
        private void OnControlChanged(object value)
        {
            this.controlChanged?.Invoke(this, new BoolEventArgs((bool)value));
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            this.commsPollers = new List<CommsPoller>();
            if (this.deviceSelector != null)
            {
                this.deviceSelector.SelectionChanged += this.OnSelectionChanged;
                this.OnSelectionChanged(this, EventArgs.Empty);
            }
        }

        private void OnSelectionChanged(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke((Action)(() => this.OnSelectionChanged(sender, e)));
                return;
            }

            AbstractCommsCore core = this.deviceSelector.SelectedCore;
            Device selected = core == null ? null : this.deviceSelector.SelectedDevice;
            if (selected == this.device)
            {
                return;
            }

            this.StopPolling();
            this.device = selected;
            foreach (Label label in this.ValueLabels)
            {
                label.Text = selected == null ? NA : NoData;
            }

            if (selected == null)
            {
                return;
            }

            var poller = new CommsPoller(this.deviceSelector, core, selected, this.loggingService);
            poller.ProcessUpdated += this.OnProcessUpdated;
            this.commsPollers.Add(poller);
        }

        private void OnProcessUpdated(object sender, ProcessEventArgs e)
        {
            if (this.IsDisposed || !this.IsHandleCreated)
            {
                return;
            }

            ProcessControls process = e.Process;
            ControlItem[] items = { process.RunTilCrash, process.OnProcess, process.GasBallast, process.InletPurge, process.SealsPurge, process.ProcessEnable, process.GateValve };
            this.BeginInvoke((Action)(() =>
            {
                Label[] labels = this.ValueLabels;
                for (int i = 0; i < items.Length; i++)
                {
                    labels[i].Text = items[i].Enabled ? (items[i].Value ? "On" : "Off") : NoData;
                }

                bool any = items.Any(i => i.Enabled && i.Value);
                this.controlChangedValue = any;
                if (any != this.ControlAny)
                {
                    this.ControlAny = any;
                    this.OnControlChanged(any);
                }
            }));
        }

        private void StopPolling()
        {
            foreach (CommsPoller poller in this.commsPollers)
            {
                poller.ProcessUpdated -= this.OnProcessUpdated;
                poller.Dispose();
            }

            this.commsPollers.Clear();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.deviceSelector != null)
                {
                    this.deviceSelector.SelectionChanged -= this.OnSelectionChanged;
                }

                if (this.commsPollers != null)
                {
                    this.StopPolling();
                }

                this.components?.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            var table = new TableLayoutPanel { ColumnCount = 2, RowCount = ControlNames.Length, Dock = DockStyle.Top, Height = 22 * ControlNames.Length, Name = "tableLayoutPanel" };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60F));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.label8 = new Label();
            this.label9 = new Label();
            this.label10 = new Label();
            this.label11 = new Label();
            this.label12 = new Label();
            this.label13 = new Label();
            this.label14 = new Label();
            Label[] names = { this.label1, this.label2, this.label3, this.label4, this.label5, this.label6, this.label7 };
            Label[] values = this.ValueLabels;
            this.SuspendLayout();
            for (int i = 0; i < ControlNames.Length; i++)
            {
                table.RowStyles.Add(new RowStyle(SizeType.Absolute, 22F));
                names[i].Text = ControlNames[i];
                names[i].Name = "label" + (i + 1);
                names[i].Dock = DockStyle.Fill;
                names[i].TextAlign = ContentAlignment.MiddleLeft;
                values[i].Text = NA;
                values[i].Name = "label" + (i + 8);
                values[i].Dock = DockStyle.Fill;
                values[i].TextAlign = ContentAlignment.MiddleLeft;
                table.Controls.Add(names[i], 0, i);
                table.Controls.Add(values[i], 1, i);
            }

            this.Controls.Add(table);
            this.Name = "ExtraControlInformation";
            this.Size = new Size(260, 170);
            this.ResumeLayout(false);
        }
    }
}
