/*
 * Lists every serial number configuration element of every identified device on all comms cores in
 * a sortable grid, and requests each through a poll list marked get-once-only. RefreshList
 * rebuilds the rows and that poll list from the device descriptions. It runs at construction and
 * whenever a device is added or removed. Each GotConfiguration reply is matched on the UI thread
 * to rows by core, parameter id with offset and configuration id. The field named like a row fills
 * its value and marks it received.
 */
namespace Selronex.Toolkit.Addins.SerialNumberViewer
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using Plf.DeviceInfo;
    using Plf.MessageParser;
    using Plf.CommsCore;
    using Plf.DeviceIdentifier;

    /// <summary>
    /// The serial number viewer.
    /// </summary>
    public class Viewer : UserControl
    {
        /// <summary>
        /// The alternate row configuration.
        /// </summary>
        private readonly DataGridViewCellStyle alternateRowStyle;

        /// <summary>
        /// The default row configuration.
        /// </summary>
        private readonly DataGridViewCellStyle defaultRowStyle;

        /// <summary>
        /// Data binding source for our grid
        /// </summary>
        private readonly SortableBindingList<DisplayInfo> displayInfo;

        /// <summary>
        /// The parameter ids we need.
        /// </summary>
        private readonly List<int> displayParameters;

        /// <summary>
        /// Not readonly, unlike the style and parameter fields, so the poll list may be replaced
        /// while the viewer exists.
        /// </summary>
        private PollList pollList;

        /// <summary>
        /// Only its device added and removed events are used, to rebuild the list.
        /// </summary>
        private readonly IDeviceSelector deviceSelector;

        /// <summary>
        /// Supplies the cores to list and raises the configuration replies.
        /// </summary>
        private readonly ICommsCores commsCores;

        /// <summary>
        /// Not readonly, so the device can change after the viewer is built.
        /// </summary>
        private Device device;

        private IContainer components;

        private DataGridView dataGridView;

        private BindingSource bindingSource;

        private Panel headerPanel;

        private Label titleLabel;

        private DataGridViewTextBoxColumn column1;

        private DataGridViewTextBoxColumn column2;

        private DataGridViewTextBoxColumn column3;

        private DataGridViewTextBoxColumn column4;

        private DataGridViewTextBoxColumn column5;

        private DataGridViewTextBoxColumn column6;

        private DataGridViewTextBoxColumn column7;

        /// <summary>
        /// Initializes a new instance of the <see cref="Viewer"/> class: lists and reads the serial
        /// number configurations of every identified device on the comms cores.
        /// </summary>
        /// <param name="deviceSelector">The device selector.</param>
        /// <param name="commsCores">The comms cores.</param>
        public Viewer(IDeviceSelector deviceSelector, ICommsCores commsCores)
        {
            this.deviceSelector = deviceSelector;
            this.commsCores = commsCores;
            this.displayInfo = new SortableBindingList<DisplayInfo>();
            this.displayParameters = new List<int>();
            this.defaultRowStyle = new DataGridViewCellStyle { BackColor = SystemColors.Window };
            this.alternateRowStyle = new DataGridViewCellStyle { BackColor = Color.Gainsboro };
            // Binds the grid to displayInfo, so rows added later by RefreshList appear through the
            // binding.
            this.InitializeComponent();
            this.commsCores.GotConfiguration += this.OnGotConfiguration;
            this.deviceSelector.DeviceAdded += this.OnDevicesChanged;
            this.deviceSelector.DeviceRemoved += this.OnDevicesChanged;
            // Fills the rows from the devices identified at construction time.
            this.RefreshList();
        }

        /// <summary>
        /// Gets the rows shown.
        /// </summary>
        internal IList<DisplayInfo> Rows => this.displayInfo;

        /// <summary>
        /// Finds the configurations of a generation that hold a serial number: a text element named
        /// for it.
        /// </summary>
        /// <param name="generation">The generation of the device.</param>
        /// <returns>The configurations with their serial number elements.</returns>
        private static IEnumerable<KeyValuePair<ConfigurationItem, ConfigurationElement>> SerialNumberItems(int generation)
        {
            // A generation with no description, or a description with no configuration items,
            // yields nothing.
            ConfigurationItems items = Descriptions.Find(generation)?.ConfigurationItems;
            for (int i = 0; items != null && i < items.Count; i++)
            {
                ConfigurationElements elements = items[i].ConfigurationElements;
                for (int j = 0; elements != null && j < elements.Count; j++)
                {
                    // An element counts when its representation type is exactly "ST" and its name
                    // contains "serial" in any case, such as "Pump Serial No"; a null name never
                    // matches.
                    if (elements[j].RepresentationType == "ST" && (elements[j].Name ?? string.Empty).IndexOf("serial", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        // An item with several matching elements is returned once for each of
                        // them.
                        yield return new KeyValuePair<ConfigurationItem, ConfigurationElement>(items[i], elements[j]);
                    }
                }
            }
        }

        /// <summary>
        /// Device events may come from another thread, so the rebuild is marshalled to the UI
        /// thread.
        /// </summary>
        private void OnDevicesChanged(object sender, CoreDeviceEventArgs e)
        {
            if (this.IsDisposed)
            {
                return;
            }

            if (this.InvokeRequired)
            {
                this.BeginInvoke((Action)this.RefreshList);
            }
            else
            {
                this.RefreshList();
            }
        }

        /// <summary>
        /// Lists one row for each serial number of each identified device, and polls them once.
        /// </summary>
        private void RefreshList()
        {
            // Disposes the previous poll list before replacing it; it is null on the first call.
            this.pollList?.Dispose();
            this.pollList = new PollList { GetOnceOnly = true };
            // Rows from the previous build are removed, so values already received show as waiting
            // again until answered.
            this.displayInfo.Clear();
            this.displayParameters.Clear();
            // ToList takes a snapshot of the cores before iterating.
            foreach (AbstractCommsCore core in this.commsCores.ToList())
            {
                // Only identified devices get rows.
                foreach (Device dev in core.DeviceIdentifier.Devices.Where(d => d.Status == DeviceStatus.Identified))
                {
                    this.device = dev;
                    foreach (var entry in SerialNumberItems(dev.Generation))
                    {
                        // The description's parameter id is shifted by the device's offset; for
                        // example, id 5 with offset 100 gives 105, the value matched against
                        // ParameterIdWithOffset in replies.
                        var reference = new ConfigurationReference(core, dev.BaseParameterID, entry.Key.ParameterId + dev.ParameterOffset, entry.Key.ConfigurationType);
                        this.displayParameters.Add(reference.ParameterIdWithOffset);
                        // Sort joins interface, device and element name into a key held in a
                        // hidden column.
                        this.displayInfo.Add(new DisplayInfo
                        {
                            Sort = core.Name + "/" + dev.Name + "/" + entry.Value.Name,
                            Interface = core.Name,
                            Device = dev.Name,
                            Name = entry.Value.Name,
                            Value = string.Empty,
                            ConfigItem = reference,
                            ReadSatus = DisplayInfo.ConfigReadStatus.Waiting,
                        });
                        this.pollList.Add(reference);
                    }
                }
            }
        }

        /// <summary>
        /// Drops replies before the handle exists or after disposal, since BeginInvoke needs a
        /// handle.
        /// </summary>
        private void OnGotConfiguration(object sender, GotConfigurationEventArgs e)
        {
            if (this.IsDisposed || !this.IsHandleCreated)
            {
                return;
            }

            // All reads and changes of the rows happen on the UI thread, where RefreshList also
            // runs.
            this.BeginInvoke((Action)(() =>
            {
                // Every row is checked, because one reply can answer several rows of the same
                // configuration item.
                for (int i = 0; i < this.displayInfo.Count; i++)
                {
                    DisplayInfo row = this.displayInfo[i];
                    ConfigurationReference reference = row.ConfigItem;
                    if (reference.Core != sender || reference.ParameterIdWithOffset != e.Message.ParameterIdWithOffset || reference.ConfigurationId != e.Message.ConfigurationId)
                    {
                        continue;
                    }

                    // Each matched row takes the field whose element name equals its own; a row
                    // with no such field stays waiting.
                    ConfigurationField field = e.Message.Fields?.FirstOrDefault(f => f.Element?.Name == row.Name);
                    if (field != null)
                    {
                        // A null field value leaves a null text.
                        row.Value = ((object)field.Value)?.ToString();
                        row.ReadSatus = DisplayInfo.ConfigReadStatus.Recieved;
                        // ResetItem raises a list change for this index so the bound grid redraws
                        // the row.
                        this.displayInfo.ResetItem(i);
                    }
                }
            }));
        }

        /// <inheritdoc/>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Detaches every handler before disposing the poll list, so no event reaches a
                // disposed viewer.
                this.commsCores.GotConfiguration -= this.OnGotConfiguration;
                this.deviceSelector.DeviceAdded -= this.OnDevicesChanged;
                this.deviceSelector.DeviceRemoved -= this.OnDevicesChanged;
                this.pollList?.Dispose();
                this.components?.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Binds seven read-only columns to DisplayInfo properties by name, with automatic column
        /// generation off so only these appear. The first five are visible, while Sort and
        /// ConfigItem stay hidden. Rows alternate between the window colour and Gainsboro. The
        /// header is added after the grid so it docks at the top before the grid fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.headerPanel = new Panel();
            this.titleLabel = new Label();
            this.dataGridView = new DataGridView();
            this.bindingSource = new BindingSource(this.components);
            this.column1 = new DataGridViewTextBoxColumn();
            this.column2 = new DataGridViewTextBoxColumn();
            this.column3 = new DataGridViewTextBoxColumn();
            this.column4 = new DataGridViewTextBoxColumn();
            this.column5 = new DataGridViewTextBoxColumn();
            this.column6 = new DataGridViewTextBoxColumn();
            this.column7 = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)this.dataGridView).BeginInit();
            ((ISupportInitialize)this.bindingSource).BeginInit();
            this.headerPanel.SuspendLayout();
            this.SuspendLayout();
            this.headerPanel.Controls.Add(this.titleLabel);
            this.headerPanel.Dock = DockStyle.Top;
            this.headerPanel.Height = 24;
            this.headerPanel.Name = "headerPanel";
            this.titleLabel.Dock = DockStyle.Fill;
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Text = "Serial numbers";
            this.titleLabel.TextAlign = ContentAlignment.MiddleLeft;

            DataGridViewTextBoxColumn[] columns = { this.column1, this.column2, this.column3, this.column4, this.column5, this.column6, this.column7 };
            string[] properties = { nameof(DisplayInfo.Interface), nameof(DisplayInfo.Device), nameof(DisplayInfo.Name), nameof(DisplayInfo.Value), nameof(DisplayInfo.ReadSatus), nameof(DisplayInfo.Sort), nameof(DisplayInfo.ConfigItem) };
            for (int i = 0; i < columns.Length; i++)
            {
                columns[i].DataPropertyName = properties[i];
                columns[i].HeaderText = properties[i];
                columns[i].Name = "column" + (i + 1);
                columns[i].ReadOnly = true;
                columns[i].SortMode = DataGridViewColumnSortMode.Automatic;
                columns[i].Visible = i < 5;
            }

            this.bindingSource.DataSource = this.displayInfo;
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AutoGenerateColumns = false;
            this.dataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView.Columns.AddRange(columns);
            this.dataGridView.DataSource = this.bindingSource;
            this.dataGridView.Dock = DockStyle.Fill;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.ReadOnly = true;
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.RowsDefaultCellStyle = this.defaultRowStyle;
            this.dataGridView.AlternatingRowsDefaultCellStyle = this.alternateRowStyle;
            this.Controls.Add(this.dataGridView);
            this.Controls.Add(this.headerPanel);
            this.Name = "Viewer";
            this.Size = new Size(500, 200);
            ((ISupportInitialize)this.dataGridView).EndInit();
            ((ISupportInitialize)this.bindingSource).EndInit();
            this.headerPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
