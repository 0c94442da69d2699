/*
 * A WinForms control that hosts a wizard sheet and builds every wizard page in its constructor,
 * handing each page this panel, the logging service and, by reference, the shared device list,
 * selection info and (for most pages) the Modbus controller field. Once the pages exist, it
 * snapshots the enabled state of every comms core. On dispose it stops the Modbus controller and
 * closes its open serial ports, then restores each core to that snapshot. The properties expose
 * the shared state so pages can read and replace it as the wizard moves on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using Selronex.Toolkit.Addins.Feuu.DataObjects;
using Selronex.Toolkit.CustomControls;
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Modbus.FeuuEngine;
using Selronex.Toolkit.Modbus.MainController;
using Selronex.Toolkit.Modules.Modbus;
using Selronex.Toolkit.Plf.CommsCore;
using Selronex.Toolkit.Wizard.Controls;
using Selronex.Toolkit.Wizard.Ui;
using ICSharpCode.Core;

namespace Selronex.Toolkit.Addins.Feuu
{
    public class FEUUPanel : UserControl
    {
        #region Members

        List<DeviceData> modbusDeviceDataList = new List<DeviceData>();

        string backPage = String.Empty;

        /// <summary>
        /// Device list shared with the wizard pages; Dispose empties it when a Modbus controller is
        /// present.
        /// </summary>
        List<DeviceData> mainDeviceDataList = new List<DeviceData>();

        string partnumber = String.Empty;
        SelectedInfo selectedData = new SelectedInfo();
        /// <summary>
        /// Snapshot keyed by core name: type description, settings string and enabled flag. It is
        /// filled once by RecordCoreStates, and RestoreCores reads only the enabled flag.
        /// </summary>
        private readonly Dictionary<string, Tuple<string, string, bool>> initialCoreStates = new Dictionary<string, Tuple<string, string, bool>>();
        private readonly ILoggingService loggingService;
        private readonly IDeviceSelector deviceSelector;
        FlashInverter flashInverterType;
        /// <summary>
        /// Starts as null; it is filled later through the ModbusController setter or a page that
        /// writes through the ref it was given. Dispose closes its devices and sets it back to
        /// null.
        /// </summary>
        private MainController modbusController;
        private readonly IBuildInfoService buildInfoService;
        #endregion

        #region Constructors

        /// <summary>
        /// Only loggingService is checked for null; deviceSelector and buildInfoService are stored
        /// and passed to pages as they are.
        /// </summary>
        public FEUUPanel(ILoggingService loggingService, IDeviceSelector deviceSelector, IBuildInfoService buildInfoService)
        {
            if (loggingService == null)
            {
                throw new ArgumentNullException("loggingService");
            }

            this.loggingService = loggingService;
            this.deviceSelector = deviceSelector;
            this.buildInfoService = buildInfoService;
            // Create the wizard
            InitializeComponent();

            // Add the pages

            this.wizardSheet1.Pages.Add(new WizardDiagramPage(deviceSelector, this, loggingService, buildInfoService));

            // Passing by ref lets the page constructor read or replace the panel's own field
            // during that call; the order of these Add calls is the order of the pages in the
            // sheet's collection.
            this.wizardSheet1.Pages.Add(new WizardMiddlePageWaiting(ref mainDeviceDataList, ref selectedData, this, loggingService));

            this.wizardSheet1.Pages.Add(new WizardMiddlePageModbusSupportWaiting(ref selectedData, this, loggingService));

            this.wizardSheet1.Pages.Add(new WizardMiddlePageModbusGasModuleWaiting(ref selectedData, this, loggingService));

            this.wizardSheet1.Pages.Add(new WizardMiddlePageModbusHeaterModuleWaiting(ref selectedData, this, loggingService));

            this.wizardSheet1.Pages.Add(new WizardMiddlePageModbusInverterWaiting(ref selectedData, this, loggingService));

            // At this point modbusController is still null unless an earlier page constructor
            // assigned it through its ref parameter.
            this.wizardSheet1.Pages.Add(new WizardMiddlePageChoose(ref mainDeviceDataList, ref selectedData, ref modbusController, this, loggingService));


            this.wizardSheet1.Pages.Add(new WizardMiddlePageChooseSupport(ref mainDeviceDataList, ref selectedData, ref modbusController, this, loggingService));

            this.wizardSheet1.Pages.Add(new WizardMiddlePageSelectSoftware(ref mainDeviceDataList, ref selectedData, ref modbusController, this, loggingService));

            this.wizardSheet1.Pages.Add(new WizardMiddlePageSoftwareDetails(ref mainDeviceDataList, ref selectedData, ref modbusController, this, loggingService));

            this.wizardSheet1.Pages.Add(new WizardMiddlePageSelectSupportSoftware(ref mainDeviceDataList, ref selectedData, ref modbusController, this, loggingService));

            this.wizardSheet1.Pages.Add(new WizardMiddlePageSupportSoftwareDetails(ref mainDeviceDataList, ref selectedData, ref modbusController, this, loggingService));

            this.wizardSheet1.Pages.Add(new WizardMiddlePageChooseFlashInverterCfg(ref mainDeviceDataList, ref selectedData, ref modbusController, this, loggingService));

            this.wizardSheet1.Pages.Add(new WizardMiddlePageChooseGasModule(ref mainDeviceDataList, ref selectedData, this, loggingService));

            this.wizardSheet1.Pages.Add(new WizardMiddlePageSelectGasModuleSoftware(ref mainDeviceDataList, ref selectedData, this, loggingService));

            this.wizardSheet1.Pages.Add(new WizardMiddlePageGasModuleSoftwareDetails(ref mainDeviceDataList, ref selectedData, ref modbusController, this, loggingService));

            this.wizardSheet1.Pages.Add(new WizardMiddlePageChooseHeaterModule(ref mainDeviceDataList, ref selectedData, this, loggingService));

            this.wizardSheet1.Pages.Add(new WizardMiddlePageSelectHeaterModuleSoftware(ref mainDeviceDataList, ref selectedData, this, loggingService));

            this.wizardSheet1.Pages.Add(new WizardMiddlePageHeaterModuleSoftwareDetails(ref mainDeviceDataList, ref selectedData, ref modbusController, this, loggingService));

            this.wizardSheet1.Pages.Add(new WizardMiddlePageFlash(ref mainDeviceDataList, ref selectedData, ref modbusController, this, loggingService));

            this.wizardSheet1.Pages.Add(new WizardMiddlePageFtpFlash(ref mainDeviceDataList, ref selectedData, this, loggingService));

            this.wizardSheet1.Pages.Add(new WizardMiddlePageModbusFlashSupport(ref mainDeviceDataList, ref selectedData, ref modbusController, this, loggingService));

            this.wizardSheet1.Pages.Add(new WizardMiddlePageModbusFlashGasModule(ref mainDeviceDataList, ref selectedData, ref modbusController, this, loggingService));

            this.wizardSheet1.Pages.Add(new WizardMiddlePageModbusFlashHeaterModule(ref mainDeviceDataList, ref selectedData, ref modbusController, this, loggingService));

            this.wizardSheet1.Pages.Add(new WizardMiddlePageModbusInverterSelectParameterSet(ref mainDeviceDataList, ref selectedData, ref modbusController, this, loggingService));

            this.wizardSheet1.Pages.Add(new WizardMiddlePageModbusFlashInverter(ref mainDeviceDataList, ref selectedData, ref modbusController, this, loggingService));

            this.wizardSheet1.Pages.Add(new WizardMiddlePageModbusFlashInverterParameter(ref mainDeviceDataList, ref selectedData, ref modbusController, this, loggingService));

            this.wizardSheet1.Pages.Add(new WizardCompletePage(this, loggingService));

            // The snapshot is taken only after all pages are built, so any core changes made by
            // page constructors are part of the state that RestoreCores brings back.
            RecordCoreStates();
        }

        #endregion

        #region Properties

        public MainController ModbusController
        {
            get { return modbusController; }
            set { modbusController = value; }
        }

        public FlashInverter FlashInverterType
        {
            get { return flashInverterType; }
            set { flashInverterType = value; }
        }
        
        public IDeviceSelector DeviceSelector
        {
            get { return deviceSelector; }
        }

        /// <summary>
        /// Assigning a new list replaces the field that Dispose later empties.
        /// </summary>
        public List<DeviceData> DeviceList
        {
            get { return mainDeviceDataList; }
            set { mainDeviceDataList = value; }
        }

        public SelectedInfo SelectedDeviceInformation
        {
            get { return selectedData;}
            set { selectedData = value; }
        }

        public string BackPage
        {
            get { return backPage; }
            set { backPage = value; }
        }

        public string PartNumber
        {
            get { return partnumber; }
            set { partnumber = value; }
        }

        public bool MasterDualDrive { get; set; }
        public bool BoosterDualDrive { get; set; }

        #endregion
        
        #region Methods

        /// <summary>
        /// Shuts down Modbus and then returns each comms core to its snapshot state. ResetEquipment
        /// waits 2.5 s if a controller exists, and a further second follows. A core whose name is
        /// not in the snapshot, for example one added after construction, ends up disabled.
        /// </summary>
        internal void RestoreCores()
        {
            ModbusSingleton.Enabled = false;

            if (ModbusSingleton.Initiator != null)
            {
                ModbusSingleton.Initiator.Enabled = false;
            }

            if (ModbusSingleton.Instance != null)
            {
                ModbusSingleton.Instance.Enabled = false;
            }

            ResetEquipment();
            // Total pause is 3.5 s when a controller is present and 1 s when it is not.
            Thread.Sleep(1000);

            for (var index = 0; index < CommsCores.Count; index++)
            {
                var core = CommsCores.GetItemByIndex(index);

                // Defaults to false, so cores missing from the snapshot, or with a null entry, are
                // switched off.
                var @required = false;
                if (this.initialCoreStates.ContainsKey(core.Name))
                {
                    var state = this.initialCoreStates[core.Name];
                    if (state != null)
                    {
                        @required = state.Item3;
                    }
                }
                this.SetCoreAvailability(core, @required);
            }
        }

        /// <summary>
        /// Disables every enabled core, pausing 300 ms after each one (three enabled cores take
        /// about 0.9 s). A second pass then returns false if any core still reports enabled; with
        /// no cores it returns true.
        /// </summary>
        internal bool ClosePLFComs()
        {
            var closed = true;
            for (var index = 0; index < CommsCores.Count; index++)
            {
                var core = CommsCores.GetItemByIndex(index);
                if (core.Enabled)
                {
                    core.Enabled = false;
                    Thread.Sleep(300);
                }
            }

            for (var index = 0; index < CommsCores.Count; index++)
            {
                if (CommsCores.GetItemByIndex(index).Enabled)
                {
                    closed = false;
                }
            }
            return closed;
        }

        /// <summary>
        /// Clears and rebuilds the snapshot from the current cores; if two cores share a name, only
        /// the first one seen is recorded.
        /// </summary>
        private void RecordCoreStates()
        {
            this.initialCoreStates.Clear();
            foreach (var core in CommsCores.ToList())
            {
                if (!this.initialCoreStates.ContainsKey(core.Name))
                {
                    this.initialCoreStates.Add(core.Name,
                        new Tuple<string, string, bool>(core.GetTypeDescription(), core.Settings, core.Enabled));
                }
            }
        }

        /// <summary>
        /// Teardown runs in three separate try blocks, so a failure in one stage is logged to file
        /// and the later stages, including base.Dispose, still run.
        /// </summary>
        protected override void Dispose(bool disposing)
        {

            try
            {
                if (ModbusSingleton.Enabled)
                {
                    ModbusSingleton.Enabled = false;
                }

                if (modbusController != null)
                {
                    modbusController.ModbusTimerEnabled = false;

                    // Only ports that report open are closed, so a device whose port is already
                    // closed is skipped.
                    for (int index = 0; index < modbusController.Devices.Count; index++)
                    {
                        if (modbusController.Devices[index].ModbusInterface.RS232Port.IsOpen)
                        {
                            modbusController.Devices[index].CloseModbusInterface();
                        }
                    }

                    // Because the field is nulled before RestoreCores runs, ResetEquipment finds
                    // no controller and skips its 2.5 s wait, leaving only the 1 s pause.
                    modbusController = null;

                    this.mainDeviceDataList.RemoveAll(d => d.ComsCore != null);

                    this.mainDeviceDataList.Clear();
                }

                // Runs whether or not a controller existed, so cores are always put back to their
                // snapshot when teardown gets this far without an exception.
                RestoreCores();

            }
            catch (Exception er)
            {
                loggingService.LogError(er, DisplayOption.FileOnly);
            }

            if (disposing && (components != null))
            {
                try
                {
                    components.Dispose();
                }
                catch (Exception er)
                {
                    loggingService.LogError(er, DisplayOption.FileOnly);
                }
            }

            try
            {
                base.Dispose(disposing);
            }
            catch (Exception er)
            {
                loggingService.LogError(er, DisplayOption.FileOnly);
            }
        }

        /// <summary>
        /// Creates a comms core from a type name and settings string and registers it. It returns
        /// silently if either string is null or empty, the type is not found, or no instance is
        /// made. Settings are applied before the core is added, and enabling happens last.
        /// </summary>
        private static void AddCore(string coreType, string coreSettings, bool coreEnabled)
        {
            if (String.IsNullOrEmpty(coreSettings) ||
                String.IsNullOrEmpty(coreType))
            {
                return;
            }

            var newCoreType = CoreTypes.FindType(coreType);
            if (newCoreType == null)
            {
                return;
            }

            var newCore = newCoreType.NewInstance();
            if (newCore == null)
            {
                return;
            }
            newCore.Settings = coreSettings;

            CommsCores.Add(newCore);

            newCore.Enabled = coreEnabled;
        }

        /// <summary>
        /// Returns true at once when the core is already in the wanted state; otherwise it sets the
        /// state, waits 300 ms and reports whether the change took hold.
        /// </summary>
        private bool SetCoreAvailability(AbstractCommsCore core, bool required)
        {
            if (core.Enabled == required)
            {
                // Do not attempt to "Enable" a Core that is already enabled
                // Do not attempt to "Disable" a Core that is already disabled
                return true;
            }

            core.Enabled = required;

            Thread.Sleep(300);

            return (core.Enabled == required);
        }

        /// <summary>
        /// If a controller exists, stops its Modbus timer, waits 2.5 s in total and returns true;
        /// with no controller it returns false at once. The result reflects only whether a
        /// controller was present.
        /// </summary>
        private bool ResetEquipment()
        {
            bool _connected = false;

            if (modbusController != null)
            {
                modbusController.ModbusTimerEnabled = false;

                Thread.Sleep(500);

                Thread.Sleep(2000);

                _connected = true;
            }

            return _connected;
        }

        public string SupportProcessorFilter { get; set; }

        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components;
        private WizardSheet wizardSheet1;

        /// <summary>
        /// Must run before any page is added, because the constructor adds pages to
        /// wizardSheet1.Pages and that field is null until this method creates the sheet.
        /// </summary>
        private void InitializeComponent()
        {
            this.wizardSheet1 = new WizardSheet();
            this.SuspendLayout();
            // 
            // wizardSheet1
            // 
            this.wizardSheet1.Location = new System.Drawing.Point(0, 0);
            this.wizardSheet1.Name = "wizardSheet1";
            this.wizardSheet1.Size = new System.Drawing.Size(500, 288);
            this.wizardSheet1.TabIndex = 0;
            this.wizardSheet1.Dock = DockStyle.Fill;
            // 
            // FEUUPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.wizardSheet1);
            this.MinimumSize = new System.Drawing.Size(500, 280);
            this.Name = "FEUUPanel";
            this.Size = new System.Drawing.Size(500, 288);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
