#region Using Directives

using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Selronex.Toolkit.Addins.ConfigHandler;
using Selronex.Toolkit.Addins.ConfigHandler.Acquire;
using Selronex.Toolkit.Common.Extensions;
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Plf.CommsCore;
using Selronex.Toolkit.Plf.Controls;
using Selronex.Toolkit.Plf.DeviceIdentifier;
using Selronex.Toolkit.Plf.MessageParser;

#endregion Using Directives

internal sealed partial class MainForm
{
    private readonly Device r_device;
    private readonly string r_folder;

    /// <summary>
    /// Acquires the configurations of a device on a core and saves them as a set in a folder.
    /// </summary>
    public MainForm(AbstractCommsCore core, Device device, string folder, ILoggingService logging)
    {
        r_settings = new ConfigHandlerSettings();
        r_logging = logging;
        m_commsCore = core;
        r_device = device;
        r_folder = folder;
        m_configurationMessages = new System.Collections.Generic.List<ConfigurationMessage>();
        InitializeComponent();
        dataGridViewProducts.Rows.Add(device.Name, device.BaseParameterID, device.ParameterOffset);
        textBoxFileName.Text = device.Name;
    }

    private void OnAcquire(object sender, EventArgs e)
    {
        m_isAcquiring = true;
        buttonAcquire.Enabled = buttonSave.Enabled = false;
        dataGridViewItems.Rows.Clear();
        m_changedConfigs = new ChangedConfigs(m_commsCore, (ushort)r_device.BaseParameterID, r_device.Generation, r_settings, r_logging);
        m_changedConfigs.Completed += (s, args) => this.BeginInvokeIfOpen(() => OnAcquired(args));
        m_changedConfigs.Start();
    }

    private void OnAcquired(ChangedConfigsEventArgs e)
    {
        m_isAcquiring = false;
        m_configurationMessages = e.Configurations.ToList();
        foreach (ConfigurationMessage config in m_configurationMessages)
        {
            int row = dataGridViewItems.Rows.Add(config.Item?.Name, config.ParameterIdWithOffset, config.ConfigurationId, kResultOk);
            dataGridViewItems.Rows[row].Tag = config;
        }
        OnItemSelected(this, EventArgs.Empty);
        richTextBoxInfo.Text = string.Join(kCrLf, e.Errors);
        buttonAcquire.Enabled = true;
        buttonSave.Enabled = m_configurationMessages.Count > 0;
    }

    private void OnSave(object sender, EventArgs e)
    {
        var set = new ConfigSetSingle { SetName = textBoxFileName.Text, DeviceType = r_device.Generation, ParameterOffset = r_device.BaseParameterID };
        set.Configurations.AddRange(m_configurationMessages);
        m_configSetMulti = new ConfigSetMulti();
        m_configSetMulti.Sets.Add(set);
        m_fileName = Path.Combine(r_folder, textBoxFileName.Text + ConfigHandlerFileManager.SetExtensions[0]);
        ConfigSetFileHandler.Write(m_fileName, m_configSetMulti);
        m_dataSaved = true;
    }

    private void OnItemSelected(object sender, EventArgs e)
    {
        var config = dataGridViewItems.CurrentRow?.Tag as ConfigurationMessage;
        if (config != null && !Disposing)
        {
            configViewer.Config = config;
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            m_changedConfigs?.Cancel();
            components?.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.tableLayoutPanelMain = new TableLayoutPanel { Name = "tableLayoutPanelMain", Dock = DockStyle.Fill, ColumnCount = 1, RowCount = 4 };
        this.tableLayoutPanelButtons = new TableLayoutPanel { Name = "tableLayoutPanelButtons", Dock = DockStyle.Fill, ColumnCount = 5, AutoSize = true };
        this.dataGridViewProducts = NewGrid("dataGridViewProducts", kProductHeader, kBaseIdHeader, kOffsetHeader);
        this.dataGridViewProducts.Height = 60;
        this.dataGridViewProducts.Dock = DockStyle.Top;
        this.dataGridViewItems = NewGrid("dataGridViewItems", kConfigItemHeader, kParamHeader, kConfigHeader, kResultHeader);
        this.dataGridViewItems.SelectionChanged += OnItemSelected;
        this.configViewer = new ConfigViewer { Name = "configViewer", Dock = DockStyle.Fill };
        this.splitContainerMain = new SplitContainer { Name = "splitContainerMain", Dock = DockStyle.Fill };
        this.splitContainerMain.Panel1.Controls.Add(this.dataGridViewItems);
        this.splitContainerMain.Panel2.Controls.Add(this.configViewer);
        this.richTextBoxInfo = new RichTextBox { Name = "richTextBoxInfo", Dock = DockStyle.Fill, Height = 40, ReadOnly = true };
        this.labelFileName = new Label { Name = "labelFileName", Text = "File name", AutoSize = true };
        this.textBoxFileName = new TextBox { Name = "textBoxFileName", Width = 200 };
        this.buttonAcquire = new Button { Name = "buttonAcquire", Text = kAcquireDataText, AutoSize = true };
        this.buttonSave = new Button { Name = "buttonSave", Text = kSaveDataText, AutoSize = true, Enabled = false };
        this.buttonCancel = new Button { Name = "buttonCancel", Text = "Close", AutoSize = true };
        this.buttonAcquire.Click += OnAcquire;
        this.buttonSave.Click += OnSave;
        this.buttonCancel.Click += (s, e) => Close();
        this.tableLayoutPanelButtons.Controls.AddRange(new Control[] { this.labelFileName, this.textBoxFileName, this.buttonAcquire, this.buttonSave, this.buttonCancel });
        this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 64F));
        this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 48F));
        this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.AutoSize));
        this.tableLayoutPanelMain.Controls.Add(this.dataGridViewProducts, 0, 0);
        this.tableLayoutPanelMain.Controls.Add(this.splitContainerMain, 0, 1);
        this.tableLayoutPanelMain.Controls.Add(this.richTextBoxInfo, 0, 2);
        this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelButtons, 0, 3);
        this.Name = "MainForm";
        this.Text = kAcquireDataText;
        this.ClientSize = new System.Drawing.Size(760, 520);
        this.Controls.Add(this.tableLayoutPanelMain);
    }

    /// <summary>
    /// A read-only grid with the given column headers.
    /// </summary>
    internal static DataGridView NewGrid(string name, params string[] headers)
    {
        var grid = new DataGridView
        {
            Name = name,
            Dock = DockStyle.Fill,
            ReadOnly = true,
            AllowUserToAddRows = false,
            RowHeadersVisible = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
        };
        foreach (string header in headers)
        {
            grid.Columns.Add(header, header);
        }
        return grid;
    }
}
