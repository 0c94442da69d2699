/*
 * Runs a ConfigWriter for one configuration and mirrors it in a progress bar, a status label and a
 * cancel button. The writer's events arrive on its own thread and go through UiThread.Run before
 * any control is touched. Done is raised there once the writer has passed or failed.
 */
using System;
using System.Windows.Forms;
using CommonServiceLocator;
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Plf.CommsCore;
using Selronex.Toolkit.Plf.MessageParser;

namespace Selronex.Toolkit.Plf.Controls
{
    /// <summary>
    /// Shows the progress of a <see cref="ConfigWriter"/>, with a cancel button.
    /// </summary>
    public partial class ConfigWriterGui
    {
        public ConfigWriterGui()
        {
            this.loggingService = ServiceLocator.Current.GetInstance<ILoggingService>();
            this.InitializeComponent();
        }

        /// <summary>Writes a configuration, showing the progress; Done is raised when it has finished.</summary>
        public void WriteConfig(AbstractCommsCore core, ConfigurationMessage config)
        {
            this.cw = new ConfigWriter();
            // Clamped because a ProgressBar throws if Value goes above Maximum.
            this.cw.Progress += (s, e) => UiThread.Run(this, () => this.progressBar.Value = Math.Min(e.Step, this.progressBar.Maximum));
            this.cw.Passed += (s, e) => this.Finish(SlowResult.Pass);
            this.cw.Failed += (s, e) => this.Finish(SlowResult.Fail);
            this.result = SlowResult.StillWorking;
            this.label.Text = SlowResult.StillWorking.ToString();
            this.cancelButton.Enabled = true;
            // The handlers are attached before the writer starts, so no early event is missed.
            this.cw.WriteConfig(core, config);
        }

        private void Finish(SlowResult outcome)
        {
            UiThread.Run(this, () =>
            {
                this.result = outcome;
                this.label.Text = outcome.ToString();
                this.cancelButton.Enabled = false;
                this.Done?.Invoke(this, EventArgs.Empty);
            });
        }

        private void CancelButtonClick(object sender, EventArgs e)
        {
            // This only sets the writer's abort flag; the outcome still arrives through Failed and
            // Finish.
            this.cw?.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Sets the abort flag of a running writer, so its thread stops at its next pass.
                this.cw?.Dispose();
                this.components?.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 1, RowCount = 3 };
            this.progressBar = new ProgressBar { Dock = DockStyle.Fill, Minimum = 0, Maximum = ConfigWriter.MaxSteps };
            this.label = new Label { Dock = DockStyle.Fill, Text = SlowResult.NotStarted.ToString() };
            this.cancelButton = new Button { Text = "Cancel", Enabled = false };
            this.cancelButton.Click += this.CancelButtonClick;
            this.tableLayoutPanel1.Controls.Add(this.progressBar, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.cancelButton, 0, 2);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Size = new System.Drawing.Size(320, 100);
        }
    }
}
