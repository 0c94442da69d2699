/*
 * Ties a configuration selector to an editor. The Read button polls the selected configuration
 * once from its core; the answer, matched by parameter id with offset and configuration id, is
 * loaded into the editor on the UI thread and enables Write. Write hands the editor's
 * configuration on through ConfigToWrite and WriteConfiguration.
 */
using System;
using System.Windows.Forms;
using CommonServiceLocator;
using Selronex.Toolkit.Common;
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Plf.CommsCore;
using Selronex.Toolkit.Plf.DeviceIdentifier;
using Selronex.Toolkit.Plf.MessageParser;

namespace Selronex.Toolkit.Plf.Controls
{
    /// <summary>
    /// Selects a configuration, reads it from its device into the editor, and on Write hands the edited
    /// configuration on (ConfigToWrite, WriteConfiguration).
    /// </summary>
    public partial class ConfigSelectAndEdit
    {
        public ConfigSelectAndEdit()
        {
            this.loggingService = ServiceLocator.Current.GetInstance<ILoggingService>();
            this.systemConfigProvider = ServiceLocator.Current.GetInstance<ISystemConfigProvider>();
            this.InitializeComponent();
            this.configSelector1.SelectionChanged += (s, e) => this.readButton.Enabled = this.configSelector1.SelectedConfiguration != null;
        }

        /// <summary>Reads the selected configuration from its device into the editor.</summary>
        public void ReadSelected()
        {
            ConfigurationReference selected = this.configSelector1.SelectedConfiguration;
            if (selected == null)
            {
                return;
            }

            // The previous poll and subscription go first so answers for the earlier selection
            // stop being handled; selected.Core must not be null.
            this.poll?.Dispose();
            if (this.configReference?.Core != null)
            {
                this.configReference.Core.GotConfiguration -= this.OnGotConfiguration;
            }

            this.configReference = selected;
            // Subscribing before Add matters: Add starts the poll timer at once, and an early
            // answer must not be missed.
            selected.Core.GotConfiguration += this.OnGotConfiguration;
            this.poll = new PollList { GetOnceOnly = true };
            this.poll.Add(selected);
        }

        /// <summary>Takes the edited configuration as the one to write and raises WriteConfiguration.</summary>
        public void WriteEdited()
        {
            if (this.configEditor.Config == null)
            {
                return;
            }

            this.ConfigToWrite = this.configEditor.Config;
            // ConfigToWrite is set before the event so handlers can read it.
            this.WriteConfiguration?.Invoke(this, EventArgs.Empty);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.poll?.Dispose();
                if (this.configReference?.Core != null)
                {
                    this.configReference.Core.GotConfiguration -= this.OnGotConfiguration;
                }

                this.components?.Dispose();
            }

            base.Dispose(disposing);
        }

        private void OnGotConfiguration(object sender, GotConfigurationEventArgs e)
        {
            ConfigurationReference wanted = this.configReference;
            // Only the parameter id with offset and the configuration id are compared; answers for
            // other configurations of the same core are ignored.
            if (wanted == null || e.Message.ParameterIdWithOffset != wanted.ParameterIdWithOffset || e.Message.ConfigurationId != wanted.ConfigurationId)
            {
                return;
            }

            UiThread.Run(this, () =>
            {
                this.configEditor.Config = e.Message;
                // Write stays disabled until the first answer has filled the editor.
                this.writeButton.Enabled = true;
            });
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.splitContainer1 = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
            this.configSelector1 = new ConfigSelector { Dock = DockStyle.Fill, AllowHidden = this.AllowHidden, AllowReadOnly = this.AllowReadOnly };
            this.configEditor = new ConfigEditor { Dock = DockStyle.Fill };
            this.panel1 = new TableLayoutPanel { Dock = DockStyle.Bottom, Height = 36, ColumnCount = 4 };
            this.tableLayout = this.panel1;
            this.label = new Label { Text = "Configuration", AutoSize = true };
            this.label2 = new Label { AutoSize = true };
            this.readButton = new Button { Text = "Read", Enabled = false };
            this.writeButton = new Button { Text = "Write", Enabled = false };
            this.okay = new Button { Text = "OK" };
            this.readButton.Click += (s, e) => this.ReadSelected();
            this.writeButton.Click += (s, e) => this.WriteEdited();
            this.okay.Click += (s, e) => this.FindForm()?.Close();
            this.splitContainer1.Panel1.Controls.Add(this.configSelector1);
            this.splitContainer1.Panel2.Controls.Add(this.configEditor);
            this.panel1.Controls.Add(this.label, 0, 0);
            this.panel1.Controls.Add(this.readButton, 1, 0);
            this.panel1.Controls.Add(this.writeButton, 2, 0);
            this.panel1.Controls.Add(this.okay, 3, 0);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panel1);
            this.Size = new System.Drawing.Size(480, 480);
        }
    }
}
