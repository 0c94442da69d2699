/*
 * Shows a wizard page with two choices: apply the default flash image or choose from a list of
 * flash images. Each time the page becomes active, it loads the device list, the selection and the
 * controller from the shared FEUUPanel and sets which radio option is available or checked.
 * Clicking either radio button sets FlashDefault on the shared selection. Next and Back write the
 * list and selection back to the panel. Next also picks the following page and records this page
 * as the panel's BackPage.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Selronex.Toolkit.Addins.Feuu.DataObjects;
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Modbus.MainController;
using Selronex.Toolkit.Wizard.Ui;

namespace Selronex.Toolkit.Addins.Feuu
{
    /// <summary>
    /// Wizard page that asks the user if they want to load the default software or choose their own to load onto the device
    /// </summary>
    public class WizardMiddlePageChoose : InternalWizardPage
    {
        /// <summary>
        /// These three fields start with the constructor's values but are replaced from the panel
        /// on every activation.
        /// </summary>
        private MainController _ModbusController;
        private List<DeviceData> _DeviceDataList = new List<DeviceData>();
        private SelectedInfo _SelectedData = new SelectedInfo();
        private string _Comsport = "";
        private readonly FEUUPanel feuuPanel;
        private readonly ILoggingService loggingService;
        private IContainer components;
        private RadioButton radioButtonDefaultSoftware;
        private RadioButton radioButtonSelectSoftware;

        /// <summary>
        /// The ref parameters are only read here, so if a caller later reassigns its variables, the
        /// stored fields do not change.
        /// </summary>
        public WizardMiddlePageChoose(ref List<DeviceData> deviceDataList,
                                      ref SelectedInfo selectedData,
                                      ref MainController modbusController,
                                      FEUUPanel feuuPanel,
                                      ILoggingService loggingService)
        {
            if (loggingService == null)
            {
                throw new ArgumentNullException(nameof(loggingService));
            }

            this.InitializeComponent();
            // This must run after InitializeComponent, which sets Name to
            // "WizardMiddlePageChoose". Next stores this name as the panel's BackPage.
            this.Name = "ChooseWhatToDo";
            this.Banner.Title = "What would you like to do?";
            this.Banner.Subtitle = "Select from the options below.";
            this.Dock = DockStyle.Fill;
            this._DeviceDataList = deviceDataList;
            this._SelectedData = selectedData;
            this._ModbusController = modbusController;
            this.feuuPanel = feuuPanel;
            this.loggingService = loggingService;
        }

        /// <summary>
        /// The default option goes straight to "SoftwareDetails". Otherwise the user is sent to the
        /// image list page.
        /// </summary>
        private void WizardMiddlePageChoose_WizardNext(object sender, WizardPageEventArgs e)
        {
            if (this.radioButtonDefaultSoftware.Checked)
            {
                e.NewPage = "SoftwareDetails";
            }
            else
            {
                e.NewPage = "WizardMiddlePageSelectSoftware";
            }

            this.feuuPanel.DeviceList = this._DeviceDataList;
            this.feuuPanel.SelectedDeviceInformation = this._SelectedData;
            this.feuuPanel.BackPage = this.Name;
        }

        private void WizardMiddlePageChoose_WizardBack(object sender, WizardPageEventArgs e)
        {
            // If BackPage is empty, NewPage is left as the wizard set it.
            if (this.feuuPanel.BackPage != string.Empty)
            {
                e.NewPage = this.feuuPanel.BackPage;
            }

            this.feuuPanel.DeviceList = this._DeviceDataList;
            this.feuuPanel.SelectedDeviceInformation = this._SelectedData;
        }

        private void WizardMiddlePageChoose_SetActive(object sender, CancelEventArgs e)
        {
            // State is read back on each activation, so changes that other pages made to the panel
            // are picked up.
            this._DeviceDataList = this.feuuPanel.DeviceList;
            this._SelectedData = this.feuuPanel.SelectedDeviceInformation;
            this._ModbusController = this.feuuPanel.ModbusController;
            this.radioButtonSelectSoftware.Enabled = true;
            this.radioButtonSelectSoftware.Visible = true;

            // If several devices have a ComsCore, the last one wins. For example, when the first
            // and third of three devices qualify, the third device's ComsName is kept.
            foreach (DeviceData d in this._DeviceDataList)
            {
                if (d.ComsCore != null)
                {
                    this._Comsport = d.ComsName;
                }
            }

            // With no devices, the list option is forced on.
            if (this._DeviceDataList.Count == 0)
            {
                this.radioButtonSelectSoftware.Checked = true;
            }

            if (this._ModbusController != null)
            {
                // The name check ignores case and looks only at the first device. A match forces
                // the list option and disables the default one.
                if (this._ModbusController.Devices[0].Name.ToLower() == "gen4 inverter")
                {
                    this.radioButtonSelectSoftware.Checked = true;
                    this.radioButtonDefaultSoftware.Enabled = false;
                }
            }

            // Only the Next button is enabled on this page.
            this.SetWizardButtons(Wizard.Ui.WizardButtons.Next);
        }

        private void radioButtonSelectSoftware_Click(object sender, EventArgs e)
        {
            if (this.radioButtonSelectSoftware.Checked)
            {
                // FlashDefault follows whichever button was clicked last.
                this._SelectedData.FlashDefault = false;
            }
            else
            {
                this._SelectedData.FlashDefault = true;
            }
        }

        private void radioButtonDefaultSoftware_Click(object sender, EventArgs e)
        {
            if (this.radioButtonDefaultSoftware.Checked)
            {
                this._SelectedData.FlashDefault = true;
            }
            else
            {
                this._SelectedData.FlashDefault = false;
            }
        }

        private void WizardMiddlePageChoose_WizardCancelled(object sender, CancelEventArgs e)
        {
            // Cancelling asks the panel to restore its cores.
            this.feuuPanel.RestoreCores();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The default option starts checked, so FlashDefault is only set when the user clicks. The
        /// wizard event handlers are also wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.radioButtonDefaultSoftware = new RadioButton();
            this.radioButtonSelectSoftware = new RadioButton();
            this.SuspendLayout();
            //
            // Banner
            //
            this.Banner.Size = new Size(554, 81);
            this.Banner.Subtitle = "";
            this.Banner.Title = "";
            //
            // radioButtonDefaultSoftware
            //
            this.radioButtonDefaultSoftware.AutoSize = true;
            this.radioButtonDefaultSoftware.Checked = true;
            this.radioButtonDefaultSoftware.Location = new Point(30, 102);
            this.radioButtonDefaultSoftware.Name = "radioButtonDefaultSoftware";
            this.radioButtonDefaultSoftware.Size = new Size(216, 17);
            this.radioButtonDefaultSoftware.TabIndex = 5;
            this.radioButtonDefaultSoftware.TabStop = true;
            this.radioButtonDefaultSoftware.Text = "Apply Default Flash Image to Equipment.";
            this.radioButtonDefaultSoftware.UseVisualStyleBackColor = true;
            this.radioButtonDefaultSoftware.Click += new EventHandler(this.radioButtonDefaultSoftware_Click);
            //
            // radioButtonSelectSoftware
            //
            this.radioButtonSelectSoftware.AutoSize = true;
            this.radioButtonSelectSoftware.Location = new Point(30, 125);
            this.radioButtonSelectSoftware.Name = "radioButtonSelectSoftware";
            this.radioButtonSelectSoftware.Size = new Size(175, 17);
            this.radioButtonSelectSoftware.TabIndex = 6;
            this.radioButtonSelectSoftware.Text = "Choose from list of flash images.";
            this.radioButtonSelectSoftware.UseVisualStyleBackColor = true;
            this.radioButtonSelectSoftware.Click += new EventHandler(this.radioButtonSelectSoftware_Click);
            //
            // WizardMiddlePageChoose
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.BackColor = SystemColors.Control;
            this.Controls.Add(this.radioButtonSelectSoftware);
            this.Controls.Add(this.radioButtonDefaultSoftware);
            this.Name = "WizardMiddlePageChoose";
            this.Size = new Size(554, 286);
            this.SetActive += new CancelEventHandler(this.WizardMiddlePageChoose_SetActive);
            this.WizardNext += new EventHandler<WizardPageEventArgs>(this.WizardMiddlePageChoose_WizardNext);
            this.WizardBack += new EventHandler<WizardPageEventArgs>(this.WizardMiddlePageChoose_WizardBack);
            this.WizardCancelled += new CancelEventHandler(this.WizardMiddlePageChoose_WizardCancelled);
            this.Controls.SetChildIndex(this.Banner, 0);
            this.Controls.SetChildIndex(this.radioButtonDefaultSoftware, 0);
            this.Controls.SetChildIndex(this.radioButtonSelectSoftware, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
