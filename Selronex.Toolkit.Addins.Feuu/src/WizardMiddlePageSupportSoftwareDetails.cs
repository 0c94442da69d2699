/*
 * Shows read-only details of the selected support embedded software on a wizard page and decides
 * which page comes next. Each time the page is activated it takes the device list, selected info,
 * Modbus controller and flash type back from the owning panel. It then looks up the software, its
 * D number and its generation through the business layer and fills the disabled fields. On Next it
 * picks the following page and writes its state back to the panel; on Back it returns to the page
 * the panel recorded, and on Cancel it asks the panel to restore cores.
 */
namespace Selronex.Toolkit.Addins.Feuu
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Selronex.Toolkit.Addins.Feuu.DataObjects;
    using Selronex.Toolkit.Modbus.MainController;
    using Selronex.Toolkit.Logging;
    using Selronex.Toolkit.Modbus.FeuuEngine;
    using Selronex.Toolkit.Wizard.Ui;


    #endregion Using Directives

    /// <summary>
    /// UI Page for displaying the Software Details.
    /// </summary>
    public partial class WizardMiddlePageSupportSoftwareDetails : InternalWizardPage
    {
        #region Private field definitions

        /// <summary>
        /// These start as empty defaults. The constructor and every SetActive replace them with the
        /// objects held by the caller or the panel.
        /// </summary>
        private List<DeviceData> _DeviceDataList = new List<DeviceData>();
        private SelectedInfo _SelectedData = new SelectedInfo();
        private SupportEmbeddedSoftware _SupportEmbeddedSoftware;
        private DNumber _DNumber;
        private Generation _Generation;
        private Guid _FileTypeIDEmbeddedSoftware = Guid.Empty;
        private Guid _FileTypeIDSuppProcBinary = Guid.Empty;
        private Guid _FileTypeIDInvProgBinary = Guid.Empty;
        private Guid _FileTypeIDInvDataBinary = Guid.Empty;
        private Guid _FileTypeIDInvParameter = Guid.Empty;
        private Guid _FileTypeIDJTagInvParameter = Guid.Empty;
        private MainController _ModbusController;
        /// <summary>
        /// SetFileTypeID searches this list. While it is empty, every lookup returns Guid.Empty.
        /// </summary>
        private List<FileType> _Filetypes = new List<FileType>();
        private readonly FEUUPanel feuuPanel;
        private readonly ILoggingService loggingService;
        /// <summary>
        /// Copied from the panel in SetActive. WizardNext reads it to choose the next page when the
        /// first device has an additional file type string.
        /// </summary>
        private FlashInverter _FlashType;

        #endregion

        #region Public class construction

        /// <summary>
        /// Initializes a new instance of the <see cref="WizardMiddlePageSupportSoftwareDetails"/> class.
        /// </summary>
        /// <param name="deviceDataList">List of devices to display on the GUI</param>
        /// <param name="selectedData">Selected Device information</param>
        /// <param name="modbusController">Modbus controller</param>
        /// <param name="feuuPanel">Owning panel</param>
        /// <param name="loggingService">Logging service</param>
        public WizardMiddlePageSupportSoftwareDetails(
            ref List<DeviceData> deviceDataList,
            ref SelectedInfo selectedData,
            ref MainController modbusController,
            FEUUPanel feuuPanel,
            ILoggingService loggingService)
        {
            // This check runs before InitializeComponent, so no controls are built when the
            // logging service is missing.
            if (loggingService == null)
            {
                throw new ArgumentNullException("loggingService");
            }

            this.InitializeComponent();
            this.Name = "WizardMiddlePageSupportSoftwareDetails";
            // The designer sets the title and subtitle to empty strings, so they must be set after
            // InitializeComponent.
            this.Banner.Title = "Support Software Details";
            this.Banner.Subtitle = "Embedded software details:";
            this.Dock = DockStyle.Fill;

            // Only the values of the ref parameters are stored. If the caller later assigns a new
            // list or controller to its own variable, this page does not see it; SetActive
            // refreshes these fields from the panel instead.
            this._DeviceDataList = deviceDataList;
            this._SelectedData = selectedData;
            this._ModbusController = modbusController;
            this.feuuPanel = feuuPanel;
            this.loggingService = loggingService;
        }

        #endregion

        #region WizardMiddlePageSupportSoftwareDetails

        /// <summary>
        /// When user clicks next
        /// </summary>
        /// <param name="sender">Event owner</param>
        /// <param name="e">Event arguments</param>
        private void WizardMiddlePageSupportSoftwareDetails_WizardNext(object sender, WizardPageEventArgs e)
        {
            // With no Modbus controller the page is always FlashDevice. Otherwise Devices[0] is
            // read, so the controller must hold at least one device.
            if (this._ModbusController != null)
            {
                // A null additional file type string sends the wizard to FlashModbusDevice
                // whatever the flash type is. For example, a non-null string with
                // FlashInverter.Config goes to PageJTag, and a non-null string with any value not
                // tested below goes to FlashModbusCfgDevice.
                if (this._ModbusController.Devices[0].AdditionalFileTypeIdString == null)
                {
                    e.NewPage = "FlashModbusDevice";
                }
                else if (_FlashType == FlashInverter.Firmware)
                {
                    e.NewPage = "FlashModbusDevice";
                }
                else if (_FlashType == FlashInverter.Data)
                {
                    e.NewPage = "FlashModbusDevice";
                }
                else if (_FlashType == FlashInverter.Config)
                {
                    e.NewPage = "PageJTag";
                }
                else
                {
                    e.NewPage = "FlashModbusCfgDevice";
                }
            }
            else
            {
                e.NewPage = "FlashDevice";
            }

            // Pushes this page's state to the shared panel so the next page reads the same
            // objects. BackPage is set to this page's name so that page can navigate back here.
            this.feuuPanel.DeviceList = this._DeviceDataList;
            this.feuuPanel.SelectedDeviceInformation = this._SelectedData;
            this.feuuPanel.ModbusController = this._ModbusController;
            this.feuuPanel.BackPage = this.Name;
        }

        /// <summary>
        /// When user clicks back
        /// </summary>
        /// <param name="sender">Event owner</param>
        /// <param name="e">Event arguments</param>
        private void WizardMiddlePageSupportSoftwareDetails_WizardBack(object sender, WizardPageEventArgs e)
        {
            // When no back page is recorded, e.NewPage is left unchanged and the wizard's default
            // back target applies.
            if (this.feuuPanel.BackPage != string.Empty)
            {
                e.NewPage = this.feuuPanel.BackPage;
            }

            this.feuuPanel.DeviceList = this._DeviceDataList;
            this.feuuPanel.SelectedDeviceInformation = this._SelectedData;
        }

        /// <summary>
        /// This occurs when the page is activated 
        /// </summary>
        /// <param name="sender">Event owner</param>
        /// <param name="e">Event arguments</param>
        private void WizardMiddlePageSupportSoftwareDetails_SetActive(object sender, CancelEventArgs e)
        {
            // Defect #21550 - FA2828v2 : FEUU Selects Support Software in Front End UI not shown... 
            //it would not recognize the fact that this support SB was being requested to be 
            //programmed instead of the "code" SB.
            this._DeviceDataList = this.feuuPanel.DeviceList;

            // Another page may have replaced these objects on the panel while this page was
            // hidden, so they are reloaded on every activation.
            this._SelectedData = this.feuuPanel.SelectedDeviceInformation;
            this._ModbusController = this.feuuPanel.ModbusController;

            this._FlashType = feuuPanel.FlashInverterType;

            this.SetWizardButtons(WizardButtons.Next);

            // The lookup is keyed by the selected support software ID rather than the main
            // software ID.
            this._SupportEmbeddedSoftware =
                Business.SupportEmbeddedSoftwareBL.GetSupportEmbeddedSoftwareByID(
                    this._SelectedData.SupportEmbeddedSoftwareID);
            // The D number is only looked up when the software was found; otherwise it stays null.
            this._DNumber = this._SupportEmbeddedSoftware != null
                ? Business.DNumberBL.GetDNumberByID(this._SupportEmbeddedSoftware.SupportDNumberID)
                : null;
            // The generation is looked up whether or not the software was found.
            this._Generation = Business.GenerationBL.GetGenerationByID(this._SelectedData.GenerationID);

            // UpdateUI runs only when the software exists. On failure a message is shown, but
            // e.Cancel is not set, so the page still activates and the fields keep their previous
            // contents.
            if (this._SupportEmbeddedSoftware != null)
            {
                this.UpdateUI();
                return;
            }

            MessageBox.Show("Unable to read information about your selected software.",
                "FEUU",
                MessageBoxButtons.OK,
                MessageBoxIcon.Error);
        }

        #endregion

        /// <summary>
        /// Check for File Type
        /// </summary>
        /// <param name="SoftwareID">Software ID</param>
        /// <param name="FileType">File type</param>
        private bool CheckForFileType(Guid SoftwareID, Guid FileType)
        {
            return true;
        }

        #region Update UI

        /// <summary>
        /// Update UI fields
        /// </summary>
        private void UpdateUI()
        {
            // Values are copied straight into disabled controls, so the user sees them but cannot
            // edit them.
            this.checkBoxSoftwareCurrentVersion.Checked = this._SupportEmbeddedSoftware.CurrentReleaseVersion;
            this.checkBoxReleaseVersion.Checked = this._SupportEmbeddedSoftware.ReleaseVersion;

            this.textBoxSoftwareDate.Text = this._SupportEmbeddedSoftware.GeneratedOn;
            this.textBoxSoftwareInfo.Text = this._SupportEmbeddedSoftware.Description;
            this.textBoxSoftwareName.Text = this._SupportEmbeddedSoftware.Name;

            this.textBoxSoftwareVersion.Text = this._DNumber.NumberAndIssue;
            this.textBoxSoftwareHardware.Text = this._Generation.Name;

            this.GetFileDataForSoftware();
        }

        /// <summary>
        /// Get File Data for Software
        /// </summary>
        private void GetFileDataForSoftware()
        {

        }

        #endregion

        private void WizardMiddlePageSupportSoftwareDetails_WizardCancelled(object sender, CancelEventArgs e)
        {
            // Only delegates to the panel; e.Cancel is not touched, so cancellation is not blocked
            // here.
            feuuPanel.RestoreCores();
        }

        // Added for Multiple File Support FA2828v4
        private Guid SetFileTypeID(string LookFor)
        {
            // Compares both strings in lower case, so "EMBEDDED" matches a type of "Embedded". The
            // first match wins, and Guid.Empty is returned when nothing matches.
            Guid RetVal = Guid.Empty;
            foreach (FileType ft in this._Filetypes)
            {
                if (ft.Type.ToLower() == LookFor.ToLower())
                {
                    RetVal = ft.ID;
                    break;
                }
            }

            return RetVal;
        }
    }
}
