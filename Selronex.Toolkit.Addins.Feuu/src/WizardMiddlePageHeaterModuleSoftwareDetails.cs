/*
 * Shows the details of the embedded software chosen on an earlier wizard page and carries the
 * wizard's shared state between pages. On each activation it reloads the device list, selection,
 * Modbus controller and flash type from the FEUU panel. It then looks up the software record, its
 * DNumber and its generation, and fills the read-only fields. Next and Back write the state back
 * to the panel so the following page sees it, and Next may redirect to the Modbus flash page.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Selronex.Toolkit.Wizard.Ui;
using Selronex.Toolkit.Modbus.FeuuEngine;
using Selronex.Toolkit.Addins.Feuu.DataObjects;

namespace Selronex.Toolkit.Addins.Feuu
{

    public partial class WizardMiddlePageHeaterModuleSoftwareDetails : InternalWizardPage
    {
        #region Internal variables
        /// <summary>
        /// Set on each activation from the selected software ID; when the lookup returns null, the
        /// fields are left as they were.
        /// </summary>
        private SupportEmbeddedSoftware supportEmbeddedSoftware;
        #endregion
        /// <summary>
        /// Looked up only when a software record was found, otherwise null; it supplies the Version
        /// box.
        /// </summary>
        private DNumber _DNumber;
        private Generation _Generation;

        private Modbus.MainController.MainController modbusController;

        private List<DeviceData> deviceDataList = new List<DeviceData>();
        private SelectedInfo selectedData = new SelectedInfo();
        private List<FileType> filetypes = new List<FileType>();

        private readonly FEUUPanel feuuPanel;

        private readonly Selronex.Toolkit.Logging.ILoggingService loggingService;

        /// <summary>
        /// Copied from the panel on activation; None sends Next to the Modbus flash page.
        /// </summary>
        private FlashInverter flashType;

        /// <summary>
        /// The stored values are only initial, because SetActive replaces them from the panel each
        /// time the page is shown.
        /// </summary>
        public WizardMiddlePageHeaterModuleSoftwareDetails(ref List<DeviceData> deviceDataList, ref SelectedInfo selectedData, ref Modbus.MainController.MainController modbusController, FEUUPanel feuuPanel, Selronex.Toolkit.Logging.ILoggingService loggingService)
        {
            if (loggingService == null) throw new ArgumentNullException(nameof(loggingService));

            InitializeComponent();

            Name = "WizardMiddlePageHeaterModuleSoftwareDetails";

            Banner.Title = "Heater Software Details";

            Banner.Subtitle = "Embedded software details:";

            Dock = System.Windows.Forms.DockStyle.Fill;

            this.deviceDataList = deviceDataList;
            this.selectedData = selectedData;
            this.modbusController = modbusController;
            this.feuuPanel = feuuPanel;
            this.loggingService = loggingService;
        }

      

        private void WizardMiddlePageHeaterModuleSoftwareDetails_WizardNext(object sender, WizardPageEventArgs e)
        {
            if (modbusController != null)
            {
                // Redirects when the first device's additional file type ID is null or empty, or
                // no flash inverter type is set; otherwise the wizard's default next page stays.
                if (string.IsNullOrEmpty(modbusController.Devices[0].AdditionalFileTypeIdString) || flashType == FlashInverter.None)
                {
                    e.NewPage = "WizardMiddlePageModbusFlashHeaterModule";
                }
            }
            else
            {
                // Without a controller the page does not advance.
                e.Cancel = true;
            }

            // Runs even when the move is cancelled; BackPage = Name lets the next page return
            // here.
            feuuPanel.DeviceList = deviceDataList;
            feuuPanel.SelectedDeviceInformation = selectedData;
            feuuPanel.ModbusController = modbusController;
            feuuPanel.BackPage = Name;
        }

        private void WizardMiddlePageHeaterModuleSoftwareDetails_WizardBack(object sender, WizardPageEventArgs e)
        {
            // An empty BackPage, or one naming this page, leaves the wizard's default Back target
            // unchanged.
            if (feuuPanel.BackPage != string.Empty && feuuPanel.BackPage != Name)
            {
                e.NewPage = feuuPanel.BackPage;
            }

            // Back passes the list and selection on but leaves the controller and BackPage as they
            // are.
            feuuPanel.DeviceList = deviceDataList;
            feuuPanel.SelectedDeviceInformation = selectedData;
        }

        private void WizardMiddlePageHeaterModuleSoftwareDetails_SetActive(object sender, CancelEventArgs e)
        {
            // The panel holds the shared state, so values changed by other pages are picked up
            // here.
            deviceDataList = feuuPanel.DeviceList;
            selectedData = feuuPanel.SelectedDeviceInformation;
            modbusController = feuuPanel.ModbusController;
            flashType = feuuPanel.FlashInverterType;
            SetWizardButtons(WizardButtons.Next);

            //Display software information
            supportEmbeddedSoftware = Business.SupportEmbeddedSoftwareBL.GetSupportEmbeddedSoftwareByID(selectedData.SupportEmbeddedSoftwareID);
            // The conditional keeps a missing software record from being dereferenced.
            _DNumber = supportEmbeddedSoftware != null ? Business.DNumberBL.GetDNumberByID(supportEmbeddedSoftware.SupportDNumberID) : null;
            _Generation = Business.GenerationBL.GetGenerationByID(selectedData.GenerationID);


            // With no record, the user gets an error and the previous field values remain.
            if (supportEmbeddedSoftware != null)
            {
                UpdateUI();
            }
            else
            {
                MessageBox.Show("Unable to read information about your selected software.", "FEUU", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void UpdateUI()
        {
            checkBoxSoftwareCurrentVersion.Checked = supportEmbeddedSoftware.CurrentReleaseVersion;
            checkBoxReleaseVersion.Checked = supportEmbeddedSoftware.ReleaseVersion;
            textBoxSoftwareDate.Text = supportEmbeddedSoftware.GeneratedOn;
            textBoxSoftwareInfo.Text = supportEmbeddedSoftware.Description;
            textBoxSoftwareName.Text = supportEmbeddedSoftware.Name;
            textBoxSoftwareVersion.Text = _DNumber.NumberAndIssue;
            textBoxSoftwareHardware.Text = _Generation.Name;
            GetFileDataForSoftware();
        }

        private void GetFileDataForSoftware()
        {
        }

        private void WizardMiddlePageHeaterModuleSoftwareDetails_WizardCancelled(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cancelling the wizard hands control to the panel's RestoreCores.
            feuuPanel.RestoreCores();
        }

    }
}
