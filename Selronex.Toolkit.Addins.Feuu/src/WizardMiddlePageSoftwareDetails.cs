/*
 * Shows details of the selected executive embedded software on a wizard page and picks the page
 * that follows. On activation it pulls the device list, selection, Modbus controller and flash
 * type from the shared FEUUPanel. It then looks up the software record, its D number and its
 * generation through the business layer, and fills read-only controls. On Next it routes to a
 * Modbus, JTag, FTP or plain flash page and writes its state back to the panel, so the panel
 * carries state between pages.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Selronex.Toolkit.Addins.Feuu.Business;
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Modbus;
using Selronex.Toolkit.Plf.TcpIp.CommsCore;
using Selronex.Toolkit.Wizard.Ui;

namespace Selronex.Toolkit.Addins.Feuu
{
    public class WizardMiddlePageSoftwareDetails : InternalWizardPage
    {
        /// <summary>
        /// Reloaded on each activation; null means the lookup failed, which also makes
        /// IsExecSoftwareFtpUpgrade return false.
        /// </summary>
        private DataObjects.ExecutiveEmbeddedSoftware executiveEmbeddedSoftware;
        private DataObjects.DNumber dNumber;
        private DataObjects.Generation generation;
        private Modbus.MainController.MainController modbusController;
        readonly FEUUPanel feuuPanel;
        readonly ILoggingService loggingService;
        /// <summary>
        /// Copied from the panel on activation and consulted only when a Modbus controller exists
        /// and its first device reports an additional file type.
        /// </summary>
        Modbus.FeuuEngine.FlashInverter flashType;

        private IContainer components;
        private Label labelSoftwareCurrentVersion;
        private Label labelSoftwareReleaseVersion;
        private CheckBox checkBoxSoftwareCurrentVersion;
        private CheckBox checkBoxReleaseVersion;
        private Label labelSoftwareDate;
        private TextBox textBoxSoftwareInfo;
        private Label labelSoftwareInfo;
        private TextBox textBoxSoftwareVersion;
        private Label labelSoftwareVersion;
        private TextBox textBoxSoftwareName;
        private Label labelSoftwareName;
        private Label labelSoftwareHardwareID;
        private TextBox textBoxSoftwareHardware;
        private TextBox textBoxSoftwareDate;
        private SoftwareFilesUI softwareFilesUI1;

        /// <summary>
        /// Starts empty, is replaced by the constructor argument, then by the panel's list on each
        /// activation.
        /// </summary>
        private List<DataObjects.DeviceData> deviceDataList = new List<DataObjects.DeviceData>();
        private SelectedInfo selectedData = new SelectedInfo();
        private Guid fileTypeIDEmbeddedSoftware = Guid.Empty;
        private Guid fileTypeIDSuppProcBinary = Guid.Empty;
        private Guid fileTypeIDInvProgBinary = Guid.Empty;
        private Guid fileTypeIDInvDataBinary = Guid.Empty;
        private Guid fileTypeIDInvParameter = Guid.Empty;
        private Guid fileTypeIdjTagInvParameter = Guid.Empty;
        private readonly List<DataObjects.FileType> filetypes = new List<DataObjects.FileType>();

        /// <summary>
        /// The ref parameters hand over the references the caller's variables hold now; SetActive
        /// later overwrites these fields from the panel.
        /// </summary>
        public WizardMiddlePageSoftwareDetails(ref List<DataObjects.DeviceData> deviceDataList, ref SelectedInfo selectedData,
            ref Modbus.MainController.MainController modbusController, FEUUPanel feuuPanel, ILoggingService loggingService)
        {
            if (loggingService == null)
            {
                throw new ArgumentNullException("loggingService");
            }

            // Runs before the banner text is set, because the designer code clears Banner.Title
            // and Banner.Subtitle.
            InitializeComponent();
            Name = "SoftwareDetails";
            Banner.Title = "Software Details";
            Banner.Subtitle = "Embedded software details:";
            Dock = DockStyle.Fill;
            this.deviceDataList = deviceDataList;
            this.selectedData = selectedData;
            this.modbusController = modbusController;
            this.feuuPanel = feuuPanel;
            this.loggingService = loggingService;
        }

        private void WizardMiddlePageSoftwareDetails_WizardNext(object sender, WizardPageEventArgs e)
        {
            if (modbusController != null)
            {
                // Only Devices[0] is inspected; a null string sends to FlashModbusDevice whatever
                // flashType is. Example: non-null string with flashType JTag gives "PageJTag", and
                // a value other than the three listed gives "FlashModbusCfgDevice".
                if (modbusController.Devices[0].AdditionalFileTypeIdString == null)
                    e.NewPage = "FlashModbusDevice";
                else
                {
                    if(flashType == Modbus.FeuuEngine.FlashInverter.Inverter)
                        e.NewPage = "FlashModbusDevice";
                    else if (flashType == Modbus.FeuuEngine.FlashInverter.Executive)
                        e.NewPage = "FlashModbusDevice";
                    else if (flashType == Modbus.FeuuEngine.FlashInverter.JTag)
                        e.NewPage = "PageJTag";
                    else
                        e.NewPage = "FlashModbusCfgDevice";
                }
            }
            else
            {
                // With no Modbus controller, the FTP page is chosen only when
                // IsExecSoftwareFtpUpgrade holds, otherwise the plain flash page.
                if (IsExecSoftwareFtpUpgrade())
                {
                    e.NewPage = "WizardMiddlePageFtpFlash";
                }
                else
                {
                    e.NewPage = "FlashDevice";                    
                }
            }

            // Written back after the page is chosen so the next page reads the same data from the
            // panel; BackPage set to Name ("SoftwareDetails") lets that page return here.
            feuuPanel.DeviceList = deviceDataList;
            feuuPanel.SelectedDeviceInformation = selectedData;
            feuuPanel.ModbusController = modbusController;
            feuuPanel.BackPage = Name;
        }


        /// <summary>
        /// Determine if the Executive software is to be upgraded via FTP.
        /// </summary>
        /// <returns>True if the executive embedded software is to be upgraded via FTP.</returns>
        private bool IsExecSoftwareFtpUpgrade()
        {
            if (deviceDataList == null || !deviceDataList.Any())
            {
                return false;
            }

            // Only the first device decides, and all four conditions must hold: a TcpIpCore K70
            // device that is FTP capable, with software loaded, gives true; any other core gives
            // false.
            var device = deviceDataList.First();

            return device.ComsCore is TcpIpCore &&
                   device.IsK70Controller &&
                   device.FtpCapable &&
                   executiveEmbeddedSoftware != null;
        }


        private void WizardMiddlePageSoftwareDetails_WizardBack(object sender, WizardPageEventArgs e)
        {
            // An empty BackPage leaves e.NewPage as the event supplied it.
            if (feuuPanel.BackPage != string.Empty)
                e.NewPage = feuuPanel.BackPage;

            feuuPanel.DeviceList = deviceDataList;
            feuuPanel.SelectedDeviceInformation = selectedData;
        }

        private void WizardMiddlePageSoftwareDetails_SetActive(object sender, CancelEventArgs e)
        {
            // Refreshed from the panel on every activation because earlier pages may have replaced
            // these objects.
            deviceDataList = feuuPanel.DeviceList;
            selectedData = feuuPanel.SelectedDeviceInformation;
            modbusController = feuuPanel.ModbusController;
            flashType = feuuPanel.FlashInverterType;

            // Next is enabled first and cut back to Back only when the software lookup fails, so
            // the user cannot advance without a record.
            SetWizardButtons(WizardButtons.Next);

            executiveEmbeddedSoftware = ExecutiveEmbeddedSoftwareBL.GetExecutiveEmbeddedSoftwareByID(selectedData.ExecutiveEmbeddedSoftwareID);

            if (executiveEmbeddedSoftware != null)
            {
                // Neither result is null-checked here; UpdateUI dereferences both.
                dNumber = DNumberBL.GetDNumberByID(executiveEmbeddedSoftware.ExecDNumberID);
                generation = GenerationBL.GetGenerationByID(selectedData.GenerationID);

                UpdateUI();
            }
            else
            {
                SetWizardButtons(WizardButtons.Back);

                MessageBox.Show("Unable to read information about your selected software.", "FEUU", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Returns true for any arguments without examining them.
        /// </summary>
        private bool CheckForFileType(Guid SoftwareID, Guid FileType)
        {
            return true;
        }

        private void UpdateUI()
        {
            // The check boxes and text boxes are disabled in the designer, so these values are
            // display only.
            checkBoxSoftwareCurrentVersion.Checked = executiveEmbeddedSoftware.CurrentReleaseVersion;
            checkBoxReleaseVersion.Checked = executiveEmbeddedSoftware.ReleaseVersion;
            textBoxSoftwareDate.Text = executiveEmbeddedSoftware.GeneratedOn;
            textBoxSoftwareInfo.Text = executiveEmbeddedSoftware.Description;
            textBoxSoftwareName.Text = executiveEmbeddedSoftware.Name;
            textBoxSoftwareVersion.Text = dNumber.NumberAndIssue;
            textBoxSoftwareHardware.Text = generation.Name;
            GetFileDataForSoftware();
        }

        private void GetFileDataForSoftware()
        {
        }

        private void WizardMiddlePageSoftwareDetails_WizardCancelled(object sender, CancelEventArgs e)
        {
            feuuPanel.RestoreCores();
        }

        /// <summary>
        /// Case-insensitive linear search of filetypes via ToLower; the first match wins. Example:
        /// "BIN" matches a type named "bin"; no match or an empty list gives Guid.Empty.
        /// </summary>
        private Guid SetFileTypeID(string LookFor)
        {
            Guid result = Guid.Empty;

            foreach (DataObjects.FileType f in filetypes)
            {
                if (f.Type.ToLower() == LookFor.ToLower())
                {
                    result = f.ID;
                    break;
                }
            }
            return result;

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
        /// Builds the fixed 622 by 453 layout and wires the SetActive, Next, Back and Cancelled
        /// events to the handlers above. Each SetChildIndex call moves a control to index 0 in
        /// turn, so softwareFilesUI1, set last, ends at the front of the z-order.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelSoftwareCurrentVersion = new Label();
            this.labelSoftwareReleaseVersion = new Label();
            this.checkBoxSoftwareCurrentVersion = new CheckBox();
            this.checkBoxReleaseVersion = new CheckBox();
            this.labelSoftwareDate = new Label();
            this.textBoxSoftwareInfo = new TextBox();
            this.labelSoftwareInfo = new Label();
            this.textBoxSoftwareVersion = new TextBox();
            this.labelSoftwareVersion = new Label();
            this.textBoxSoftwareName = new TextBox();
            this.labelSoftwareName = new Label();
            this.labelSoftwareHardwareID = new Label();
            this.textBoxSoftwareHardware = new TextBox();
            this.textBoxSoftwareDate = new TextBox();
            this.softwareFilesUI1 = new SoftwareFilesUI();
            this.SuspendLayout();
            // 
            // Banner
            // 
            this.Banner.Size = new Size(622, 81);
            this.Banner.Subtitle = "";
            this.Banner.Title = "";
            // 
            // labelSoftwareCurrentVersion
            // 
            this.labelSoftwareCurrentVersion.AutoSize = true;
            this.labelSoftwareCurrentVersion.Location = new Point(511, 225);
            this.labelSoftwareCurrentVersion.Name = "labelSoftwareCurrentVersion";
            this.labelSoftwareCurrentVersion.Size = new Size(79, 13);
            this.labelSoftwareCurrentVersion.TabIndex = 43;
            this.labelSoftwareCurrentVersion.Text = "Current Version";
            // 
            // labelSoftwareReleaseVersion
            // 
            this.labelSoftwareReleaseVersion.AutoSize = true;
            this.labelSoftwareReleaseVersion.Location = new Point(328, 225);
            this.labelSoftwareReleaseVersion.Name = "labelSoftwareReleaseVersion";
            this.labelSoftwareReleaseVersion.Size = new Size(83, 13);
            this.labelSoftwareReleaseVersion.TabIndex = 42;
            this.labelSoftwareReleaseVersion.Text = "Release version";
            // 
            // checkBoxSoftwareCurrentVersion
            // 
            this.checkBoxSoftwareCurrentVersion.AutoSize = true;
            this.checkBoxSoftwareCurrentVersion.Enabled = false;
            this.checkBoxSoftwareCurrentVersion.Location = new Point(596, 225);
            this.checkBoxSoftwareCurrentVersion.Name = "checkBoxSoftwareCurrentVersion";
            this.checkBoxSoftwareCurrentVersion.Size = new Size(15, 14);
            this.checkBoxSoftwareCurrentVersion.TabIndex = 41;
            this.checkBoxSoftwareCurrentVersion.UseVisualStyleBackColor = true;
            // 
            // checkBoxReleaseVersion
            // 
            this.checkBoxReleaseVersion.AutoSize = true;
            this.checkBoxReleaseVersion.Enabled = false;
            this.checkBoxReleaseVersion.Location = new Point(413, 225);
            this.checkBoxReleaseVersion.Name = "checkBoxReleaseVersion";
            this.checkBoxReleaseVersion.Size = new Size(15, 14);
            this.checkBoxReleaseVersion.TabIndex = 40;
            this.checkBoxReleaseVersion.UseVisualStyleBackColor = true;
            // 
            // labelSoftwareDate
            // 
            this.labelSoftwareDate.AutoSize = true;
            this.labelSoftwareDate.Location = new Point(3, 225);
            this.labelSoftwareDate.Name = "labelSoftwareDate";
            this.labelSoftwareDate.Size = new Size(30, 13);
            this.labelSoftwareDate.TabIndex = 38;
            this.labelSoftwareDate.Text = "Date";
            // 
            // textBoxSoftwareInfo
            // 
            this.textBoxSoftwareInfo.Enabled = false;
            this.textBoxSoftwareInfo.Location = new Point(88, 142);
            this.textBoxSoftwareInfo.Multiline = true;
            this.textBoxSoftwareInfo.Name = "textBoxSoftwareInfo";
            this.textBoxSoftwareInfo.Size = new Size(523, 70);
            this.textBoxSoftwareInfo.TabIndex = 36;
            // 
            // labelSoftwareInfo
            // 
            this.labelSoftwareInfo.AutoSize = true;
            this.labelSoftwareInfo.Location = new Point(3, 148);
            this.labelSoftwareInfo.Name = "labelSoftwareInfo";
            this.labelSoftwareInfo.Size = new Size(25, 13);
            this.labelSoftwareInfo.TabIndex = 37;
            this.labelSoftwareInfo.Text = "Info";
            // 
            // textBoxSoftwareVersion
            // 
            this.textBoxSoftwareVersion.Enabled = false;
            this.textBoxSoftwareVersion.Location = new Point(396, 117);
            this.textBoxSoftwareVersion.Name = "textBoxSoftwareVersion";
            this.textBoxSoftwareVersion.Size = new Size(215, 20);
            this.textBoxSoftwareVersion.TabIndex = 34;
            // 
            // labelSoftwareVersion
            // 
            this.labelSoftwareVersion.AutoSize = true;
            this.labelSoftwareVersion.Location = new Point(328, 120);
            this.labelSoftwareVersion.Name = "labelSoftwareVersion";
            this.labelSoftwareVersion.Size = new Size(42, 13);
            this.labelSoftwareVersion.TabIndex = 35;
            this.labelSoftwareVersion.Text = "Version";
            // 
            // textBoxSoftwareName
            // 
            this.textBoxSoftwareName.Enabled = false;
            this.textBoxSoftwareName.Location = new Point(88, 91);
            this.textBoxSoftwareName.Name = "textBoxSoftwareName";
            this.textBoxSoftwareName.Size = new Size(523, 20);
            this.textBoxSoftwareName.TabIndex = 32;
            // 
            // labelSoftwareName
            // 
            this.labelSoftwareName.AutoSize = true;
            this.labelSoftwareName.Location = new Point(3, 94);
            this.labelSoftwareName.Name = "labelSoftwareName";
            this.labelSoftwareName.Size = new Size(35, 13);
            this.labelSoftwareName.TabIndex = 33;
            this.labelSoftwareName.Text = "Name";
            // 
            // labelSoftwareHardwareID
            // 
            this.labelSoftwareHardwareID.AutoSize = true;
            this.labelSoftwareHardwareID.Location = new Point(3, 122);
            this.labelSoftwareHardwareID.Name = "labelSoftwareHardwareID";
            this.labelSoftwareHardwareID.Size = new Size(53, 13);
            this.labelSoftwareHardwareID.TabIndex = 30;
            this.labelSoftwareHardwareID.Text = "Hardware";
            // 
            // textBoxSoftwareHardware
            // 
            this.textBoxSoftwareHardware.Enabled = false;
            this.textBoxSoftwareHardware.Location = new Point(88, 117);
            this.textBoxSoftwareHardware.Name = "textBoxSoftwareHardware";
            this.textBoxSoftwareHardware.Size = new Size(215, 20);
            this.textBoxSoftwareHardware.TabIndex = 44;
            // 
            // textBoxSoftwareDate
            // 
            this.textBoxSoftwareDate.Enabled = false;
            this.textBoxSoftwareDate.Location = new Point(88, 222);
            this.textBoxSoftwareDate.Name = "textBoxSoftwareDate";
            this.textBoxSoftwareDate.Size = new Size(215, 20);
            this.textBoxSoftwareDate.TabIndex = 46;
            // 
            // softwareFilesUI1
            // 
            this.softwareFilesUI1.Location = new Point(6, 248);
            this.softwareFilesUI1.MinimumSize = new Size(400, 200);
            this.softwareFilesUI1.Name = "softwareFilesUI1";
            this.softwareFilesUI1.Size = new Size(605, 200);
            this.softwareFilesUI1.TabIndex = 47;
            // 
            // WizardMiddlePageSoftwareDetails
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.BackColor = SystemColors.Control;
            this.Controls.Add(this.softwareFilesUI1);
            this.Controls.Add(this.textBoxSoftwareDate);
            this.Controls.Add(this.textBoxSoftwareHardware);
            this.Controls.Add(this.labelSoftwareCurrentVersion);
            this.Controls.Add(this.labelSoftwareReleaseVersion);
            this.Controls.Add(this.checkBoxSoftwareCurrentVersion);
            this.Controls.Add(this.checkBoxReleaseVersion);
            this.Controls.Add(this.labelSoftwareDate);
            this.Controls.Add(this.textBoxSoftwareInfo);
            this.Controls.Add(this.labelSoftwareInfo);
            this.Controls.Add(this.textBoxSoftwareVersion);
            this.Controls.Add(this.labelSoftwareVersion);
            this.Controls.Add(this.textBoxSoftwareName);
            this.Controls.Add(this.labelSoftwareName);
            this.Controls.Add(this.labelSoftwareHardwareID);
            this.Name = "WizardMiddlePageSoftwareDetails";
            this.Size = new Size(622, 453);
            this.SetActive += new CancelEventHandler(this.WizardMiddlePageSoftwareDetails_SetActive);
            this.WizardNext += new EventHandler<WizardPageEventArgs>(this.WizardMiddlePageSoftwareDetails_WizardNext);
            this.WizardBack += new EventHandler<WizardPageEventArgs>(this.WizardMiddlePageSoftwareDetails_WizardBack);
            this.WizardCancelled += new CancelEventHandler(this.WizardMiddlePageSoftwareDetails_WizardCancelled);
            this.Controls.SetChildIndex(this.Banner, 0);
            this.Controls.SetChildIndex(this.labelSoftwareHardwareID, 0);
            this.Controls.SetChildIndex(this.labelSoftwareName, 0);
            this.Controls.SetChildIndex(this.textBoxSoftwareName, 0);
            this.Controls.SetChildIndex(this.labelSoftwareVersion, 0);
            this.Controls.SetChildIndex(this.textBoxSoftwareVersion, 0);
            this.Controls.SetChildIndex(this.labelSoftwareInfo, 0);
            this.Controls.SetChildIndex(this.textBoxSoftwareInfo, 0);
            this.Controls.SetChildIndex(this.labelSoftwareDate, 0);
            this.Controls.SetChildIndex(this.checkBoxReleaseVersion, 0);
            this.Controls.SetChildIndex(this.checkBoxSoftwareCurrentVersion, 0);
            this.Controls.SetChildIndex(this.labelSoftwareReleaseVersion, 0);
            this.Controls.SetChildIndex(this.labelSoftwareCurrentVersion, 0);
            this.Controls.SetChildIndex(this.textBoxSoftwareHardware, 0);
            this.Controls.SetChildIndex(this.textBoxSoftwareDate, 0);
            this.Controls.SetChildIndex(this.softwareFilesUI1, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
