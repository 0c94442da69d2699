using System;
using System.Windows.Forms;
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Plf.Controls;
using Selronex.Toolkit.Plf.MessageParser;

internal partial class ConfigEditForm
{
    /// <summary>
    /// Edits a copy of one configuration; after OK, Configuration is the edited copy.
    /// </summary>
    public ConfigEditForm(ILoggingService logging, ConfigurationMessage configuration, int parameterOffset)
    {
        r_logging = logging;
        m_configurationMessage = new ConfigurationMessage(parameterOffset, configuration.DeviceType, configuration.RawData, logging);
        InitializeComponent();
        configEditor.Config = m_configurationMessage;
    }

    /// <summary>
    /// The edited configuration.
    /// </summary>
    public ConfigurationMessage Configuration => m_configurationMessage;

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            components?.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.tableLayoutPanel = new TableLayoutPanel { Name = "tableLayoutPanel", Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 2 };
        this.configEditor = new ConfigEditor { Name = "configEditor", Dock = DockStyle.Fill };
        this.buttonOk = new Button { Name = "buttonOk", Text = "OK", DialogResult = DialogResult.OK };
        this.buttonCancel = new Button { Name = "buttonCancel", Text = "Cancel", DialogResult = DialogResult.Cancel };
        this.buttonOk.Click += (s, e) => Close();
        this.buttonCancel.Click += (s, e) => Close();
        this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
        this.tableLayoutPanel.Controls.Add(this.configEditor, 0, 0);
        this.tableLayoutPanel.SetColumnSpan(this.configEditor, 2);
        this.tableLayoutPanel.Controls.Add(this.buttonOk, 0, 1);
        this.tableLayoutPanel.Controls.Add(this.buttonCancel, 1, 1);
        this.Name = "ConfigEditForm";
        this.Text = "Edit";
        this.AcceptButton = this.buttonOk;
        this.CancelButton = this.buttonCancel;
        this.ClientSize = new System.Drawing.Size(640, 320);
        this.Controls.Add(this.tableLayoutPanel);
    }
}
