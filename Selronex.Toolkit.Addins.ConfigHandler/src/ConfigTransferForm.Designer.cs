using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Selronex.Toolkit.Addins.ConfigHandler;
using Selronex.Toolkit.Common.Extensions;
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Plf.CommsCore;
using Selronex.Toolkit.Plf.Controls;
using Selronex.Toolkit.Plf.MessageParser;

internal sealed partial class ConfigTransferForm
{
    /// <summary>
    /// The errors of the transfer, which the pad's error report lists.
    /// </summary>
    private readonly TransferErrors errors;

    private ConfigWriter writer;

    /// <summary>
    /// Applies a set file's configurations to the devices on a core: each is written and read back.
    /// </summary>
    public ConfigTransferForm(AbstractCommsCore core, string setPath, TransferErrors errors, ILoggingService loggingService)
    {
        this.settings = new ConfigHandlerSettings();
        this.commsCore = core;
        this.errors = errors;
        this.loggingService = loggingService;
        this.setFolderName = Path.GetDirectoryName(setPath);
        this.configSet = ConfigSetFileHandler.Read(setPath, DeviceSelector.SelectedDevice?.BaseParameterID);
        this.configMessages = this.configSet.Sets.SelectMany(s => s.Configurations).ToList();
        InitializeComponent();
        titleLabel.Text = Path.GetFileNameWithoutExtension(setPath);
        foreach (ConfigurationMessage config in this.configMessages)
        {
            resultsGridView.Rows.Add(config.Item?.Name, config.ParameterIdWithOffset, config.ConfigurationId, BitConverter.ToString(config.RawData), string.Empty);
        }
        this.totalCount = this.configMessages.Count;
    }

    private void OnApply(object sender, EventArgs e)
    {
        applyButton.Enabled = false;
        errors.Clear();
        currentCount = 0;
        phase = TransferPhase.Sending;
        WriteNext();
    }

    private void WriteNext()
    {
        progressBar.Value = Math.Min(currentCount, progressBar.Maximum);
        if (currentCount >= totalCount)
        {
            phase = TransferPhase.Complete;
            logTextBox.Text = string.Format("{0} of {1} configurations failed", errors.Count, totalCount);
            applyButton.Enabled = true;
            return;
        }
        writer = new ConfigWriter();
        writer.Passed += (s, e) => this.BeginInvokeIfOpen(() => Written(true));
        writer.Failed += (s, e) => this.BeginInvokeIfOpen(() => Written(false));
        phase = TransferPhase.AwaitingReply;
        writer.WriteConfig(commsCore, configMessages[currentCount]);
    }

    private void Written(bool passed)
    {
        ConfigurationMessage config = configMessages[currentCount];
        resultsGridView.Rows[currentCount].Cells[resultColumn].Value = passed ? ResultOk : ResultFail;
        if (!passed)
        {
            ConfigSetSingle set = configSet.Sets.First(s => s.Configurations.Contains(config));
            errors.Add(new TransferError
            {
                SetName = set.SetName,
                ParamID = (config.ParameterIdWithOffset - set.ParameterOffset).ToString(),
                ConfigID = config.ConfigurationId.ToString(),
                ErrorMessage = string.Format("{0}: the data read back differs from the data sent ({1})", config.Item?.Name, BitConverter.ToString(config.RawData)),
            });
        }
        currentCount++;
        WriteNext();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            writer?.Dispose();
            components?.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.titleLabel = new Label { Name = "titleLabel", Dock = DockStyle.Top };
        this.resultsGridView = MainForm.NewGrid("resultsGridView", ConfigItemHeader, ParamHeader, ConfigHeader, DataToSendHeader, ResultHeader);
        this.resultColumn = 4;
        this.logTextBox = new RichTextBox { Name = "logTextBox", Dock = DockStyle.Bottom, Height = 40, ReadOnly = true };
        this.progressBar = new ProgressBar { Name = "progressBar", Dock = DockStyle.Bottom, Maximum = Math.Max(1, this.configMessages.Count) };
        this.destinationGroupBox = new GroupBox { Name = "destinationGroupBox", Dock = DockStyle.Bottom, Height = 48 };
        this.systemRadioButton = new RadioButton { Name = "systemRadioButton", Text = ApplySetToSystemText, Checked = true, AutoSize = true, Top = 18, Left = 8 };
        this.destinationGroupBox.Controls.Add(this.systemRadioButton);
        this.applyButton = new Button { Name = "applyButton", Text = ApplySetText, Dock = DockStyle.Right };
        this.closeButton = new Button { Name = "closeButton", Text = "Close", Dock = DockStyle.Right };
        this.applyButton.Click += OnApply;
        this.closeButton.Click += (s, e) => Close();
        var buttons = new Panel { Dock = DockStyle.Bottom, Height = 30 };
        buttons.Controls.Add(this.applyButton);
        buttons.Controls.Add(this.closeButton);
        this.Name = "ConfigTransferForm";
        this.Text = ApplySetText;
        this.ClientSize = new System.Drawing.Size(720, 420);
        this.Controls.Add(this.resultsGridView);
        this.Controls.Add(this.titleLabel);
        this.Controls.Add(this.destinationGroupBox);
        this.Controls.Add(this.progressBar);
        this.Controls.Add(this.logTextBox);
        this.Controls.Add(buttons);
    }
}
