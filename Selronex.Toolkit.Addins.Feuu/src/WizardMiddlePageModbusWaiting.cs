/*
 * Base of the Modbus search pages: each subclass supplies a name, a kind word for the title, a
 * flash type, the next page and a filter on the found devices. Search runs on a worker task with
 * the ModbusSingleton session. When there is none, it uses a new MainController on the chosen
 * port, which then becomes the session. Through TryInvoke the matching devices refill the device
 * list with the first one checked, and the controller and flash type go to the panel. Next hands
 * the list, selection and controller to the panel and sets this page as BackPage.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Selronex.Toolkit.Addins.Feuu.DataObjects;
using Selronex.Toolkit.Common.Extensions;
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Modbus.FeuuEngine;
using Selronex.Toolkit.Modbus.MainController;
using Selronex.Toolkit.Modules.Modbus;
using Selronex.Toolkit.Wizard.Ui;

namespace Selronex.Toolkit.Addins.Feuu
{
    /// <summary>
    /// Finds the Modbus devices of one kind: Search asks the slave addresses in the range through
    /// the program's Modbus session (ModbusSingleton) or, when there is none, a MainController on the
    /// chosen serial port, which then becomes the session. The devices of the page's kind go to the
    /// panel's device list (the first one checked), the controller to the panel, and the flash type
    /// of the kind to the panel's FlashInverterType.
    /// </summary>
    public abstract class WizardMiddlePageModbusWaiting : InternalWizardPage
    {
        private readonly FlashInverter flashType;
        private readonly string nextPage;
        private readonly Func<AbstractModbusDevice, bool> isOfKind;
        private SelectedInfo _SelectedData;
        protected readonly FEUUPanel feuuPanel;
        protected readonly ILoggingService loggingService;
        /// <summary>
        /// SetActive swaps this for the panel's list. Search then empties and refills that same
        /// list object instead of making a new one.
        /// </summary>
        private List<DeviceData> _DeviceDataList = new List<DeviceData>();
        private MainController _ModbusController;

        private IContainer components;
        private Label labelPort;
        private ComboBox comboBoxPort;
        private Label labelAddresses;
        private NumericUpDown numericUpDownFirstAddress;
        private NumericUpDown numericUpDownLastAddress;
        private Button buttonSearch;
        private ListBox listBoxDevices;
        private Label labelError;
        private Wizard.Ui.WaitingControl waitingControl;

        protected WizardMiddlePageModbusWaiting(ref SelectedInfo selectedData, FEUUPanel feuuPanel, ILoggingService loggingService,
            string name, string kind, FlashInverter flashType, string nextPage, Func<AbstractModbusDevice, bool> isOfKind)
        {
            if (loggingService == null)
            {
                throw new ArgumentNullException(nameof(loggingService));
            }

            InitializeComponent();
            Name = name;
            Banner.Title = "Finding " + kind;
            Banner.Subtitle = "Choose the Modbus line and the slave addresses to search, then press Search.";
            Dock = DockStyle.Fill;
            _SelectedData = selectedData;
            this.feuuPanel = feuuPanel;
            this.loggingService = loggingService;
            this.flashType = flashType;
            this.nextPage = nextPage;
            this.isOfKind = isOfKind;
            // Ports are read once when the page is built, so a port that appears later is not
            // listed.
            comboBoxPort.Items.AddRange(SerialPort.GetPortNames());
        }

        private void WizardMiddlePageModbusWaiting_SetActive(object sender, CancelEventArgs e)
        {
            _DeviceDataList = feuuPanel.DeviceList;
            _SelectedData = feuuPanel.SelectedDeviceInformation;
            _ModbusController = feuuPanel.ModbusController;
            // When a session exists, Search uses it and ignores the port, so the port box is
            // locked.
            comboBoxPort.Enabled = ModbusSingleton.Instance == null;
            ShowDevices();
        }

        private void buttonSearch_Click(object sender, EventArgs e)
        {
            string port = comboBoxPort.Text.Trim();
            // A port is needed only when there is no session to reuse.
            if (ModbusSingleton.Instance == null && port.Length == 0)
            {
                labelError.Text = "Choose the serial port of the Modbus line.";
                return;
            }

            // The address boxes allow 1 to 247, so the casts to byte never truncate.
            var first = (byte)numericUpDownFirstAddress.Value;
            var last = (byte)numericUpDownLastAddress.Value;
            buttonSearch.Enabled = false;
            labelError.Text = string.Empty;
            waitingControl.Visible = true;
            SetWizardButtons(WizardButtons.None);
            // Disabling Cancel and all wizard buttons keeps the user on the page until ShowDevices
            // restores them after the search.
            EnableCancelButton(false);
            // Not awaited; Search catches its own exceptions and reports them through TryInvoke.
            Task.Run(() => Search(port, first, last));
        }

        /// <summary>
        /// Runs off the UI thread; the results are shown through TryInvoke.
        /// </summary>
        private void Search(string port, byte first, byte last)
        {
            try
            {
                MainController controller = ModbusSingleton.Instance ?? new MainController(port);
                // If the new controller then fails during the scan, it still stays as the session,
                // and the port box is locked on the next activation.
                ModbusSingleton.Instance = controller;
                ModbusSingleton.Initiator = this;
                ModbusSingleton.Enabled = true;
                controller.ModbusTimerEnabled = false;
                // Cleared so the results hold only the devices answering in this scan's range.
                controller.Devices.Clear();
                controller.FindDevices(first, last);

                // Keeps only the subclass's kind. Missing boot loader, board and module codes
                // become empty strings.
                var found = controller.Devices.Where(isOfKind).Select(d => new DeviceData
                {
                    Name = d.Name,
                    BaseParameterID = d.SlaveAddress,
                    InstalledSoftware = d.SoftwareCode,
                    BootLoader = d.BootLoaderCode ?? string.Empty,
                    ProcessorBoard = d.ProcessorBoardCode ?? string.Empty,
                    Module = d.ModuleCode ?? string.Empty,
                }).ToList();

                // Updates go through TryInvoke rather than touching the controls from the worker
                // task.
                this.TryInvoke(() =>
                {
                    _ModbusController = controller;
                    _DeviceDataList.Clear();
                    _DeviceDataList.AddRange(found);
                    if (_DeviceDataList.Count > 0)
                    {
                        // The device-choice page preselects the checked device, so the first one
                        // found is offered first.
                        _DeviceDataList[0].Checked = true;
                    }
                    else
                    {
                        labelError.Text = "No device was found.";
                    }

                    // Set even when nothing was found, so the panel already holds the controller
                    // and this kind's flash type.
                    feuuPanel.ModbusController = controller;
                    feuuPanel.FlashInverterType = flashType;
                    ShowDevices();
                });
            }
            catch (Exception ex)
            {
                // Logged to file only. The message goes to the page, and ShowDevices re-enables
                // the controls.
                loggingService.LogError(ex, DisplayOption.FileOnly);
                this.TryInvoke(() =>
                {
                    labelError.Text = "The Modbus line could not be searched: " + ex.Message;
                    ShowDevices();
                });
            }
        }

        private void ShowDevices()
        {
            waitingControl.Visible = false;
            buttonSearch.Enabled = true;
            EnableCancelButton(true);
            listBoxDevices.Items.Clear();
            foreach (DeviceData device in _DeviceDataList)
            {
                listBoxDevices.Items.Add(string.Format("{0} at address {1}, software {2}", device.Name, device.BaseParameterID, device.InstalledSoftware));
            }

            // Next needs at least one device and a controller.
            SetWizardButtons(_DeviceDataList.Count > 0 && _ModbusController != null ? WizardButtons.Back | WizardButtons.Next : WizardButtons.Back);
        }

        private void WizardMiddlePageModbusWaiting_WizardNext(object sender, WizardPageEventArgs e)
        {
            e.NewPage = nextPage;
            feuuPanel.DeviceList = _DeviceDataList;
            feuuPanel.SelectedDeviceInformation = _SelectedData;
            feuuPanel.ModbusController = _ModbusController;
            feuuPanel.BackPage = Name;
        }

        private void WizardMiddlePageModbusWaiting_WizardBack(object sender, WizardPageEventArgs e)
        {
            // Back ignores the panel's BackPage and always goes to the diagram page.
            e.NewPage = "WizardDiagramPage";
        }

        private void WizardMiddlePageModbusWaiting_WizardCancelled(object sender, CancelEventArgs e)
        {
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
        /// The slave address range defaults to 1 through 10.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelPort = new Label();
            this.comboBoxPort = new ComboBox();
            this.labelAddresses = new Label();
            this.numericUpDownFirstAddress = new NumericUpDown();
            this.numericUpDownLastAddress = new NumericUpDown();
            this.buttonSearch = new Button();
            this.listBoxDevices = new ListBox();
            this.labelError = new Label();
            this.waitingControl = new Wizard.Ui.WaitingControl();
            ((ISupportInitialize)(this.numericUpDownFirstAddress)).BeginInit();
            ((ISupportInitialize)(this.numericUpDownLastAddress)).BeginInit();
            this.SuspendLayout();
            // 
            // Banner
            // 
            this.Banner.Size = new Size(554, 81);
            this.Banner.Subtitle = "";
            this.Banner.Title = "";
            // 
            // labelPort
            // 
            this.labelPort.AutoSize = true;
            this.labelPort.Location = new Point(30, 98);
            this.labelPort.Name = "labelPort";
            this.labelPort.Text = "Serial port:";
            // 
            // comboBoxPort
            // 
            this.comboBoxPort.Location = new Point(130, 95);
            this.comboBoxPort.Name = "comboBoxPort";
            this.comboBoxPort.Size = new Size(200, 21);
            // 
            // labelAddresses
            // 
            this.labelAddresses.AutoSize = true;
            this.labelAddresses.Location = new Point(30, 125);
            this.labelAddresses.Name = "labelAddresses";
            this.labelAddresses.Text = "Slave addresses:";
            // 
            // numericUpDownFirstAddress
            // 
            this.numericUpDownFirstAddress.Location = new Point(130, 123);
            this.numericUpDownFirstAddress.Minimum = 1;
            this.numericUpDownFirstAddress.Maximum = 247;
            this.numericUpDownFirstAddress.Value = 1;
            this.numericUpDownFirstAddress.Name = "numericUpDownFirstAddress";
            this.numericUpDownFirstAddress.Size = new Size(60, 20);
            // 
            // numericUpDownLastAddress
            // 
            this.numericUpDownLastAddress.Location = new Point(200, 123);
            this.numericUpDownLastAddress.Minimum = 1;
            this.numericUpDownLastAddress.Maximum = 247;
            this.numericUpDownLastAddress.Value = 10;
            this.numericUpDownLastAddress.Name = "numericUpDownLastAddress";
            this.numericUpDownLastAddress.Size = new Size(60, 20);
            // 
            // buttonSearch
            // 
            this.buttonSearch.Location = new Point(345, 94);
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.Size = new Size(75, 23);
            this.buttonSearch.Text = "Search";
            this.buttonSearch.Click += new EventHandler(this.buttonSearch_Click);
            // 
            // listBoxDevices
            // 
            this.listBoxDevices.Location = new Point(30, 152);
            this.listBoxDevices.Name = "listBoxDevices";
            this.listBoxDevices.Size = new Size(490, 70);
            // 
            // labelError
            // 
            this.labelError.AutoSize = true;
            this.labelError.ForeColor = Color.Red;
            this.labelError.Location = new Point(30, 255);
            this.labelError.Name = "labelError";
            // 
            // waitingControl
            // 
            this.waitingControl.Location = new Point(30, 230);
            this.waitingControl.Name = "waitingControl";
            this.waitingControl.Size = new Size(490, 20);
            this.waitingControl.Visible = false;
            // 
            // WizardMiddlePageModbusWaiting
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.Controls.Add(this.labelPort);
            this.Controls.Add(this.comboBoxPort);
            this.Controls.Add(this.labelAddresses);
            this.Controls.Add(this.numericUpDownFirstAddress);
            this.Controls.Add(this.numericUpDownLastAddress);
            this.Controls.Add(this.buttonSearch);
            this.Controls.Add(this.listBoxDevices);
            this.Controls.Add(this.labelError);
            this.Controls.Add(this.waitingControl);
            this.Size = new Size(554, 286);
            this.SetActive += new CancelEventHandler(this.WizardMiddlePageModbusWaiting_SetActive);
            this.WizardNext += new EventHandler<WizardPageEventArgs>(this.WizardMiddlePageModbusWaiting_WizardNext);
            this.WizardBack += new EventHandler<WizardPageEventArgs>(this.WizardMiddlePageModbusWaiting_WizardBack);
            this.WizardCancelled += new CancelEventHandler(this.WizardMiddlePageModbusWaiting_WizardCancelled);
            this.Controls.SetChildIndex(this.Banner, 0);
            ((ISupportInitialize)(this.numericUpDownFirstAddress)).EndInit();
            ((ISupportInitialize)(this.numericUpDownLastAddress)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
