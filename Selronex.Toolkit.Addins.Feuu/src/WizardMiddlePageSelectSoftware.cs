/*
 * Lets the user pick, from a read-only full-row grid, the executive image to flash, and stores
 * that choice in the selection the FEUU panel shares between wizard pages. Each activation first
 * takes the device list, selection and Modbus controller back from the panel, then reloads the
 * grid. So the panel, not the constructor arguments, holds the current state. Next writes the
 * chosen image into the selection and hands the list, the selection and this page's name back to
 * the panel. Back goes to ChooseWhatToDo, and Cancel restores the panel's cores.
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
using Selronex.Toolkit.Modbus.MainController;
using Selronex.Toolkit.Wizard.Ui;

namespace Selronex.Toolkit.Addins.Feuu
{
    /// <summary>
    /// Lists the executive images of the device's generation (every image when the generation is
    /// not in the catalogue); the row chosen becomes the selection's executive software, and Next
    /// shows its details (SoftwareDetails).
    /// </summary>
    public class WizardMiddlePageSelectSoftware : InternalWizardPage
    {
        private List<DeviceData> _DeviceDataList;
        private SelectedInfo _SelectedData;
        private MainController _ModbusController;
        private readonly FEUUPanel feuuPanel;
        private readonly ILoggingService loggingService;
        /// <summary>
        /// Replaced on every activation, and the grid is bound to it, so the rows always show what
        /// the last activation loaded.
        /// </summary>
        private List<ExecutiveEmbeddedSoftware> _Software = new List<ExecutiveEmbeddedSoftware>();

        private IContainer components;
        private DataGridView dataGridViewSoftware;

        /// <summary>
        /// The ref arguments are only read into the fields here, and SetActive overwrites them from
        /// the panel before they are used.
        /// </summary>
        public WizardMiddlePageSelectSoftware(ref List<DeviceData> deviceDataList, ref SelectedInfo selectedData, ref MainController modbusController, FEUUPanel feuuPanel, ILoggingService loggingService)
        {
            if (loggingService == null)
            {
                throw new ArgumentNullException(nameof(loggingService));
            }

            InitializeComponent();
            Name = "WizardMiddlePageSelectSoftware";
            Banner.Title = "Select The Software.";
            Banner.Subtitle = "Choose the software you want to flash to the equipment";
            Dock = DockStyle.Fill;
            _DeviceDataList = deviceDataList;
            _SelectedData = selectedData;
            _ModbusController = modbusController;
            this.feuuPanel = feuuPanel;
            this.loggingService = loggingService;
        }

        private void WizardMiddlePageSelectSoftware_SetActive(object sender, CancelEventArgs e)
        {
            // Reloading here picks up any objects that earlier pages stored in the panel; without
            // it, Next would write stale objects back.
            _DeviceDataList = feuuPanel.DeviceList;
            _SelectedData = feuuPanel.SelectedDeviceInformation;
            _ModbusController = feuuPanel.ModbusController;

            // GenerationID is Guid.Empty when the waiting page found no catalogue generation for
            // the device. For example, a generation whose two D numbers have 2 and 3 images gives
            // 5 rows, with the first D number's images first.
            if (_SelectedData.GenerationID != Guid.Empty)
            {
                _Software = DNumberBL.GetDNumbersByGenerationID(_SelectedData.GenerationID)
                    .SelectMany(d => ExecutiveEmbeddedSoftwareBL.GetExecutiveEmbeddedSoftwareListByDNumberID(d.ID))
                    .ToList();
            }
            else
            {
                _Software = ExecutiveEmbeddedSoftwareBL.GetExecutiveEmbeddedSoftwareList();
            }

            dataGridViewSoftware.DataSource = _Software;
            SetWizardButtons(WizardButtons.Back | WizardButtons.Next);
        }

        private void WizardMiddlePageSelectSoftware_WizardNext(object sender, WizardPageEventArgs e)
        {
            // CurrentRow is null when the grid has no rows, and the 'as' cast also yields null for
            // a row not bound to an image; both cases keep the user on this page.
            var software = dataGridViewSoftware.CurrentRow == null ? null : dataGridViewSoftware.CurrentRow.DataBoundItem as ExecutiveEmbeddedSoftware;
            if (software == null)
            {
                MessageBox.Show("You must select the software you want to flash to your equipment", "FEUU", MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Cancel = true;
                return;
            }

            _SelectedData.ExecutiveEmbeddedSoftwareID = software.ID;
            // The D number is taken from the image itself, so it replaces the default D number
            // chosen on the waiting page.
            _SelectedData.DNumberID = software.ExecDNumberID;
            e.NewPage = "SoftwareDetails";
            feuuPanel.DeviceList = _DeviceDataList;
            feuuPanel.SelectedDeviceInformation = _SelectedData;
            // Records this page so that the next page's Back can return here.
            feuuPanel.BackPage = Name;
        }

        private void WizardMiddlePageSelectSoftware_WizardBack(object sender, WizardPageEventArgs e)
        {
            e.NewPage = "ChooseWhatToDo";
        }

        private void WizardMiddlePageSelectSoftware_WizardCancelled(object sender, CancelEventArgs e)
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
            this.dataGridViewSoftware = new DataGridView();
            ((ISupportInitialize)(this.dataGridViewSoftware)).BeginInit();
            this.SuspendLayout();
            // 
            // Banner
            // 
            this.Banner.Size = new Size(554, 81);
            this.Banner.Subtitle = "";
            this.Banner.Title = "";
            // 
            // dataGridViewSoftware
            // 
            this.dataGridViewSoftware.AllowUserToAddRows = false;
            this.dataGridViewSoftware.AllowUserToDeleteRows = false;
            this.dataGridViewSoftware.Dock = DockStyle.Fill;
            this.dataGridViewSoftware.MultiSelect = false;
            this.dataGridViewSoftware.Name = "dataGridViewSoftware";
            this.dataGridViewSoftware.ReadOnly = true;
            this.dataGridViewSoftware.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // 
            // WizardMiddlePageSelectSoftware
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.Controls.Add(this.dataGridViewSoftware);
            this.Name = "WizardMiddlePageSelectSoftware";
            this.Size = new Size(554, 286);
            this.SetActive += new CancelEventHandler(this.WizardMiddlePageSelectSoftware_SetActive);
            this.WizardNext += new EventHandler<WizardPageEventArgs>(this.WizardMiddlePageSelectSoftware_WizardNext);
            this.WizardBack += new EventHandler<WizardPageEventArgs>(this.WizardMiddlePageSelectSoftware_WizardBack);
            this.WizardCancelled += new CancelEventHandler(this.WizardMiddlePageSelectSoftware_WizardCancelled);
            this.Controls.SetChildIndex(this.dataGridViewSoftware, 0);
            ((ISupportInitialize)(this.dataGridViewSoftware)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
