/*
 * Builds the FEUU wizard's first page and routes Next from the chosen radio button. Every time the
 * page becomes active, it clears the shared FEUUPanel's device list, selection, Modbus controller
 * and back-page name. Next then names the waiting page for the chosen equipment and records this
 * page in BackPage so a later page can return here. The five radio buttons share one parent, so
 * checking one unchecks the others.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Selronex.Toolkit.Addins.Feuu.DataObjects;
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Plf.CommsCore;
using Selronex.Toolkit.Wizard.Ui;

namespace Selronex.Toolkit.Addins.Feuu
{
    /// <summary>
    /// The first page of the FEUU wizard: the user picks the equipment to upgrade, a device on the
    /// PLF links (comms cores) or a Modbus device (support processor, gas module, heater module or
    /// inverter), and Next goes to the page that finds it. Each visit starts the wizard afresh.
    /// </summary>
    public class WizardDiagramPage : ExternalWizardPage
    {
        private readonly IDeviceSelector deviceSelector;
        private readonly FEUUPanel feuuPanel;
        private readonly ILoggingService loggingService;
        private readonly IBuildInfoService buildInfoService;

        private IContainer components;
        private Label labelTitle;
        private Label labelPrompt;
        private RadioButton radioButtonPlf;
        private RadioButton radioButtonModbusSupport;
        private RadioButton radioButtonModbusGasModule;
        private RadioButton radioButtonModbusHeaterModule;
        private RadioButton radioButtonModbusInverter;

        public WizardDiagramPage(IDeviceSelector deviceSelector, FEUUPanel feuuPanel, ILoggingService loggingService, IBuildInfoService buildInfoService)
        {
            // The check runs before InitializeComponent, so a null logger throws before any
            // control is built.
            if (loggingService == null)
            {
                throw new ArgumentNullException(nameof(loggingService));
            }

            InitializeComponent();
            Name = "WizardDiagramPage";
            Dock = DockStyle.Fill;
            this.deviceSelector = deviceSelector;
            this.feuuPanel = feuuPanel;
            this.loggingService = loggingService;
            this.buildInfoService = buildInfoService;
        }

        /// <summary>
        /// Runs on every activation, including a return from a later page.
        /// </summary>
        private void WizardDiagramPage_SetActive(object sender, CancelEventArgs e)
        {
            // A new run: nothing found or chosen on an earlier run is carried over.
            feuuPanel.DeviceList = new List<DeviceData>();
            feuuPanel.SelectedDeviceInformation = new SelectedInfo();
            feuuPanel.ModbusController = null;
            // Cleared on each visit, and set again only when Next is pressed.
            feuuPanel.BackPage = string.Empty;
            SetWizardButtons(WizardButtons.Next);
        }

        /// <summary>
        /// Each page name must equal the Name of a page the wizard holds.
        /// </summary>
        private void WizardDiagramPage_WizardNext(object sender, WizardPageEventArgs e)
        {
            if (radioButtonModbusSupport.Checked)
            {
                e.NewPage = "WizardMiddlePageModbusSupportWaiting";
            }
            else if (radioButtonModbusGasModule.Checked)
            {
                e.NewPage = "WizardMiddlePageModbusGasModuleWaiting";
            }
            else if (radioButtonModbusHeaterModule.Checked)
            {
                e.NewPage = "WizardMiddlePageModbusHeaterModuleWaiting";
            }
            else if (radioButtonModbusInverter.Checked)
            {
                e.NewPage = "WizardMiddlePageModbusInverterWaiting";
            }
            else
            {
                // Reached when the PLF button is checked, which it is by default, or when no
                // button is checked.
                e.NewPage = "WizardMiddlePageWaiting";
            }

            // This page's Name, "WizardDiagramPage", is stored so a later page can route Back
            // here.
            feuuPanel.BackPage = Name;
        }

        private void WizardDiagramPage_Load(object sender, EventArgs e)
        {
            // The bitmap is read from a resource named Bitmaps.Sidebar.bmp, scoped by this type's
            // namespace.
            Sidebar.BackgroundImage = new Bitmap(GetType(), "Bitmaps.Sidebar.bmp");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // Frees any components the designer added to the container before the base class
                // disposes the controls.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The five radio buttons share this page as parent, so they act as one group.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelTitle = new Label();
            this.labelPrompt = new Label();
            this.radioButtonPlf = new RadioButton();
            this.radioButtonModbusSupport = new RadioButton();
            this.radioButtonModbusGasModule = new RadioButton();
            this.radioButtonModbusHeaterModule = new RadioButton();
            this.radioButtonModbusInverter = new RadioButton();
            this.SuspendLayout();
            // 
            // Sidebar
            // 
            this.Sidebar.BackgroundImageLayout = ImageLayout.Stretch;
            this.Sidebar.Size = new Size(165, 385);
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelTitle.Location = new Point(180, 20);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Text = "Flash Embedded Upgrade Utility";
            // 
            // labelPrompt
            // 
            this.labelPrompt.AutoSize = true;
            this.labelPrompt.Location = new Point(180, 60);
            this.labelPrompt.Name = "labelPrompt";
            this.labelPrompt.Text = "Which equipment do you want to upgrade?";
            // 
            // radioButtonPlf
            // 
            this.radioButtonPlf.AutoSize = true;
            this.radioButtonPlf.Checked = true;
            this.radioButtonPlf.Location = new Point(190, 90);
            this.radioButtonPlf.Name = "radioButtonPlf";
            this.radioButtonPlf.TabStop = true;
            this.radioButtonPlf.Text = "A device on the connected interfaces.";
            // 
            // radioButtonModbusSupport
            // 
            this.radioButtonModbusSupport.AutoSize = true;
            this.radioButtonModbusSupport.Location = new Point(190, 115);
            this.radioButtonModbusSupport.Name = "radioButtonModbusSupport";
            this.radioButtonModbusSupport.Text = "A Modbus device (support processor).";
            // 
            // radioButtonModbusGasModule
            // 
            this.radioButtonModbusGasModule.AutoSize = true;
            this.radioButtonModbusGasModule.Location = new Point(190, 140);
            this.radioButtonModbusGasModule.Name = "radioButtonModbusGasModule";
            this.radioButtonModbusGasModule.Text = "A Modbus gas module.";
            // 
            // radioButtonModbusHeaterModule
            // 
            this.radioButtonModbusHeaterModule.AutoSize = true;
            this.radioButtonModbusHeaterModule.Location = new Point(190, 165);
            this.radioButtonModbusHeaterModule.Name = "radioButtonModbusHeaterModule";
            this.radioButtonModbusHeaterModule.Text = "A Modbus heater module.";
            // 
            // radioButtonModbusInverter
            // 
            this.radioButtonModbusInverter.AutoSize = true;
            this.radioButtonModbusInverter.Location = new Point(190, 190);
            this.radioButtonModbusInverter.Name = "radioButtonModbusInverter";
            this.radioButtonModbusInverter.Text = "A Modbus inverter.";
            // 
            // WizardDiagramPage
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.labelPrompt);
            this.Controls.Add(this.radioButtonPlf);
            this.Controls.Add(this.radioButtonModbusSupport);
            this.Controls.Add(this.radioButtonModbusGasModule);
            this.Controls.Add(this.radioButtonModbusHeaterModule);
            this.Controls.Add(this.radioButtonModbusInverter);
            this.Name = "WizardDiagramPage";
            this.Size = new Size(554, 385);
            this.Load += new EventHandler(this.WizardDiagramPage_Load);
            this.SetActive += new CancelEventHandler(this.WizardDiagramPage_SetActive);
            this.WizardNext += new EventHandler<WizardPageEventArgs>(this.WizardDiagramPage_WizardNext);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
