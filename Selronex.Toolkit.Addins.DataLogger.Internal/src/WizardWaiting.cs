/*
 * Scans the communication cores whose name matches the panel's CommsName, collects the parameter
 * ids that carry the datalogger status configuration, and builds a list of DataloggerDevice
 * entries. It then asks a BlockSizeOperator to set a block count of 100 on those devices. When the
 * operator raises Completed, the lists are rebuilt on the UI thread, the grid is bound and the
 * Cancel and Next buttons are enabled. On Next, the checked rows decide whether to proceed and the
 * highlighted rows choose the next page. The device list, required configs and parameter list are
 * then handed to the InternalLogPanel. Back restores the scanning layout and resets the panel.
 */
namespace Selronex.Toolkit.Addins.DataLogger.Internal
{
    using Selronex.Toolkit.Logging;
    using Selronex.Toolkit.Plf.CommsCore;
    using Selronex.Toolkit.Plf.DeviceIdentifier;
    using Selronex.Toolkit.Plf.DeviceInfo;
    using Selronex.Toolkit.Wizard.Ui;
    using ICSharpCode.Core;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows.Forms;

    /// <summary>
    /// Wizard page that scans for data logger devices.
    /// </summary>
    public class WizardWaiting : InternalWizardPage
    {
        /// <summary>
        /// Internal Log panel.
        /// </summary>
        private readonly InternalLogPanel internalLogPanel;

        /// <summary>
        /// Required configuration types.
        /// </summary>
        private readonly List<int> requiredConfigs = new List<int>();

        /// <summary>
        /// Gets or sets a list of parameters to interogate for the different devices.
        /// </summary>
        private readonly List<int> parameterList = new List<int>();

        /// <summary>
        /// Gets or sets the Dataloggers available.
        /// </summary>
        private readonly List<DataloggerDevice> dldList = new List<DataloggerDevice>();

        /// <summary>
        /// Set the size of the blocks
        /// </summary>
        private const ushort BlockCount = 100;

        /// <summary>
        /// Config id for Datalog Status config.
        /// </summary>
        private const int DataloggerStatusConfigID = 17;

        /// <summary>
        /// PollList for configs.
        /// </summary>
        private PollList pollListConfigs;

        /// <summary>
        /// Logging Service
        /// </summary>
        private readonly ILoggingService loggingService;

        /// <summary>
        /// Captured in the constructor, on the thread that builds the controls, so work queued with
        /// it later runs on that thread. DisplayDevices relies on this to touch the grid.
        /// </summary>
        private TaskScheduler uiScheduler;

        /// <summary>
        /// Comms Name.
        /// </summary>
        private string commsName = string.Empty;

        /// <summary>
        /// Container for the timer and the binding source; Dispose releases it only when disposing
        /// is true.
        /// </summary>
        private IContainer components;

        private System.Windows.Forms.Timer timer_WaitForConfigData;

        /// <summary>
        /// Animated indicator shown while scanning. DisplayDevices hides it and WizardBack shows it
        /// again.
        /// </summary>
        public WaitingControl waitingControl1;

        public Label labelScanTypes;

        public Button buttonSelectAll;

        public Button buttonUnSelectAll;

        /// <summary>
        /// Column 0 is the Selected check box. ChangeSelection, CheckSelected and the mouse click
        /// handler all reach it by index 0, so it must stay first in the column range.
        /// </summary>
        public DataGridView dataGridViewLogsAvailable;

        public Label labelDeviceTypes;

        /// <summary>
        /// Typed to DataloggerDevice for design-time column binding. DisplayDevices later replaces
        /// the grid's DataSource with dldList directly.
        /// </summary>
        private BindingSource dataloggerDeviceBindingSource;

        private DataGridViewCheckBoxColumn Selected;

        private DataGridViewTextBoxColumn deviceTypeDataGridViewTextBoxColumn;

        private DataGridViewTextBoxColumn iDWithOffsetDataGridViewTextBoxColumn;

        private DataGridViewTextBoxColumn moduleNameDataGridViewTextBoxColumn;

        private DataGridViewCheckBoxColumn statusDataGridViewCheckBoxColumn;

        private DataGridViewTextBoxColumn blockCountDataGridViewTextBoxColumn;

        private DataGridViewTextBoxColumn eventsStoredDataGridViewTextBoxColumn;

        /// <summary>
        /// CellFormatting compares against this column's Index so that only Log Count cells are
        /// reformatted.
        /// </summary>
        private DataGridViewTextBoxColumn dataItemsCountDataGridViewTextBoxColumn;

        private DataGridViewTextBoxColumn deviceTypeIDDataGridViewTextBoxColumn;

        /// <summary>
        /// Initializes a new instance of the <see cref="WizardWaiting"/> class.
        /// </summary>
        public WizardWaiting(InternalLogPanel internalLogPanel, ILoggingService loggingService)
        {
            // Only loggingService is checked here; internalLogPanel is stored as given and first
            // dereferenced when the page becomes active.
            if (loggingService == null)
            {
                throw new ArgumentNullException("loggingService");
            }

            this.internalLogPanel = internalLogPanel;
            this.loggingService = loggingService;

            // Runs before the Banner and grid settings below so those controls exist. It sets the
            // subtitle to empty, which the next line overrides.
            this.InitializeComponent();

            this.Banner.Subtitle = "Please wait...";
            this.Dock = DockStyle.Fill;

            this.uiScheduler = TaskScheduler.FromCurrentSynchronizationContext();
            // Full-row selection means a click highlights the whole row, and IsK70Selected reads
            // those highlighted rows.
            this.dataGridViewLogsAvailable.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        /// <summary>
        /// Enable Wizard buttons.
        /// </summary>
        private void EnableWizardButtons()
        {
            // Called only at the end of DisplayDevices, once the grid is filled.
            this.SetWizardButtons(WizardButtons.Cancel | WizardButtons.Next);
        }

        /// <summary>
        /// Set up page ready to scan.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">Cancel event object.</param>
        private void WizardMiddlePageWaiting_SetActive(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Read on every activation, so a rescan after Back matches cores against the panel's
            // current name.
            this.commsName = this.internalLogPanel.CommsName;
            // All buttons are disabled until scanning ends. DisplayDevices, or the early stop in
            // Init_Data, turns Cancel and Next back on.
            this.SetWizardButtons(WizardButtons.None);

            this.Init_Data();
        }

        /// <summary>
        /// Next page action.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">Wizard page event object.</param>
        private void WizardMiddlePageWaiting_WizardNext(object sender, WizardPageEventArgs e)
        {
            // Selection comes from the check boxes in column 0, not from the grid's highlighted
            // rows.
            var anySelected = this.CheckSelected();
            if (!anySelected)
            {
                MessageBox.Show("You must select Device to gather data from");
                (e as CancelEventArgs).Cancel = true;
                return;
            }

            // This reads highlighted rows, whereas CheckSelected reads check boxes. Select All and
            // UnSelect All change only the check boxes.
            var isK70Selected = IsK70Selected();
            
            e.NewPage = isK70Selected ? "WizardK70Gather" : "WizardGatherData";

            // reference back to the results pane
            this.internalLogPanel.DataLoggerDeviceList = this.dldList;
            // The panel receives the same list objects, not copies, so a later Init_Data that
            // clears them also empties what the panel holds.
            this.internalLogPanel.RequiredConfigs = this.requiredConfigs;
            this.internalLogPanel.ParameterList = this.parameterList;
        }

        /// <summary>
        /// Previous page action.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">Wizard page event object.</param>
        private void WizardMiddlePageWaiting_WizardBack(object sender, WizardPageEventArgs e)
        {
            // Puts back the layout used while scanning, so the next activation starts with the
            // indicator shown and the grid hidden. The subtitle set here is the post-scan text,
            // and SetActive does not change it.
            this.waitingControl1.Visible = true;
            this.labelScanTypes.Visible = true;
            this.buttonSelectAll.Visible = false;
            this.buttonUnSelectAll.Visible = false;
            this.labelDeviceTypes.Visible = false;
            this.dataGridViewLogsAvailable.Visible = false;
            this.Banner.Subtitle = "Please select the equipment you wish to gather data from.";
            this.internalLogPanel.Reset();
        }

        private void dataGridViewLogsAvailable_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Handling DataError stops the grid from showing its own error dialog; the exception
            // is logged with a prompt to the user instead.
            this.loggingService.LogError(e.Exception, DisplayOption.PromptUser);
        }
        
        /// <summary>
        /// Load text for controls.
        /// </summary>
        private void LoadStrings()
        {
            // Called from Init_Data only after a complete device pass, so an early stop there
            // leaves the designer texts in place.
            this.buttonSelectAll.Text = ResourceService.GetString("InternalLog.WizardPage1.buttonSelectAll");
            this.buttonUnSelectAll.Text = ResourceService.GetString("InternalLog.WizardPage1.buttonUnSelectAll");
            this.labelDeviceTypes.Text = ResourceService.GetString("InternalLog.WizardPage1.labelDeviceTypes");
            this.labelScanTypes.Text = ResourceService.GetString("InternalLog.WizardPage1.labelScanTypes");
            this.waitingControl1.Text = ResourceService.GetString("InternalLog.WizardPage1.waitingControl1");
        }

        /// <summary>
        /// Initialise data lists.
        /// </summary>
        private void Init_Data()
        {
            // The status config is the only required config. SupportsRequiredConfig keeps only
            // parameters that carry it.
            this.requiredConfigs.Clear();
            this.requiredConfigs.Add(DataloggerStatusConfigID);
            // All three lists are emptied on every activation, so a rescan starts from nothing.
            this.dldList.Clear();
            this.parameterList.Clear();

            // Parameters are listed for every matching core before any devices are built, and only
            // cores whose name equals the panel's CommsName are used. parameterList is cleared
            // first, so it holds only the ids from this scan.
            for (var i = 0; i < CommsCores.Count; i++)
            {
                var commsCore = CommsCores.GetItemByIndex(i);
                if (commsCore != null)
                {
                    if (commsCore.Name == this.commsName)
                    {
                        this.ListParamsForCore(commsCore);
                    }
                }
            }

            // A second pass over the same matching cores builds the DataloggerDevice entries in
            // dldList.
            for (var i = 0; i < CommsCores.Count; i++)
            {
                var commsCore = CommsCores.GetItemByIndex(i);
                if (commsCore != null)
                {
                    if (commsCore.Name == this.commsName)
                    {
                        // False means a device without variants gave invalid data. Scanning stops,
                        // block sizes are not set and Cancel and Next are enabled. The waiting indicator
                        // stays visible and the grid stays hidden.
                        if (this.AddDldsForCore(commsCore) == false)
                        {
                            this.SetWizardButtons(WizardButtons.Cancel | WizardButtons.Next);
                            return;
                        }
                    }
                }
            }

            this.pollListConfigs = new PollList() { GetOnceOnly = true };
            this.LoadStrings();

            // Starts the block size change. The page stays in its waiting state until
            // blockSizeOperator_Completed queues DisplayDevices.
            this.SetupData();
        }

        /// <summary>
        /// List parameters.
        /// </summary>
        private void ListParamsForCore(AbstractCommsCore acc)
        {
            // Each missing link in the core, identifier and device chain returns quietly and
            // leaves parameterList unchanged.
            if (acc == null)
            {
                return;
            }

            if (acc.DeviceIdentifier == null)
            {
                return;
            }

            if (acc.DeviceIdentifier.Devices == null)
            {
                return;
            }

            // An exception from any device ends the loop for the rest of this core's devices. Ids
            // already added stay in parameterList.
            try
            {
                // Devices
                foreach (Device dev in acc.DeviceIdentifier.Devices)
                {
                    this.ListParamsForDevice(dev);
                }
            }
            catch (Exception e)
            {
                this.loggingService.LogError(e);
            }
        }

        /// <summary>
        /// Add data logger devices for a comms core.
        /// </summary>
        private bool AddDldsForCore(AbstractCommsCore acc)
        {
            // A missing core, identifier or device list counts as success, so the caller keeps
            // scanning the remaining cores.
            if (acc == null)
            {
                return true;
            }

            if (acc.DeviceIdentifier == null)
            {
                return true;
            }

            if (acc.DeviceIdentifier.Devices == null)
            {
                return true;
            }

            try
            {
                // Devices
                foreach (Device dev in acc.DeviceIdentifier.Devices)
                {
                    // Devices of the XHead2 generation are passed over entirely.
                    if (dev.Generation != (uint)CommonDeviceTypes.XHead2)
                    {
                        // Three paths follow. A variant device with variant-specific configs takes
                        // each config's ParameterId. A variant device with none falls back to the
                        // type's full config list. A device without variants passes -1.
                        if (RepositoryData.DeviceTypes[dev.Generation].HasVariants)
                        {
                            // Each status config for the identified variant yields its own
                            // DataloggerDevice, so one device can produce several grid entries.
                            var configItems = RepositoryData.DeviceTypes[dev.Generation].GetConfigurationsForVariant(dev.IdentifiedVariant.ToDictionary());
                            if (configItems.Count > 0)
                            {
                                foreach (var configItem in configItems)
                                {
                                    if (configItem.ConfigurationType == DataloggerStatusConfigID)
                                    {
                                        var dataLoggerDevice = new DataloggerDevice(dev, this.loggingService, configItem.ParameterId);
                                        // Invalid data on this path closes the entry and moves to
                                        // the next config. Only the no-variant path ends the scan
                                        // early.
                                        if (dataLoggerDevice.ValidData == false)
                                        {
                                            dataLoggerDevice.Close();
                                            continue;
                                        }

                                        dataLoggerDevice.CurrentCommsCore = acc;
                                        // A fresh Guid is given to each entry. Duplicates are
                                        // judged by IDWithOffset, not by this id.
                                        dataLoggerDevice.UniqueID = Guid.NewGuid();
                                        // When an entry with the same IDWithOffset is already
                                        // listed, the new one is not added.
                                        if (this.CheckIfDeviceExistsAlready(dataLoggerDevice) == false)
                                        {
                                            this.dldList.Add(dataLoggerDevice);
                                        }
                                    }
                                }

                                // Skips to the next device, so the fallback loop below runs only
                                // when the variant returned no configs.
                                continue;
                            }

                            // Fallback for variant devices: every status config on the device type
                            // yields an entry built with that item's ParameterId.
                            for (int counter = 0; counter < RepositoryData.DeviceTypes[dev.Generation].ConfigurationItems.Count; counter++)
                            {
                                if (RepositoryData.DeviceTypes[dev.Generation].ConfigurationItems[counter].ConfigurationType == DataloggerStatusConfigID)
                                {
                                    int paramOffset = RepositoryData.DeviceTypes[dev.Generation].ConfigurationItems[counter].ParameterId;
                                    var dataLoggerDevice = new DataloggerDevice(dev, this.loggingService, paramOffset);
                                    if (dataLoggerDevice.ValidData == false)
                                    {
                                        dataLoggerDevice.Close();
                                        continue;
                                    }

                                    dataLoggerDevice.CurrentCommsCore = acc;
                                    dataLoggerDevice.UniqueID = Guid.NewGuid();
                                    if (this.CheckIfDeviceExistsAlready(dataLoggerDevice) == false)
                                    {
                                        this.dldList.Add(dataLoggerDevice);
                                    }
                                }
                            }

                            // Keeps variant devices out of the no-variant loop below.
                            continue;
                        }

                        // Product config list.
                        for (var counter = 0; counter < RepositoryData.DeviceTypes[dev.Generation].ConfigurationItems.Count; counter++)
                        {
                            if (RepositoryData.DeviceTypes[dev.Generation].ConfigurationItems[counter].ConfigurationType == DataloggerStatusConfigID)
                            {
                                // A device without variants is built with -1 as its parameter id.
                                var dataLoggerDevice = new DataloggerDevice(dev, this.loggingService, -1);
                                if (dataLoggerDevice.ValidData == false)
                                {
                                    dataLoggerDevice.Close();
                                    // Returning false ends this core's scan. Entries already added
                                    // stay in dldList, and Init_Data then skips block sizing and
                                    // only re-enables the buttons.
                                    return false;
                                }

                                dataLoggerDevice.CurrentCommsCore = acc;
                                dataLoggerDevice.UniqueID = Guid.NewGuid();
                                if (this.CheckIfDeviceExistsAlready(dataLoggerDevice) == false)
                                {
                                    this.dldList.Add(dataLoggerDevice);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // An exception ends this core's scan but still returns true, so the caller
                // continues and block sizing still runs.
                this.loggingService.LogError(e);
            }

            return true;
        }

        /// <summary>
        /// Check if device exists already.
        /// </summary>
        /// <param name="dataLoggerDevice">Data logger device.</param>
        /// <returns>True if it exists.</returns>
        private bool CheckIfDeviceExistsAlready(DataloggerDevice dataLoggerDevice)
        {
            // This is a linear search that stops at the first IDWithOffset match. An empty dldList
            // gives false.
            bool exists = false;

            foreach (var dldDevice in this.dldList)
            {
                if (dldDevice.IDWithOffset == dataLoggerDevice.IDWithOffset)
                {
                    exists = true;
                    break;
                }
            }

            return exists;
        }

        /// <summary>
        /// Do we support this required parameter?
        /// </summary>
        private bool SupportsRequiredConfig(int parameterIdNoOffset, ConfigurationItems configs)
        {
            // Any missing or empty input counts as supported, so a device type with no
            // configuration items lists all of its parameters.
            if (this.requiredConfigs == null)
            {
                return true;
            }

            if (this.requiredConfigs.Count == 0)
            {
                return true;
            }

            if (configs == null)
            {
                return true;
            }

            if (configs.Count == 0)
            {
                return true;
            }

            // Passes as soon as the parameter has any one required config. For example, if
            // requiredConfigs holds DataloggerStatusConfigID and configs contain that type for
            // parameter 5, parameter 5 passes.
            foreach (var config in this.requiredConfigs)
            {
                if (configs.ContainsConfiguration(parameterIdNoOffset, config))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// List parameters to check for a device.
        /// </summary>
        private void ListParamsForDevice(Device dev)
        {
            // Only devices whose status is Identified or Unidentifiable are listed. A null device
            // or any other status adds nothing.
            if ((dev == null) || ((dev.Status != DeviceStatus.Unidentifiable) && (dev.Status != DeviceStatus.Identified)))
            {
                return;
            }

            // Any exception from this lookup or from the steps below propagates to the catch in
            // ListParamsForCore.
            DeviceType deviceType = RepositoryData.DeviceTypes[dev.Generation];
            VariantIdentifiers devIdentifiedVariant = dev.IdentifiedVariant;

            ParameterDetails parameterDetails = null;
            // Variant parameters are used only when the type has variants, the device has an
            // identified variant, and the lookup returns at least one parameter. Otherwise the
            // type's full list is used.
            if (deviceType.HasVariants && (devIdentifiedVariant != null))
            {
                parameterDetails = deviceType.GetParametersForVariant(devIdentifiedVariant.ToDictionary());
            }

            if ((parameterDetails == null) || (parameterDetails.Count == 0))
            {
                parameterDetails = deviceType.ParameterDetails;
            }

            // Product config list.
            foreach (ParameterDetail param in parameterDetails)
            {
                if (this.SupportsRequiredConfig(param.ParameterId, deviceType.ConfigurationItems))
                {
                    // The filter uses the raw id, but the stored id has the device's
                    // ParameterOffset added. For example, id 12 on a device with offset 1000 is
                    // stored as 1012.
                    this.parameterList.Add(param.ParameterId + dev.ParameterOffset);
                }
            }
        }

        /// <summary>
        /// Setup data.
        /// </summary>
        private void SetupData()
        {
            this.SetBlockSizes();
        }

        /// <summary>
        /// Set the block sizes.
        /// </summary>
        private void SetBlockSizes()
        {
            // A new operator is created for each scan, and Completed is subscribed before
            // AdjustSize so that a Completed raised during that call is still handled.
            var blockSizeOperator = new BlockSizeOperator(this.loggingService);
            blockSizeOperator.Completed += this.blockSizeOperator_Completed;
            this.loggingService.InfoFormatted("Requesting blocksize change to {0}", BlockCount);
            // Every entry in dldList is sent with BlockCount, a ushort of 100.
            blockSizeOperator.AdjustSize(this.dldList, BlockCount);
        }

        /// <summary>
        /// Block size operator has completed.
        /// </summary>
        private void blockSizeOperator_Completed(object sender, EventArgs e)
        {
            // Blocks for one second on whatever thread raises Completed before DisplayDevices is
            // queued.
            System.Threading.Thread.Sleep(1000);
            this.loggingService.InfoFormatted("blockSizeOperator_Completed - Completed");
            // Queued on uiScheduler so that DisplayDevices updates the controls on the UI thread.
            // CancellationToken.None means the task cannot be cancelled.
            Task.Factory.StartNew(this.DisplayDevices, CancellationToken.None, TaskCreationOptions.None, this.uiScheduler);
        }

        /// <summary>
        /// Displays the devices found.
        /// </summary>
        private void DisplayDevices()
        {
            // Every entry built by Init_Data is closed and both lists are emptied, then both
            // passes run again. The grid therefore shows new DataloggerDevice objects, not the
            // ones sent to the block size operator.
            foreach (var dld in this.dldList)
            {
                dld.Close();
            }

            this.dldList.Clear();
            this.parameterList.Clear();

            // recheck the device list incase we recieved any extra events in
            for (var i = 0; i < CommsCores.Count; i++)
            {
                var commsCore = CommsCores.GetItemByIndex(i);
                if (commsCore != null)
                {
                    if (commsCore.Name == this.commsName)
                    {
                        this.ListParamsForCore(commsCore);
                    }
                }
            }

            for (var i = 0; i < CommsCores.Count; i++)
            {
                var commsCore = CommsCores.GetItemByIndex(i);
                if (commsCore != null)
                {
                    if (commsCore.Name == this.commsName)
                    {
                        // The result is ignored here, so invalid data from a no-variant device
                        // stops only that core's pass and the grid is still shown.
                        this.AddDldsForCore(commsCore);
                    }
                }
            }

            // A plain List raises no change notifications, so the grid reflects later additions or
            // removals only if it is rebound.
            this.dataGridViewLogsAvailable.DataSource = this.dldList;

            // If there is only one connected device, automatically select it.
            if (this.dldList.Count == 1)
            {
                // Sets the single row's check box in column 0, which is enough for CheckSelected
                // to pass when Next is pressed.
                ChangeSelection(true);
            }

            this.dataGridViewLogsAvailable.Refresh();
            this.waitingControl1.Visible = false;
            this.labelScanTypes.Visible = false;
            this.buttonSelectAll.Visible = true;
            this.buttonUnSelectAll.Visible = true;
            this.labelDeviceTypes.Visible = true;
            this.dataGridViewLogsAvailable.Visible = true;
            this.Banner.Subtitle = "Please select the equipment you wish to gather data from.";
            this.EnableWizardButtons();

            // Listening stops once the grid is shown. The entries are not closed here; they stay
            // in dldList for the panel.
            foreach (var dld in this.dldList)
            {
                dld.StopListening();
            }
        }

        private void buttonSelectAll_Click(object sender, EventArgs e)
        {
            this.ChangeSelection(true);
        }

        private void buttonUnSelectAll_Click(object sender, EventArgs e)
        {
            this.ChangeSelection(false);
        }

        /// <summary>
        /// Writes column 0 of every row; with no rows, nothing happens.
        /// </summary>
        private void ChangeSelection(bool selected)
        {
            for (int row = 0; row < this.dataGridViewLogsAvailable.Rows.Count; row++)
            {
                this.dataGridViewLogsAvailable.Rows[row].Cells[0].Value = selected;
            }
        }

        /// <summary>
        /// Check to see if a device is selected.
        /// </summary>
        /// <returns>True if a device is selected.</returns>
        private bool CheckSelected()
        {
            bool anySelected = false;
            
            // loop through all rows
            for (int row = 0; row < this.dataGridViewLogsAvailable.Rows.Count; row++)
            {
                // Convert.ToBoolean turns a null cell value into false, so rows never checked
                // count as unselected.
                if (Convert.ToBoolean(this.dataGridViewLogsAvailable.Rows[row].Cells[0].Value))
                {
                    anySelected = true;
                    break;
                }
            }

            return anySelected;
        }

        /// <summary>
        /// Rows whose bound item is not a DataloggerDevice, or whose core or Plf interface is null,
        /// do not count. One matching row is enough.
        /// </summary>
        private bool IsK70Selected()
        {
            // Loop through selected rows, and determine if the Plf Version >= 5. This will indicate that it is a K70 device.
            return this.dataGridViewLogsAvailable.SelectedRows
                .Cast<DataGridViewRow>()
                .Select(row => row.DataBoundItem)
                .OfType<DataloggerDevice>()
                .Any(item => item.CurrentCommsCore != null && item.CurrentCommsCore.PlfInterface != null && item.CurrentCommsCore.PlfInterface.Version >= 5.0);
        }

        /// <summary>
        /// Toggles the check box for a click on any cell of a data row, not only column 0, and
        /// highlights that row. With EditMode set to EditProgrammatically, a click does not change
        /// the check box by itself.
        /// </summary>
        private void dataGridViewLogsAvailable_MouseClick(object sender, MouseEventArgs e)
        {
            if (e == null)
            {
                return;
            }

            bool selected = false;

            DataGridView.HitTestInfo hit = this.dataGridViewLogsAvailable.HitTest(e.X, e.Y);

            if (hit == DataGridView.HitTestInfo.Nowhere)
            {
                return;
            }

            // Row index out of bounds
            if (hit.RowIndex < 0 || hit.RowIndex >= this.dataGridViewLogsAvailable.RowCount)
            {
                return;
            }

            // Column index out of bounds
            if (hit.ColumnIndex < 0 || hit.ColumnIndex >= this.dataGridViewLogsAvailable.ColumnCount)
            {
                return;
            }

            try
            {
                // Get selected row
                DataGridViewRow selectedRow = this.dataGridViewLogsAvailable.Rows[hit.RowIndex];

                // Get checkbox cell
                DataGridViewCheckBoxCell checkBoxCell = selectedRow.Cells[0] as DataGridViewCheckBoxCell;

                // Select row
                selectedRow.Selected = true;

                // Update value
                if (checkBoxCell != null && checkBoxCell.Value != null)
                {
                    // A null value counts as false, so the first click on a fresh row checks it.
                    selected = (bool)checkBoxCell.Value;
                }

                if (checkBoxCell != null)
                {
                    checkBoxCell.Value = !selected;
                }
            }
            catch (Exception exception)
            {
                // An invalid cast or a grid failure is logged, and the check box keeps its
                // previous value.
                this.loggingService.LogError(exception);
            }
        }

        private void WizardMiddlePageWaiting_WizardCancelled(object sender, CancelEventArgs e)
        {
        }

        private void dataGridViewLogsAvailable_SelectionChanged(object sender, EventArgs e)
        {
        }

        private void dataGridViewLogsAvailable_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Cells in every other column keep the grid's default formatting.
            if (e.ColumnIndex != this.dataItemsCountDataGridViewTextBoxColumn.Index)
            {
                return;
            }

            var deviceItem = this.dataGridViewLogsAvailable.Rows[e.RowIndex]?.DataBoundItem as DataloggerDevice;
            // Only devices whose core's Plf interface version is at least 5.0 are reformatted. Any
            // null link makes the comparison false.
            if (deviceItem?.CurrentCommsCore?.PlfInterface?.Version >= 5.0)
            {
                try
                {
                    int originalValue;
                    if (int.TryParse(e.Value.ToString(), out originalValue))
                    {
                        var maxValue = 65500;
                        
                        // For example, 120 shows as "120", 65500 shows as "65500+" and 70000 shows
                        // as "70000+".
                        e.Value = originalValue < maxValue ? $"{originalValue}" : $"{originalValue}+";
                    }
                    else
                    {
                        // A value that does not parse as an int is shown as "N/A".
                        e.Value = "N/A";
                    }
                    
                    // Tells the grid to display e.Value as given, without applying its own
                    // formatting.
                    e.FormattingApplied = true;
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the timer and the binding source. Child controls are released by
            // the base Control disposal.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls in their scanning state: indicator and scan label visible, with the
        /// grid, select buttons and device label hidden. It also wires the four wizard events and
        /// fixes the column order, with the Selected check box at index 0.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            this.timer_WaitForConfigData = new System.Windows.Forms.Timer(this.components);
            this.labelScanTypes = new Label();
            this.buttonSelectAll = new Button();
            this.buttonUnSelectAll = new Button();
            this.dataGridViewLogsAvailable = new DataGridView();
            this.Selected = new DataGridViewCheckBoxColumn();
            this.deviceTypeDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.iDWithOffsetDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.moduleNameDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.statusDataGridViewCheckBoxColumn = new DataGridViewCheckBoxColumn();
            this.blockCountDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.dataItemsCountDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.deviceTypeIDDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.dataloggerDeviceBindingSource = new BindingSource(this.components);
            this.eventsStoredDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.labelDeviceTypes = new Label();
            this.waitingControl1 = new WaitingControl();
            ((ISupportInitialize)this.dataGridViewLogsAvailable).BeginInit();
            ((ISupportInitialize)this.dataloggerDeviceBindingSource).BeginInit();
            this.SuspendLayout();

            // Banner
            this.Banner.Size = new Size(652, 81);
            this.Banner.Subtitle = "";
            this.Banner.Title = "Gathering Information On Connected Equipment";

            // labelScanTypes
            this.labelScanTypes.AutoEllipsis = true;
            this.labelScanTypes.AutoSize = true;
            this.labelScanTypes.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.labelScanTypes.Location = new Point(8, 93);
            this.labelScanTypes.Margin = new Padding(2, 0, 2, 0);
            this.labelScanTypes.Name = "labelScanTypes";
            this.labelScanTypes.Size = new Size(187, 13);
            this.labelScanTypes.TabIndex = 83;
            this.labelScanTypes.Text = "Scanning currently connected system.";

            // buttonSelectAll
            this.buttonSelectAll.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.buttonSelectAll.AutoEllipsis = true;
            this.buttonSelectAll.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.buttonSelectAll.Location = new Point(11, 246);
            this.buttonSelectAll.Margin = new Padding(2);
            this.buttonSelectAll.Name = "buttonSelectAll";
            this.buttonSelectAll.Size = new Size(75, 23);
            this.buttonSelectAll.TabIndex = 80;
            this.buttonSelectAll.Text = "Select All";
            this.buttonSelectAll.UseVisualStyleBackColor = true;
            this.buttonSelectAll.Visible = false;
            this.buttonSelectAll.Click += new EventHandler(this.buttonSelectAll_Click);

            // buttonUnSelectAll
            this.buttonUnSelectAll.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.buttonUnSelectAll.AutoEllipsis = true;
            this.buttonUnSelectAll.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.buttonUnSelectAll.Location = new Point(11, 273);
            this.buttonUnSelectAll.Margin = new Padding(2);
            this.buttonUnSelectAll.Name = "buttonUnSelectAll";
            this.buttonUnSelectAll.RightToLeft = RightToLeft.Yes;
            this.buttonUnSelectAll.Size = new Size(75, 23);
            this.buttonUnSelectAll.TabIndex = 79;
            this.buttonUnSelectAll.Text = "UnSelect All";
            this.buttonUnSelectAll.UseVisualStyleBackColor = true;
            this.buttonUnSelectAll.Visible = false;
            this.buttonUnSelectAll.Click += new EventHandler(this.buttonUnSelectAll_Click);

            // dataGridViewLogsAvailable
            this.dataGridViewLogsAvailable.AllowUserToAddRows = false;
            this.dataGridViewLogsAvailable.AllowUserToDeleteRows = false;
            this.dataGridViewLogsAvailable.AllowUserToResizeColumns = false;
            this.dataGridViewLogsAvailable.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = Color.Gainsboro;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.GradientActiveCaption;
            this.dataGridViewLogsAvailable.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewLogsAvailable.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridViewLogsAvailable.AutoGenerateColumns = false;
            this.dataGridViewLogsAvailable.BackgroundColor = Color.White;
            this.dataGridViewLogsAvailable.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewLogsAvailable.Columns.AddRange(new DataGridViewColumn[]
            {
                this.Selected,
                this.deviceTypeDataGridViewTextBoxColumn,
                this.iDWithOffsetDataGridViewTextBoxColumn,
                this.moduleNameDataGridViewTextBoxColumn,
                this.statusDataGridViewCheckBoxColumn,
                this.blockCountDataGridViewTextBoxColumn,
                this.dataItemsCountDataGridViewTextBoxColumn,
                this.deviceTypeIDDataGridViewTextBoxColumn
            });
            this.dataGridViewLogsAvailable.DataSource = this.dataloggerDeviceBindingSource;
            this.dataGridViewLogsAvailable.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.dataGridViewLogsAvailable.Location = new Point(90, 119);
            this.dataGridViewLogsAvailable.Margin = new Padding(2);
            this.dataGridViewLogsAvailable.Name = "dataGridViewLogsAvailable";
            this.dataGridViewLogsAvailable.RowHeadersVisible = false;
            this.dataGridViewLogsAvailable.RowTemplate.Height = 24;
            this.dataGridViewLogsAvailable.Size = new Size(549, 178);
            this.dataGridViewLogsAvailable.TabIndex = 82;
            this.dataGridViewLogsAvailable.Visible = false;
            this.dataGridViewLogsAvailable.CellFormatting += new DataGridViewCellFormattingEventHandler(this.dataGridViewLogsAvailable_CellFormatting);
            this.dataGridViewLogsAvailable.DataError += new DataGridViewDataErrorEventHandler(this.dataGridViewLogsAvailable_DataError);
            this.dataGridViewLogsAvailable.SelectionChanged += new EventHandler(this.dataGridViewLogsAvailable_SelectionChanged);
            this.dataGridViewLogsAvailable.MouseClick += new MouseEventHandler(this.dataGridViewLogsAvailable_MouseClick);

            // Selected
            this.Selected.DataPropertyName = "Selected";
            this.Selected.HeaderText = "Selected";
            this.Selected.Name = "Selected";

            // deviceTypeDataGridViewTextBoxColumn
            this.deviceTypeDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.deviceTypeDataGridViewTextBoxColumn.DataPropertyName = "DeviceType";
            this.deviceTypeDataGridViewTextBoxColumn.HeaderText = "Device";
            this.deviceTypeDataGridViewTextBoxColumn.Name = "deviceTypeDataGridViewTextBoxColumn";

            // iDWithOffsetDataGridViewTextBoxColumn
            this.iDWithOffsetDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.iDWithOffsetDataGridViewTextBoxColumn.DataPropertyName = "IDWithOffset";
            this.iDWithOffsetDataGridViewTextBoxColumn.HeaderText = "ID With Offset";
            this.iDWithOffsetDataGridViewTextBoxColumn.Name = "iDWithOffsetDataGridViewTextBoxColumn";

            // moduleNameDataGridViewTextBoxColumn
            this.moduleNameDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.moduleNameDataGridViewTextBoxColumn.DataPropertyName = "ModuleName";
            this.moduleNameDataGridViewTextBoxColumn.HeaderText = "Module Name";
            this.moduleNameDataGridViewTextBoxColumn.Name = "moduleNameDataGridViewTextBoxColumn";

            // statusDataGridViewCheckBoxColumn
            this.statusDataGridViewCheckBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.statusDataGridViewCheckBoxColumn.DataPropertyName = "Status";
            this.statusDataGridViewCheckBoxColumn.HeaderText = "Status";
            this.statusDataGridViewCheckBoxColumn.Name = "statusDataGridViewCheckBoxColumn";
            this.statusDataGridViewCheckBoxColumn.Visible = false;

            // blockCountDataGridViewTextBoxColumn
            this.blockCountDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.blockCountDataGridViewTextBoxColumn.DataPropertyName = "BlockCount";
            this.blockCountDataGridViewTextBoxColumn.HeaderText = "Block Count";
            this.blockCountDataGridViewTextBoxColumn.Name = "blockCountDataGridViewTextBoxColumn";

            // dataItemsCountDataGridViewTextBoxColumn
            this.dataItemsCountDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dataItemsCountDataGridViewTextBoxColumn.DataPropertyName = "ItemsRetrievable";
            this.dataItemsCountDataGridViewTextBoxColumn.HeaderText = "Log Count";
            this.dataItemsCountDataGridViewTextBoxColumn.Name = "dataItemsCountDataGridViewTextBoxColumn";
            this.dataItemsCountDataGridViewTextBoxColumn.ReadOnly = true;

            // deviceTypeIDDataGridViewTextBoxColumn
            this.deviceTypeIDDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.deviceTypeIDDataGridViewTextBoxColumn.DataPropertyName = "DeviceTypeID";
            this.deviceTypeIDDataGridViewTextBoxColumn.HeaderText = "Device Type ID";
            this.deviceTypeIDDataGridViewTextBoxColumn.Name = "deviceTypeIDDataGridViewTextBoxColumn";

            // dataloggerDeviceBindingSource
            this.dataloggerDeviceBindingSource.DataSource = typeof(DataloggerDevice);

            // eventsStoredDataGridViewTextBoxColumn
            this.eventsStoredDataGridViewTextBoxColumn.Name = "eventsStoredDataGridViewTextBoxColumn";

            // labelDeviceTypes
            this.labelDeviceTypes.AutoEllipsis = true;
            this.labelDeviceTypes.AutoSize = true;
            this.labelDeviceTypes.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.labelDeviceTypes.Location = new Point(11, 93);
            this.labelDeviceTypes.Margin = new Padding(2, 0, 2, 0);
            this.labelDeviceTypes.Name = "labelDeviceTypes";
            this.labelDeviceTypes.Size = new Size(249, 13);
            this.labelDeviceTypes.TabIndex = 81;
            this.labelDeviceTypes.Text = "Select Devices from the Current Connected System";
            this.labelDeviceTypes.Visible = false;

            // waitingControl1
            this.waitingControl1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.waitingControl1.BackColor = Color.White;
            this.waitingControl1.GradientColor1 = Color.White;
            this.waitingControl1.GradientColor2 = Color.CornflowerBlue;
            this.waitingControl1.Interval = 10;
            this.waitingControl1.Location = new Point(254, 92);
            this.waitingControl1.Name = "waitingControl1";
            this.waitingControl1.ScrollWAY = WaitingControl.SCROLLGRADIENTALIGN.HORIZONTAL;
            this.waitingControl1.Size = new Size(385, 15);
            this.waitingControl1.Speed = 5;
            this.waitingControl1.TabIndex = 84;
            this.waitingControl1.Text = "waitingControl1";

            // WizardWaiting
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.Controls.Add(this.waitingControl1);
            this.Controls.Add(this.labelScanTypes);
            this.Controls.Add(this.buttonSelectAll);
            this.Controls.Add(this.buttonUnSelectAll);
            this.Controls.Add(this.dataGridViewLogsAvailable);
            this.Controls.Add(this.labelDeviceTypes);
            this.Name = "WizardWaiting";
            this.Size = new Size(652, 312);
            this.SetActive += new CancelEventHandler(this.WizardMiddlePageWaiting_SetActive);
            this.WizardNext += new EventHandler<WizardPageEventArgs>(this.WizardMiddlePageWaiting_WizardNext);
            this.WizardBack += new EventHandler<WizardPageEventArgs>(this.WizardMiddlePageWaiting_WizardBack);
            this.WizardCancelled += new CancelEventHandler(this.WizardMiddlePageWaiting_WizardCancelled);
            this.Controls.SetChildIndex(this.Banner, 0);
            this.Controls.SetChildIndex(this.labelDeviceTypes, 0);
            this.Controls.SetChildIndex(this.dataGridViewLogsAvailable, 0);
            this.Controls.SetChildIndex(this.buttonUnSelectAll, 0);
            this.Controls.SetChildIndex(this.buttonSelectAll, 0);
            this.Controls.SetChildIndex(this.labelScanTypes, 0);
            this.Controls.SetChildIndex(this.waitingControl1, 0);
            ((ISupportInitialize)this.dataGridViewLogsAvailable).EndInit();
            ((ISupportInitialize)this.dataloggerDeviceBindingSource).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
