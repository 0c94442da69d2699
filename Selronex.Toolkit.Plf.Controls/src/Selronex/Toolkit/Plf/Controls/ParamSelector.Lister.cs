/*
 * Shows the parameters of identified devices in a grid, one row per parameter, with a
 * ParameterReference in each row's Tag. The control registers with the device selector, whose
 * rebuild and per-device calls clear, add and remove rows on the control's thread; Dispose
 * unregisters it. Hidden parameters are left out unless allowHidden is set, and excluded parameter
 * ids are left out in every case. GetSelection turns the selected rows back into references.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CommonServiceLocator;
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Plf.CommsCore;
using Selronex.Toolkit.Plf.DeviceIdentifier;
using Selronex.Toolkit.Plf.DeviceInfo;
using Selronex.Toolkit.Plf.MessageParser;

namespace Selronex.Toolkit.Plf.Controls
{
    /// <summary>
    /// Lists the parameters of the identified devices (from their descriptions), except the excluded
    /// ones and, unless allowed, the hidden ones; the selected rows are the selection.
    /// </summary>
    public partial class ParamSelector
    {
        private DataGridView dataGridView1;

        public ParamSelector()
        {
            this.loggingService = ServiceLocator.Current.GetInstance<ILoggingService>();
            this.commsCore = ServiceLocator.Current.GetInstance<ICommsCores>();
            this.deviceSelector = ServiceLocator.Current.GetInstance<IDeviceSelector>();
            this.SelectionLimit = int.MaxValue;
            this.InitializeComponent();
            this.deviceSelector.RegisterLister(this);
        }

        /// <summary>Gets the selected parameters.</summary>
        public ParameterReferences GetSelection()
        {
            var selection = new ParameterReferences();
            selection.AddRange(this.dataGridView1.SelectedRows.Cast<DataGridViewRow>()
                .OrderBy(r => r.Index)
                .Select(r => (ParameterReference)r.Tag));
            return selection;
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
                DeviceType type = Descriptions.Find(dev.Generation);
                // A device whose generation has no description, or no parameter details, adds no
                // rows and does not call parametersAddedHandler.
                if (type?.ParameterDetails == null)
                {
                    return;
                }

                foreach (ParameterDetail detail in type.ParameterDetails)
                {
                    if ((detail.Hidden && !this.allowHidden) || (this.excludedParameters != null && this.excludedParameters.Contains(detail.ParameterId)))
                    {
                        continue;
                    }

                    // Rows.Add returns the new row's index, which is used to attach the reference
                    // that GetSelection later reads.
                    int index = this.dataGridView1.Rows.Add(core.Name, dev.Name, detail.ParameterId, detail.Name, detail.Units);
                    this.dataGridView1.Rows[index].Tag = new ParameterReference(core, dev, detail.ParameterId);
                }

                // Called once per device, after all its rows are in.
                this.parametersAddedHandler?.Invoke(core, dev);
            });
        }

        public void RemoveItemsForDevice(AbstractCommsCore core, Device dev)
        {
            UiThread.Run(this, () =>
            {
                // A snapshot list, because removing rows while enumerating the live collection
                // would fail.
                foreach (DataGridViewRow row in this.dataGridView1.Rows.Cast<DataGridViewRow>().ToList())
                {
                    // Rows are matched by device alone, so the passed core plays no part in which
                    // rows go.
                    if (((ParameterReference)row.Tag).Device == dev)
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
                this.deviceSelector.UnregisterLister(this);
                this.components?.Dispose();
            }

            base.Dispose(disposing);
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
                RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
            };
            this.dataGridView1.Columns.Add("Core", "Core");
            this.dataGridView1.Columns.Add("Device", "Device");
            this.dataGridView1.Columns.Add("Parameter", "Parameter");
            this.dataGridView1.Columns.Add("Name", "Name");
            this.dataGridView1.Columns.Add("Units", "Units");
            this.dataGridView1.SelectionChanged += (s, e) => this.selectionChanged?.Invoke(this, EventArgs.Empty);
            this.Controls.Add(this.dataGridView1);
            this.Size = new System.Drawing.Size(480, 240);
        }
    }
}
