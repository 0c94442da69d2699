/*
 * Records what should follow an inverter flash in the selection shared through the FEUUPanel.
 * Activation reloads the device list, selection and controller from the panel and refills the
 * software list. Next either jumps to the completion page, or stores the software, the flash mode
 * and a fresh parameter-set list, sets the panel's flash type and moves to the parameter-set page.
 * Both routes write the state back to the panel and set the panel's BackPage to this page.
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
using Selronex.Toolkit.Modbus.FeuuEngine;
using Selronex.Toolkit.Modbus.MainController;
using Selronex.Toolkit.Wizard.Ui;

namespace Selronex.Toolkit.Addins.Feuu
{
    /// <summary>
    /// Asks what to flash to the inverter's configuration: its software and a parameter set
    /// (SingleImageFlash), a parameter set only (ParameterFile), or nothing more. The pages after
    /// it read the inverter software chosen here and pick from the parameter sets listed in the
    /// selection (WizardMiddlePageModbusInverterSelectParameterSet). The flash pages come here
    /// (ChooseWhatToDoModbusCfg) when their flash leaves a configuration step to do.
    /// </summary>
    public class WizardMiddlePageChooseFlashInverterCfg : InternalWizardPage
    {
        /// <summary>
        /// Working copies of the panel's shared state. SetActive replaces them on every activation
        /// and Next writes them back, so the constructor's values only last until the page is first
        /// shown.
        /// </summary>
        private List<DeviceData> _DeviceDataList;
        private SelectedInfo _SelectedData;
        private MainController _ModbusController;
        private readonly FEUUPanel feuuPanel;
        private readonly ILoggingService loggingService;

        private IContainer components;
        private RadioButton radioButtonSoftwareAndParameters;
        private RadioButton radioButtonParametersOnly;
        private RadioButton radioButtonNothing;
        private Label labelSoftware;
        private ComboBox comboBoxSoftware;

        public WizardMiddlePageChooseFlashInverterCfg(ref List<DeviceData> deviceDataList, ref SelectedInfo selectedData, ref MainController modbusController, FEUUPanel feuuPanel, ILoggingService loggingService)
        {
            if (loggingService == null)
            {
                throw new ArgumentNullException(nameof(loggingService));
            }

            InitializeComponent();
            // Must come after InitializeComponent, which sets the designer name. This is the name
            // the other pages route to and the one Next stores as BackPage.
            Name = "ChooseWhatToDoModbusCfg";
            Banner.Title = "What would you like to do?";
            Banner.Subtitle = "Choose what to flash to the inverter.";
            Dock = DockStyle.Fill;
            _DeviceDataList = deviceDataList;
            _SelectedData = selectedData;
            _ModbusController = modbusController;
            this.feuuPanel = feuuPanel;
            this.loggingService = loggingService;
        }

        private void WizardMiddlePageChooseFlashInverterCfg_SetActive(object sender, CancelEventArgs e)
        {
            _DeviceDataList = feuuPanel.DeviceList;
            _SelectedData = feuuPanel.SelectedDeviceInformation;
            _ModbusController = feuuPanel.ModbusController;
            // Rebinding on each activation reloads the list. An empty list leaves SelectedItem
            // null, which Next rejects.
            comboBoxSoftware.DataSource = InverterEmbeddedSoftwareBL.GetInverterEmbeddedSoftwareList();
            comboBoxSoftware.DisplayMember = "Name";
            SetWizardButtons(WizardButtons.Back | WizardButtons.Next);
        }

        private void WizardMiddlePageChooseFlashInverterCfg_WizardNext(object sender, WizardPageEventArgs e)
        {
            // Nothing more skips the software and parameter fields entirely, but still writes the
            // state back and sets BackPage below.
            if (radioButtonNothing.Checked)
            {
                e.NewPage = "WizardCompletePage";
            }
            else
            {
                var software = comboBoxSoftware.SelectedItem as InverterEmbeddedSoftware;
                if (software == null)
                {
                    MessageBox.Show("You must select the inverter software", "FEUU", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Cancelling keeps the page open, and returning here leaves the panel's state
                    // and BackPage untouched.
                    e.Cancel = true;
                    return;
                }

                _SelectedData.InverterEmbeddedSoftwareID = software.ID;
                _SelectedData.FlashInverterSoftwareAndParameters = radioButtonSoftwareAndParameters.Checked;
                // Reset on every Next through this branch, so a parameter set picked on an earlier
                // pass is dropped.
                _SelectedData.InverterParameterInformationID = Guid.Empty;
                _SelectedData.InverterParameterInformationList = InverterParameterInformationBL.GetInverterParameterInformationList();
                // Replaces the SingleImageFlash the inverter search page set, so parameters only
                // becomes ParameterFile.
                feuuPanel.FlashInverterType = radioButtonSoftwareAndParameters.Checked ? FlashInverter.SingleImageFlash : FlashInverter.ParameterFile;
                e.NewPage = "WizardMiddlePageModbusInverterSelectParameterSet";
            }

            feuuPanel.DeviceList = _DeviceDataList;
            feuuPanel.SelectedDeviceInformation = _SelectedData;
            feuuPanel.ModbusController = _ModbusController;
            feuuPanel.BackPage = Name;
        }

        private void WizardMiddlePageChooseFlashInverterCfg_WizardBack(object sender, WizardPageEventArgs e)
        {
            if (feuuPanel.BackPage != string.Empty)
            {
                e.NewPage = feuuPanel.BackPage;
            }
        }

        private void WizardMiddlePageChooseFlashInverterCfg_WizardCancelled(object sender, CancelEventArgs e)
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
        /// Wires the four wizard events. The first radio button starts checked, so software and
        /// parameters is the default.
        /// </summary>
        private void InitializeComponent()
        {
            this.radioButtonSoftwareAndParameters = new RadioButton();
            this.radioButtonParametersOnly = new RadioButton();
            this.radioButtonNothing = new RadioButton();
            this.labelSoftware = new Label();
            this.comboBoxSoftware = new ComboBox();
            this.SuspendLayout();
            // 
            // Banner
            // 
            this.Banner.Size = new Size(554, 81);
            this.Banner.Subtitle = "";
            this.Banner.Title = "";
            // 
            // radioButtonSoftwareAndParameters
            // 
            this.radioButtonSoftwareAndParameters.AutoSize = true;
            this.radioButtonSoftwareAndParameters.Checked = true;
            this.radioButtonSoftwareAndParameters.Location = new Point(30, 100);
            this.radioButtonSoftwareAndParameters.Name = "radioButtonSoftwareAndParameters";
            this.radioButtonSoftwareAndParameters.TabStop = true;
            this.radioButtonSoftwareAndParameters.Text = "Flash the inverter software and a parameter set.";
            // 
            // radioButtonParametersOnly
            // 
            this.radioButtonParametersOnly.AutoSize = true;
            this.radioButtonParametersOnly.Location = new Point(30, 125);
            this.radioButtonParametersOnly.Name = "radioButtonParametersOnly";
            this.radioButtonParametersOnly.Text = "Flash a parameter set only.";
            // 
            // radioButtonNothing
            // 
            this.radioButtonNothing.AutoSize = true;
            this.radioButtonNothing.Location = new Point(30, 150);
            this.radioButtonNothing.Name = "radioButtonNothing";
            this.radioButtonNothing.Text = "Nothing more.";
            // 
            // labelSoftware
            // 
            this.labelSoftware.AutoSize = true;
            this.labelSoftware.Location = new Point(30, 185);
            this.labelSoftware.Name = "labelSoftware";
            this.labelSoftware.Text = "Inverter software:";
            // 
            // comboBoxSoftware
            // 
            this.comboBoxSoftware.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxSoftware.Location = new Point(140, 182);
            this.comboBoxSoftware.Name = "comboBoxSoftware";
            this.comboBoxSoftware.Size = new Size(380, 21);
            // 
            // WizardMiddlePageChooseFlashInverterCfg
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.Controls.Add(this.radioButtonSoftwareAndParameters);
            this.Controls.Add(this.radioButtonParametersOnly);
            this.Controls.Add(this.radioButtonNothing);
            this.Controls.Add(this.labelSoftware);
            this.Controls.Add(this.comboBoxSoftware);
            this.Name = "WizardMiddlePageChooseFlashInverterCfg";
            this.Size = new Size(554, 286);
            this.SetActive += new CancelEventHandler(this.WizardMiddlePageChooseFlashInverterCfg_SetActive);
            this.WizardNext += new EventHandler<WizardPageEventArgs>(this.WizardMiddlePageChooseFlashInverterCfg_WizardNext);
            this.WizardBack += new EventHandler<WizardPageEventArgs>(this.WizardMiddlePageChooseFlashInverterCfg_WizardBack);
            this.WizardCancelled += new CancelEventHandler(this.WizardMiddlePageChooseFlashInverterCfg_WizardCancelled);
            this.Controls.SetChildIndex(this.Banner, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
