/*
 * Fills a grid with the configurations of each identified device, one row per configuration item
 * of the device's description that passes the hidden, read-only and required filters. The control
 * registers itself with the device selector as a lister; rows are cleared, added and removed per
 * device through its callbacks, and each row keeps a ConfigurationReference in Tag. Selecting a
 * row stores that reference and raises SelectionChanged.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CommonServiceLocator;
using Selronex.Toolkit.Common;
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Plf.CommsCore;
using Selronex.Toolkit.Plf.DeviceIdentifier;
using Selronex.Toolkit.Plf.DeviceInfo;
using Selronex.Toolkit.Plf.MessageParser;

namespace Selronex.Toolkit.Plf.Controls
{
    /// <summary>
    /// Lists the configurations of the identified devices (from their descriptions): hidden ones only
    /// with AllowHidden, read-only ones only with AllowReadOnly, and only the RequiredConfigs when set.
    /// </summary>
    public partial class ConfigSelector
    {
        private readonly IDeviceSelector deviceSelector;

        public ConfigSelector()
        {
            this.loggingService = ServiceLocator.Current.GetInstance<ILoggingService>();
            this.configProvider = ServiceLocator.Current.GetInstance<ISystemConfigProvider>();
            this.deviceSelector = ServiceLocator.Current.GetInstance<IDeviceSelector>();
            this.InitializeComponent();
            this.deviceSelector.RegisterLister(this);
        }

        /// <summary>Lists the configurations again, as the filters now say.</summary>
        public void LoadConfigGrid()
        {
            this.deviceSelector.RebuildLister(this);
        }

        public void BeforeRebuildList()
        {
            UiThread.Run(this, () => this.dataGridView1.Rows.Clear());
        }

        public void AfterRebuildList()
        {
        }

        public void AddItemsForDevice(AbstractCommsCore core, Device dev)
        {
            UiThread.Run(this, () =>
            {
                // A device whose generation has no description adds no rows.
                ConfigurationItems items = Descriptions.Find(dev.Generation)?.ConfigurationItems;
                for (int i = 0; items != null && i < items.Count; i++)
                {
                    ConfigurationItem item = items[i];
                    if ((item.Hidden && !this.allowHidden) || (item.ReadOnly && !this.allowReadOnly)
                        || (this.requiredConfigs != null && !this.requiredConfigs.Contains(item.ConfigurationType)))
                    {
                        continue;
                    }

                    // The parameter id is offset by the device's ParameterOffset: an item with id
                    // 12 on a device with offset 256 is listed and polled as 268.
                    var reference = new ConfigurationReference(core, dev.BaseParameterID, item.ParameterId + dev.ParameterOffset, item.ConfigurationType);
                    int index = this.dataGridView1.Rows.Add(core.Name, dev.Name, reference.ParameterIdWithOffset, item.ConfigurationType, item.Name);
                    this.dataGridView1.Rows[index].Tag = reference;
                }
            });
        }

        public void RemoveItemsForDevice(AbstractCommsCore core, Device dev)
        {
            UiThread.Run(this, () =>
            {
                // The rows are copied to a list first so removing them does not change the
                // collection being enumerated; rows match by core and base parameter id, so every
                // row of that device goes.
                foreach (DataGridViewRow row in this.dataGridView1.Rows.Cast<DataGridViewRow>().ToList())
                {
                    var reference = (ConfigurationReference)row.Tag;
                    if (reference.Core == core && reference.BaseParameterId == dev.BaseParameterID)
                    {
                        this.dataGridView1.Rows.Remove(row);
                    }
                }
            });
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Undoes the RegisterLister call made in the constructor.
                this.deviceSelector.UnregisterLister(this);
                this.components?.Dispose();
            }

            base.Dispose(disposing);
        }

        private void OnSelectionChanged(object sender, EventArgs e)
        {
            DataGridViewRow row = this.dataGridView1.SelectedRows.Cast<DataGridViewRow>().FirstOrDefault();
            // MultiSelect is off, so at most one row is selected; with none, the reference becomes
            // null and SelectionChanged is still raised.
            this.selectedConfig = row?.Tag as ConfigurationReference;
            this.SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dataGridView1 = new DataGridView
            {
                Dock = DockStyle.Fill,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                ReadOnly = true,
                MultiSelect = false,
                RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
            };
            this.dataGridView1.Columns.Add("Core", "Core");
            this.dataGridView1.Columns.Add("Device", "Device");
            this.dataGridView1.Columns.Add("Parameter", "Parameter");
            this.dataGridView1.Columns.Add("Config", "Config");
            this.dataGridView1.Columns.Add("Name", "Name");
            this.dataGridView1.SelectionChanged += this.OnSelectionChanged;
            this.Controls.Add(this.dataGridView1);
            this.Size = new System.Drawing.Size(480, 240);
        }
    }
}
