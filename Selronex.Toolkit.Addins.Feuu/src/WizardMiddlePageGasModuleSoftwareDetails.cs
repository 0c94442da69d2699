/*
 * Read-only wizard page that shows details of the chosen embedded software. State passes between
 * wizard pages through the shared FEUUPanel. SetActive pulls the device list, selection,
 * controller and flash type from the panel. It then looks up the software record, its D number and
 * the hardware generation, and fills the disabled controls. Next and Back write the state back to
 * the panel and may redirect the wizard. Cancel asks the panel to restore cores.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Selronex.Toolkit.Addins.Feuu.DataObjects;
using Selronex.Toolkit.Modbus.MainController;
using Selronex.Toolkit.Addins.Feuu.Business;
using Selronex.Toolkit.Wizard.Ui;
using System.ComponentModel;
using Selronex.Toolkit.Modbus.FeuuEngine;
using Selronex.Toolkit.Logging;

namespace Selronex.Toolkit.Addins.Feuu
{
    public partial class WizardMiddlePageGasModuleSoftwareDetails : Selronex.Toolkit.Wizard.Ui.InternalWizardPage
    {
        // Local support software object
        private SupportEmbeddedSoftware supportEmbeddedSoftware;
        // The D number
        private DNumber _DNumber;
        // The hardware generation
        private Generation _Generation;
        // An instance of the main modbus controller.
        private MainController modbusController;
        /// <summary>
        /// Shared carrier of wizard state: device list, selected info, Modbus controller, back page
        /// name and flash inverter type.
        /// </summary>
        private readonly FEUUPanel feuuPanel;
        private List<DeviceData> deviceDataList = new List<DeviceData>();
        private SelectedInfo selectedData = new SelectedInfo();
        private List<FileType> filetypes = new List<FileType>();
        private readonly ILoggingService loggingService;
        /// <summary>
        /// Copied from the panel on each SetActive; a default value makes Next route to the flash
        /// page.
        /// </summary>
        private FlashInverter flashType;

        /// <summary>
        /// The ref arguments are only read here, never reassigned, and SetActive replaces these
        /// fields from the panel anyway.
        /// </summary>
        public WizardMiddlePageGasModuleSoftwareDetails(ref List<DeviceData> deviceDataList, ref SelectedInfo selectedData, ref MainController modbusController, FEUUPanel feuuPanel, ILoggingService loggingService)
        {
            if (loggingService == null)
            {
                throw new ArgumentNullException("loggingService");
            }

            InitializeComponent();
            // Overrides the name set by InitializeComponent; Next stores this value as the panel's
            // BackPage.
            this.Name = "WizardMiddlePageGasModuleSoftwareDetails";
            Banner.Title = "Support Software Details";
            Banner.Subtitle = "Embedded software details:";

            this.Dock = DockStyle.Fill;
            this.deviceDataList = deviceDataList;
            this.selectedData = selectedData;
            this.modbusController = modbusController;
            this.feuuPanel = feuuPanel;
            this.loggingService = loggingService;
        }

        private void WizardMiddlePageGasModuleSoftwareDetails_WizardNext(object sender, WizardPageEventArgs e)
        {
            if (this.modbusController != null)
            {
                // Reads Devices[0], so the controller needs at least one device. With no
                // additional file type ID or a default flash type, the wizard jumps to the flash
                // page. Otherwise NewPage is left alone and the wizard's normal next page follows.
                if (string.IsNullOrEmpty(modbusController.Devices[0].AdditionalFileTypeIdString) || flashType == default(FlashInverter))
                {
                    e.NewPage = "WizardMiddlePageModbusFlashGasModule";
                }
            }
            else
            {
                // Without a controller the move is cancelled, but the panel state below is still
                // written.
                e.Cancel = true;
            }

            this.feuuPanel.DeviceList = this.deviceDataList;
            this.feuuPanel.SelectedDeviceInformation = this.selectedData;
            this.feuuPanel.ModbusController = modbusController;
            // Lets the following page send Back to this page by name.
            this.feuuPanel.BackPage = this.Name;
        }

        private void WizardMiddlePageGasModuleSoftwareDetails_WizardBack(object sender, WizardPageEventArgs e)
        {
            // An empty BackPage, or one naming this page, leaves the wizard's default previous page in place.
            if (this.feuuPanel.BackPage != string.Empty && this.feuuPanel.BackPage != this.Name)
            {
                e.NewPage = this.feuuPanel.BackPage;
            }

            this.feuuPanel.DeviceList = this.deviceDataList;
            this.feuuPanel.SelectedDeviceInformation = this.selectedData;
        }

        private void WizardMiddlePageGasModuleSoftwareDetails_SetActive(object sender, CancelEventArgs e)
        {
            // The panel is the source of truth, so values stored by the constructor are replaced
            // here on every activation.
            this.deviceDataList = this.feuuPanel.DeviceList;
            this.selectedData = this.feuuPanel.SelectedDeviceInformation;
            this.modbusController = this.feuuPanel.ModbusController;
            this.flashType = this.feuuPanel.FlashInverterType;
            this.SetWizardButtons(WizardButtons.Next);

            supportEmbeddedSoftware = SupportEmbeddedSoftwareBL.GetSupportEmbeddedSoftwareByID(this.selectedData.SupportEmbeddedSoftwareID);
            // No software means no D number, and UpdateUI then shows an empty version.
            _DNumber = supportEmbeddedSoftware != null ? DNumberBL.GetDNumberByID(supportEmbeddedSoftware.SupportDNumberID) : null;
            // UpdateUI reads _Generation.Name directly, so it expects this lookup to find a
            // generation.
            _Generation = GenerationBL.GetGenerationByID(this.selectedData.GenerationID);

            if (supportEmbeddedSoftware != null)
            {
                UpdateUI();
            }
            else
            {
                // The event is not cancelled, so the page still shows, keeping whatever the
                // controls held before.
                System.Windows.Forms.MessageBox.Show("Unable to read information about your selected software.", "FEUU", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // Update the UI elements
        private void UpdateUI()
        {
            // Fetch details and extract info
            this.checkBoxSoftwareCurrentVersion.Checked = supportEmbeddedSoftware.CurrentReleaseVersion;
            this.checkBoxReleaseVersion.Checked = supportEmbeddedSoftware.ReleaseVersion;
            this.textBoxSoftwareDate.Text = supportEmbeddedSoftware.GeneratedOn;
            this.textBoxSoftwareInfo.Text = supportEmbeddedSoftware.Description;
            this.textBoxSoftwareName.Text = supportEmbeddedSoftware.Name;
            this.textBoxSoftwareVersion.Text = _DNumber != null ? _DNumber.NumberAndIssue : string.Empty;
            this.textBoxSoftwareHardware.Text = _Generation.Name;
            GetFileDataForSoftware();
        }

        private void GetFileDataForSoftware()
        {
        }

        private void WizardMiddlePageGasModuleSoftwareDetails_WizardCancelled(object sender, CancelEventArgs e)
        {
            // Any cancel from this page hands cleanup to the panel.
            this.feuuPanel.RestoreCores();
        }
    }
}
