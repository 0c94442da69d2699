/*
 * A dead-end page that explains why the chosen executive software is not sent over the current
 * interface. Activation reloads the device list and selection from the panel and looks up the
 * software by the selection's ID to name it in the message. It then logs a warning and offers Back
 * alone. There is no Next handler; Back follows the panel's BackPage and Cancel calls
 * RestoreCores.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Selronex.Toolkit.Addins.Feuu.Business;
using Selronex.Toolkit.Addins.Feuu.DataObjects;
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Modbus.MainController;
using Selronex.Toolkit.Wizard.Ui;

namespace Selronex.Toolkit.Addins.Feuu
{
    /// <summary>
    /// The flash page for a device that is neither on a Modbus line nor reachable by FTP
    /// (FlashDevice). The PLF links have no flash transfer in this program, so the page names the
    /// software chosen and that it cannot be sent this way; only Back and Cancel are offered.
    /// </summary>
    public class WizardMiddlePageFlash : InternalWizardPage
    {
        private List<DeviceData> _DeviceDataList;
        private SelectedInfo _SelectedData;
        private MainController _ModbusController;
        private readonly FEUUPanel feuuPanel;
        private readonly ILoggingService loggingService;

        private IContainer components;
        private Label labelMessage;

        public WizardMiddlePageFlash(ref List<DeviceData> deviceDataList, ref SelectedInfo selectedData, ref MainController modbusController, FEUUPanel feuuPanel, ILoggingService loggingService)
        {
            if (loggingService == null)
            {
                throw new ArgumentNullException(nameof(loggingService));
            }

            InitializeComponent();
            // Set after InitializeComponent, which assigns the designer name. This is the name
            // other pages route to.
            Name = "FlashDevice";
            Banner.Title = "Flash Upgrade";
            Banner.Subtitle = "The device cannot be flashed over this interface.";
            Dock = DockStyle.Fill;
            _DeviceDataList = deviceDataList;
            _SelectedData = selectedData;
            _ModbusController = modbusController;
            this.feuuPanel = feuuPanel;
            this.loggingService = loggingService;
        }

        private void WizardMiddlePageFlash_SetActive(object sender, CancelEventArgs e)
        {
            // Refreshed so the message and log use the selection currently in the panel, not the
            // constructor's copy.
            _DeviceDataList = feuuPanel.DeviceList;
            _SelectedData = feuuPanel.SelectedDeviceInformation;
            // When the lookup returns null, the message says "The software" instead of a name.
            ExecutiveEmbeddedSoftware software = ExecutiveEmbeddedSoftwareBL.GetExecutiveEmbeddedSoftwareByID(_SelectedData.ExecutiveEmbeddedSoftwareID);
            labelMessage.Text = string.Format(
                "{0} can be flashed only over FTP (a controller on a TCP/IP interface) or over a Modbus line; it is not sent over this interface.",
                software == null ? "The software" : software.Name);
            // Logged at each activation, so returning here adds another warning.
            loggingService.Warn("FEUU: no flash transfer for " + _SelectedData.Name + " over its interface");
            // Only Back is offered, so the user can leave only by going back or cancelling.
            SetWizardButtons(WizardButtons.Back);
        }

        private void WizardMiddlePageFlash_WizardBack(object sender, WizardPageEventArgs e)
        {
            // With no BackPage recorded, NewPage is left as the wizard gave it.
            if (feuuPanel.BackPage != string.Empty)
            {
                e.NewPage = feuuPanel.BackPage;
            }
        }

        private void WizardMiddlePageFlash_WizardCancelled(object sender, CancelEventArgs e)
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
            this.labelMessage = new Label();
            this.SuspendLayout();
            // 
            // Banner
            // 
            this.Banner.Size = new Size(554, 81);
            this.Banner.Subtitle = "";
            this.Banner.Title = "";
            // 
            // labelMessage
            // 
            this.labelMessage.Location = new Point(30, 100);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new Size(490, 80);
            // 
            // WizardMiddlePageFlash
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.Controls.Add(this.labelMessage);
            this.Name = "WizardMiddlePageFlash";
            this.Size = new Size(554, 286);
            this.SetActive += new CancelEventHandler(this.WizardMiddlePageFlash_SetActive);
            this.WizardBack += new EventHandler<WizardPageEventArgs>(this.WizardMiddlePageFlash_WizardBack);
            this.WizardCancelled += new CancelEventHandler(this.WizardMiddlePageFlash_WizardCancelled);
            this.Controls.SetChildIndex(this.Banner, 0);
            this.ResumeLayout(false);
        }
    }
}
