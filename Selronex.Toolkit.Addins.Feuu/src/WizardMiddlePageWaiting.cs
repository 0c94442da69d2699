/*
 * Finds the devices on the comms cores, shows them in a checked list, and turns the checked one
 * into the shared selection. Activation reloads the list and selection from the FEUU panel and
 * clears the panel's Modbus controller. It then leaves only Back enabled, starts a one-second
 * timer and scans once at once. FindDevices runs on every tick until the list has entries, then
 * stops the timer, fills the checked list and enables Next. Because a filled list is kept, coming
 * back to this page shows the same devices without scanning again. Back, Next and Cancel all stop
 * the timer so no scan runs behind another page.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Selronex.Toolkit.Addins.Feuu.Business;
using Selronex.Toolkit.Addins.Feuu.DataObjects;
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Plf.CommsCore;
using Selronex.Toolkit.Plf.DeviceIdentifier;
using Selronex.Toolkit.Plf.TcpIp.CommsCore;
using Selronex.Toolkit.Wizard.Ui;

namespace Selronex.Toolkit.Addins.Feuu
{
    /// <summary>
    /// Waits for the devices identified on the comms cores and lists them; the user checks the one
    /// to upgrade (the device selected in the program is checked to begin with). Next fills the
    /// selection with the device's generation and the default (current release) executive image of
    /// that generation, and goes on to ChooseWhatToDo.
    /// </summary>
    public class WizardMiddlePageWaiting : InternalWizardPage
    {
        private List<DeviceData> _DeviceDataList;
        private SelectedInfo _SelectedData;
        private readonly FEUUPanel feuuPanel;
        private readonly ILoggingService loggingService;

        private IContainer components;
        private Label labelPrompt;
        private CheckedListBox checkedListBoxDevices;
        private Wizard.Ui.WaitingControl waitingControl;
        /// <summary>
        /// Ticks every 1000 ms and is enabled only while no device has been found.
        /// </summary>
        private Timer timerDiscovery;

        /// <summary>
        /// The ref arguments are only read into the fields, and SetActive overwrites them from the
        /// panel.
        /// </summary>
        public WizardMiddlePageWaiting(ref List<DeviceData> deviceDataList, ref SelectedInfo selectedData, FEUUPanel feuuPanel, ILoggingService loggingService)
        {
            if (loggingService == null)
            {
                throw new ArgumentNullException(nameof(loggingService));
            }

            InitializeComponent();
            Name = "WizardMiddlePageWaiting";
            Banner.Title = "Finding Devices";
            Banner.Subtitle = "Please wait while the devices on the connected interfaces are found.";
            Dock = DockStyle.Fill;
            _DeviceDataList = deviceDataList;
            _SelectedData = selectedData;
            this.feuuPanel = feuuPanel;
            this.loggingService = loggingService;
        }

        private void WizardMiddlePageWaiting_SetActive(object sender, CancelEventArgs e)
        {
            _DeviceDataList = feuuPanel.DeviceList;
            _SelectedData = feuuPanel.SelectedDeviceInformation;
            // The PLF route has no Modbus controller, so the pages after it take the PLF or FTP
            // branches.
            feuuPanel.ModbusController = null;
            SetWizardButtons(WizardButtons.Back);
            timerDiscovery.Enabled = true;
            FindDevices();
        }

        private void timerDiscovery_Tick(object sender, EventArgs e)
        {
            FindDevices();
        }

        /// <summary>
        /// Lists the identified devices of every core; the list is kept once it has devices.
        /// </summary>
        private void FindDevices()
        {
            // A list that is already filled ends discovery, so devices identified later are not
            // added and a list from an earlier visit is reused.
            if (_DeviceDataList.Count > 0)
            {
                timerDiscovery.Enabled = false;
                return;
            }

            // A null core, or an InvalidOperationException when reading SelectedDevice, both leave
            // 'selected' null, so no device is checked in advance.
            Device selected = null;
            try
            {
                selected = feuuPanel.DeviceSelector.SelectedCore == null ? null : feuuPanel.DeviceSelector.SelectedDevice;
            }
            catch (InvalidOperationException)
            {
            }

            // Iterates a copy of the cores, and only their identified devices, so the list is
            // ordered by core and then by device within each core.
            foreach (AbstractCommsCore core in feuuPanel.DeviceSelector.ICommsCores.ToList())
            {
                foreach (Device device in core.DeviceIdentifier.Devices.Where(d => d.Status == DeviceStatus.Identified))
                {
                    _DeviceDataList.Add(new DeviceData
                    {
                        Name = device.Name,
                        Generation = device.Generation,
                        BaseParameterID = device.BaseParameterID,
                        ParameterOffset = device.ParameterOffset,
                        ComsCore = core,
                        IsK70Controller = device.IsController,
                        // FTP reaches the device at its core's IP address.
                        FtpCapable = core is TcpIpCore,
                        Checked = device == selected,
                    });
                }
            }

            // If nothing is identified yet, the waiting indicator is shown and the timer keeps
            // running, so the next tick tries again.
            if (_DeviceDataList.Count == 0)
            {
                waitingControl.Visible = true;
                return;
            }

            // If the program's selected device was not found, the first entry is checked, so there
            // is always a default check.
            if (!_DeviceDataList.Any(d => d.Checked))
            {
                _DeviceDataList[0].Checked = true;
            }

            timerDiscovery.Enabled = false;
            waitingControl.Visible = false;
            // Items are added in list order, so item i matches _DeviceDataList[i]; WizardNext
            // depends on that index match.
            checkedListBoxDevices.Items.Clear();
            foreach (DeviceData device in _DeviceDataList)
            {
                checkedListBoxDevices.Items.Add(string.Format("{0} (generation {1}) on {2}", device.Name, device.Generation, device.ComsName), device.Checked);
            }

            Banner.Subtitle = "Check the device to upgrade.";
            SetWizardButtons(WizardButtons.Back | WizardButtons.Next);
        }

        private void WizardMiddlePageWaiting_WizardNext(object sender, WizardPageEventArgs e)
        {
            // Copies the check marks back by index. CheckOnClick lets several items be checked,
            // and FirstOrDefault takes the first of them, so with items 1 and 3 checked, item 1 is
            // used.
            for (int index = 0; index < _DeviceDataList.Count; index++)
            {
                _DeviceDataList[index].Checked = checkedListBoxDevices.GetItemChecked(index);
            }

            DeviceData device = _DeviceDataList.FirstOrDefault(d => d.Checked);
            if (device == null)
            {
                MessageBox.Show("You must check the device you want to upgrade", "FEUU", MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Cancel = true;
                return;
            }

            // The IDs are cleared first so that a previous device's values cannot survive a failed
            // catalogue lookup. With GenerationID left Empty, SelectSoftware lists every image.
            _SelectedData.Name = device.Name;
            _SelectedData.Generation = device.Generation;
            _SelectedData.GenerationID = Guid.Empty;
            _SelectedData.DNumberID = Guid.Empty;
            _SelectedData.ExecutiveEmbeddedSoftwareID = Guid.Empty;
            Generation generation = GenerationBL.GetGenerationByGeneration(device.Generation);
            if (generation != null)
            {
                _SelectedData.GenerationID = generation.ID;
                // D numbers are tried in the order returned. The first one with a default image
                // whose ID is not Empty sets both IDs and ends the loop; if none has one, both
                // stay Empty while GenerationID is set.
                foreach (DNumber dNumber in DNumberBL.GetDNumbersByGenerationID(generation.ID))
                {
                    ExecutiveEmbeddedSoftware software = ExecutiveEmbeddedSoftwareBL.GetDefaultExecutiveEmbeddedSoftwareByDNumberID(dNumber.ID);
                    if (software != null && software.ID != Guid.Empty)
                    {
                        _SelectedData.DNumberID = dNumber.ID;
                        _SelectedData.ExecutiveEmbeddedSoftwareID = software.ID;
                        break;
                    }
                }
            }

            timerDiscovery.Enabled = false;
            e.NewPage = "ChooseWhatToDo";
            feuuPanel.DeviceList = _DeviceDataList;
            feuuPanel.SelectedDeviceInformation = _SelectedData;
            feuuPanel.BackPage = Name;
        }

        private void WizardMiddlePageWaiting_WizardBack(object sender, WizardPageEventArgs e)
        {
            // Stopping the timer keeps discovery from running while the diagram page is shown.
            timerDiscovery.Enabled = false;
            e.NewPage = "WizardDiagramPage";
        }

        private void WizardMiddlePageWaiting_WizardCancelled(object sender, CancelEventArgs e)
        {
            timerDiscovery.Enabled = false;
            feuuPanel.RestoreCores();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The timer is created with the components container, so Dispose also disposes it. The
        /// waiting indicator stays hidden until a scan finds nothing.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.labelPrompt = new Label();
            this.checkedListBoxDevices = new CheckedListBox();
            this.waitingControl = new Wizard.Ui.WaitingControl();
            this.timerDiscovery = new Timer(this.components);
            this.SuspendLayout();
            // 
            // Banner
            // 
            this.Banner.Size = new Size(554, 81);
            this.Banner.Subtitle = "";
            this.Banner.Title = "";
            // 
            // labelPrompt
            // 
            this.labelPrompt.AutoSize = true;
            this.labelPrompt.Location = new Point(30, 95);
            this.labelPrompt.Name = "labelPrompt";
            this.labelPrompt.Text = "Devices found:";
            // 
            // checkedListBoxDevices
            // 
            this.checkedListBoxDevices.CheckOnClick = true;
            this.checkedListBoxDevices.Location = new Point(30, 115);
            this.checkedListBoxDevices.Name = "checkedListBoxDevices";
            this.checkedListBoxDevices.Size = new Size(490, 110);
            // 
            // waitingControl
            // 
            this.waitingControl.Location = new Point(30, 235);
            this.waitingControl.Name = "waitingControl";
            this.waitingControl.Size = new Size(490, 20);
            this.waitingControl.Visible = false;
            // 
            // timerDiscovery
            // 
            this.timerDiscovery.Interval = 1000;
            this.timerDiscovery.Tick += new EventHandler(this.timerDiscovery_Tick);
            // 
            // WizardMiddlePageWaiting
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.Controls.Add(this.labelPrompt);
            this.Controls.Add(this.checkedListBoxDevices);
            this.Controls.Add(this.waitingControl);
            this.Name = "WizardMiddlePageWaiting";
            this.Size = new Size(554, 286);
            this.SetActive += new CancelEventHandler(this.WizardMiddlePageWaiting_SetActive);
            this.WizardNext += new EventHandler<WizardPageEventArgs>(this.WizardMiddlePageWaiting_WizardNext);
            this.WizardBack += new EventHandler<WizardPageEventArgs>(this.WizardMiddlePageWaiting_WizardBack);
            this.WizardCancelled += new CancelEventHandler(this.WizardMiddlePageWaiting_WizardCancelled);
            this.Controls.SetChildIndex(this.Banner, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
