/*
 * Base of the device-choice pages: each subclass supplies only the wizard name, the title and the
 * page Next goes to. Activation reloads the device list and selection from the FEUUPanel, lists
 * the devices and preselects the checked one. Next marks the chosen device as the only checked one
 * and copies its address, module and name into the selection. It then calls OnDeviceChosen and
 * writes the state back to the panel, with this page as BackPage.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Selronex.Toolkit.Addins.Feuu.DataObjects;
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Wizard.Ui;

namespace Selronex.Toolkit.Addins.Feuu
{
    /// <summary>
    /// Lists the Modbus devices found and lets the user choose the one to flash: it becomes the
    /// only checked device, and its address, module and name go to the selection. Next goes to
    /// the page that selects its software.
    /// </summary>
    public abstract class WizardMiddlePageChooseModbusDevice : InternalWizardPage
    {
        private readonly string nextPage;
        protected readonly FEUUPanel feuuPanel;
        protected readonly ILoggingService loggingService;
        /// <summary>
        /// Refreshed from the panel on every activation; the constructor's values only last until
        /// then.
        /// </summary>
        private List<DeviceData> _DeviceDataList;
        private SelectedInfo _SelectedData;

        private IContainer components;
        private ListBox listBoxDevices;

        protected WizardMiddlePageChooseModbusDevice(ref List<DeviceData> deviceDataList, ref SelectedInfo selectedData, FEUUPanel feuuPanel,
            ILoggingService loggingService, string name, string title, string nextPage)
        {
            if (loggingService == null)
            {
                throw new ArgumentNullException(nameof(loggingService));
            }

            InitializeComponent();
            Name = name;
            Banner.Title = title;
            Banner.Subtitle = "Choose the device you want to flash.";
            Dock = DockStyle.Fill;
            _DeviceDataList = deviceDataList;
            _SelectedData = selectedData;
            this.feuuPanel = feuuPanel;
            this.loggingService = loggingService;
            this.nextPage = nextPage;
        }

        private void WizardMiddlePageChooseModbusDevice_SetActive(object sender, CancelEventArgs e)
        {
            _DeviceDataList = feuuPanel.DeviceList;
            _SelectedData = feuuPanel.SelectedDeviceInformation;
            // List indexes match _DeviceDataList indexes one to one, which Next relies on to map
            // the selection back to a device.
            listBoxDevices.Items.Clear();
            foreach (DeviceData device in _DeviceDataList)
            {
                listBoxDevices.Items.Add(string.Format("{0} at address {1}, software {2}", device.Name, device.BaseParameterID, device.InstalledSoftware));
            }

            // FindIndex gives -1 when nothing is checked, so Math.Max falls back to the first
            // item. With devices 0..2 and device 2 checked it is Max(2, 0) = 2, and an empty list
            // gives Max(-1, -1) = -1, so nothing is selected.
            listBoxDevices.SelectedIndex = Math.Max(_DeviceDataList.FindIndex(d => d.Checked), _DeviceDataList.Count > 0 ? 0 : -1);
            SetWizardButtons(_DeviceDataList.Count > 0 ? WizardButtons.Back | WizardButtons.Next : WizardButtons.Back);
        }

        private void WizardMiddlePageChooseModbusDevice_WizardNext(object sender, WizardPageEventArgs e)
        {
            int chosen = listBoxDevices.SelectedIndex;
            if (chosen < 0)
            {
                MessageBox.Show("You must choose the device you want to flash", "FEUU", MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Cancel = true;
                return;
            }

            // After this loop exactly one device is checked: the one at the chosen index.
            for (int index = 0; index < _DeviceDataList.Count; index++)
            {
                _DeviceDataList[index].Checked = index == chosen;
            }

            DeviceData device = _DeviceDataList[chosen];
            _SelectedData.ModbusAddress = device.BaseParameterID;
            _SelectedData.Module = device.Module;
            _SelectedData.Name = device.Name;
            // Runs after the selection holds the new device and before the state goes to the
            // panel.
            OnDeviceChosen(device);

            e.NewPage = nextPage;
            feuuPanel.DeviceList = _DeviceDataList;
            feuuPanel.SelectedDeviceInformation = _SelectedData;
            // Lets the next page's Back return here.
            feuuPanel.BackPage = Name;
        }

        /// <summary>Hands on what the pages after this one need of the chosen device.</summary>
        protected virtual void OnDeviceChosen(DeviceData device)
        {
        }

        private void WizardMiddlePageChooseModbusDevice_WizardBack(object sender, WizardPageEventArgs e)
        {
            // Back returns to whichever page forwarded here, as recorded in the panel. With no
            // BackPage recorded, NewPage is left as given.
            if (feuuPanel.BackPage != string.Empty)
            {
                e.NewPage = feuuPanel.BackPage;
            }
        }

        private void WizardMiddlePageChooseModbusDevice_WizardCancelled(object sender, CancelEventArgs e)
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

        private void InitializeComponent()
        {
            this.listBoxDevices = new ListBox();
            this.SuspendLayout();
            // 
            // Banner
            // 
            this.Banner.Size = new Size(554, 81);
            this.Banner.Subtitle = "";
            this.Banner.Title = "";
            // 
            // listBoxDevices
            // 
            this.listBoxDevices.Location = new Point(30, 100);
            this.listBoxDevices.Name = "listBoxDevices";
            this.listBoxDevices.Size = new Size(490, 130);
            // 
            // WizardMiddlePageChooseModbusDevice
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.Controls.Add(this.listBoxDevices);
            this.Size = new Size(554, 286);
            this.SetActive += new CancelEventHandler(this.WizardMiddlePageChooseModbusDevice_SetActive);
            this.WizardNext += new EventHandler<WizardPageEventArgs>(this.WizardMiddlePageChooseModbusDevice_WizardNext);
            this.WizardBack += new EventHandler<WizardPageEventArgs>(this.WizardMiddlePageChooseModbusDevice_WizardBack);
            this.WizardCancelled += new CancelEventHandler(this.WizardMiddlePageChooseModbusDevice_WizardCancelled);
            this.Controls.SetChildIndex(this.Banner, 0);
            this.ResumeLayout(false);
        }
    }
}
