/*
 * Wizard page that lets the user pick one inverter parameter set from a grid before flashing.
 * State moves between pages through the shared FEUUPanel. When the page is shown it pulls the
 * device list, selection info and Modbus controller from the panel, then binds the grid to the
 * selection's parameter list. Choosing a row stores the Guid from its first cell as the selected
 * ID. Next accepts only a non-empty ID, writes the state back to the panel and routes by the
 * panel's flash type; Back writes the state back, and Cancel asks the panel to restore cores.
 */
using Selronex.Toolkit.Addins.Feuu.DataObjects;
using Selronex.Toolkit.Modbus.FeuuEngine;
using Selronex.Toolkit.Modbus.MainController;
using Selronex.Toolkit.Wizard.Ui;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Selronex.Toolkit.Logging;

namespace Selronex.Toolkit.Addins.Feuu
{
    /// <summary>
    /// Inverter parameter set selection page
    /// </summary>
    public class WizardMiddlePageModbusInverterSelectParameterSet : InternalWizardPage
    {
        #region Attributes

        /// <summary>
        /// Controller handed on to later pages through the panel when Next succeeds.
        /// </summary>
        private MainController _ModbusController = null;
        private ASCIIEncoding _oEncoder = new ASCIIEncoding();
        private List<DeviceData> _DeviceDataList = new List<DeviceData>();
        /// <summary>
        /// Holds the chosen parameter-set ID; the grid's SelectionChanged writes it and WizardNext
        /// checks it.
        /// </summary>
        private SelectedInfo _SelectedData = new SelectedInfo();
        private List<DataBlock> _DataBlocks = new List<DataBlock>();
        /// <summary>
        /// Shared panel that carries state between wizard pages; every wizard event handler here
        /// reads or writes it.
        /// </summary>
        private readonly FEUUPanel feuuPanel;
        private readonly ILoggingService loggingService;

        #endregion Attributes

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="deviceDataList"></param>
        /// <param name="selectedData"></param>
        /// <param name="modbusController"></param>
        public WizardMiddlePageModbusInverterSelectParameterSet(  ref List<DeviceData> deviceDataList
                                                             , ref SelectedInfo         selectedData
                                                             , ref MainController       modbusController
                                                             , FEUUPanel feuuPanel, ILoggingService loggingService)
        {
            // Checked before InitializeComponent, so a missing logging service fails before any
            // control is created.
            if (loggingService is null)
            {
                throw new ArgumentNullException(nameof(loggingService));
            }

            this.InitializeComponent();
            this.Name               = "WizardMiddlePageModbusInverterSelectParameterSet";
            // Assigned after InitializeComponent, so this title replaces the one set in the
            // designer code.
            this.Banner.Title       = "Choose The Inverter Parameter Configuration Set.";
            this.Banner.Subtitle    = "Warning choosing the incorrect set may damage the inverter.";
            this.Dock               = DockStyle.Fill;
            // SetActive replaces these three values with the panel's, so the panel is the source
            // whenever the page is shown.
            this._DeviceDataList    = deviceDataList;
            this._SelectedData      = selectedData;
            this._ModbusController  = modbusController;
            this.feuuPanel = feuuPanel;
            this.loggingService = loggingService;
        }

        #endregion Constructors

        #region Events

        /// <summary>
        /// Wizard Back Button Clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WizardMiddlePageModbusInverterSelectParameterSet_WizardBack(object sender, WizardPageEventArgs e)
        {
            // Overrides the target only when the panel recorded a previous page; an empty BackPage
            // keeps the wizard's default back target.
            if (this.feuuPanel.BackPage != string.Empty)
            {
                e.NewPage = this.feuuPanel.BackPage;
            }

            // Pushes this page's state back so the previous page sees any selection made here.
            this.feuuPanel.DeviceList = this._DeviceDataList;
            this.feuuPanel.SelectedDeviceInformation = this._SelectedData;
        }

        /// <summary>
        /// Wizard Cancel Button Pressed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WizardMiddlePageModbusInverterSelectParameterSet_WizardCancelled(object sender, CancelEventArgs e)
        {
            this.feuuPanel.RestoreCores();
        }

        /// <summary>
        /// Wizard next Button Pressed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WizardMiddlePageModbusInverterSelectParameterSet_WizardNext(object sender, WizardPageEventArgs e)
        {
            // Guid.Empty means no usable row was chosen, because SelectionChanged falls back to it
            // when parsing fails, so Next is blocked.
            if (this._SelectedData.InverterParameterInformationID != Guid.Empty)
            {
                //Save information
                this.feuuPanel.DeviceList               = this._DeviceDataList;
                this.feuuPanel.SelectedDeviceInformation= this._SelectedData;
                this.feuuPanel.ModbusController         = this._ModbusController;
                // Stores this page's Name so that Back on the next page returns here; it must
                // match the name the wizard uses to find pages.
                this.feuuPanel.BackPage                 = this.Name;

                // Single-image flashing skips the parameter page and goes straight to the flash
                // page.
                if (this.feuuPanel.FlashInverterType == FlashInverter.SingleImageFlash)
                {
                    e.NewPage = "FlashModbusDeviceInverter";
                }
                else
                {
                    e.NewPage = "WizardMiddlePageModbusFlashInverterParameter";
                }
            }
            else
            {
                MessageBox.Show("You must select the Inverter file you want to flash to your equipment", "FEUU", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // Cancelling the event keeps the wizard on this page.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Wizard Set Active
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WizardMiddlePageModbusInverterSelectParameterSet_SetActive(object sender, CancelEventArgs e)
        {
            //Get data
            this._DeviceDataList    = this.feuuPanel.DeviceList;
            // SelectedDeviceInformation must be non-null here, since its list is bound to the grid
            // right after.
            this._SelectedData      = this.feuuPanel.SelectedDeviceInformation;
            this._ModbusController  = this.feuuPanel.ModbusController;

            //Fill Data
            this.dataGridViewInverterFiles.DataSource = this._SelectedData.InverterParameterInformationList;
            // The first column of the bound list is what SelectionChanged parses as the ID.
            this.dataGridViewInverterFiles.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        /// <summary>
        /// Mouse Up
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WizardMiddlePageModbusInverterSelectParameterSet_MouseUp(object sender, MouseEventArgs e)
        {
            // A right-click makes the clicked row current and selected, just as a left click
            // would.
            if (e.Button == MouseButtons.Right)
            {
                DataGridView.HitTestInfo hitTestInfo = this.dataGridViewInverterFiles.HitTest(e.X, e.Y);
                try
                {
                    // A click below the rows or on a header gives RowIndex -1, so Rows[-1] throws
                    // and the empty catch ignores that click.
                    this.dataGridViewInverterFiles.CurrentCell = this.dataGridViewInverterFiles.Rows[hitTestInfo.RowIndex].Cells[this.dataGridViewInverterFiles.Columns.GetFirstColumn(DataGridViewElementStates.Visible).Index];
                    this.dataGridViewInverterFiles.Rows[hitTestInfo.RowIndex].Selected = true;
                }
                catch
                { }
            }
        }

        /// <summary>
        /// Selection has Changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WizardMiddlePageModbusInverterSelectParameterSet_SelectionChanged(object sender, EventArgs e)
        {
            DataGridViewRow oGridViewRow = null;
            try
            {
                oGridViewRow = this.dataGridViewInverterFiles.CurrentRow;
            }
            catch
            { }

            // With no current row, the previous ID stays as it was.
            if (oGridViewRow != null)
            {
                try
                {
                    // For example, a first cell holding a Guid string becomes the ID, while a null
                    // cell or non-Guid text throws and resets the ID to Guid.Empty, which blocks
                    // Next.
                    this._SelectedData.InverterParameterInformationID = new Guid(oGridViewRow.Cells[0].Value.ToString());
                }
                catch
                {
                    this._SelectedData.InverterParameterInformationID = Guid.Empty;
                }
            }
        }

        #endregion Events

        #region Designer

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components exists only after InitializeComponent; disposing it also releases the
            // binding source registered in it.
            if (disposing && (this.components is object))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// The Initialize Component
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            this.groupBoxSelection = new System.Windows.Forms.GroupBox();
            this.dataGridViewInverterFiles = new System.Windows.Forms.DataGridView();
            this.SoftwareBindingInverter = new System.Windows.Forms.BindingSource(this.components);
            this.groupBoxSelection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewInverterFiles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SoftwareBindingInverter)).BeginInit();
            this.SuspendLayout();
            // 
            // Banner
            // 
            this.Banner.Size = new System.Drawing.Size(651, 77);
            this.Banner.Subtitle = "Warning choosing the incorrect set may damage the inverter.";
            this.Banner.Title = "Choose The Default Inverter Configuration Set.";
            // 
            // groupBoxSelection
            // 
            this.groupBoxSelection.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.groupBoxSelection.BackColor = System.Drawing.SystemColors.Control;
            this.groupBoxSelection.Controls.Add(this.dataGridViewInverterFiles);
            this.groupBoxSelection.Location = new System.Drawing.Point(3, 83);
            this.groupBoxSelection.Name = "groupBoxSelection";
            this.groupBoxSelection.Size = new System.Drawing.Size(645, 232);
            this.groupBoxSelection.TabIndex = 2;
            this.groupBoxSelection.TabStop = false;
            this.groupBoxSelection.Text = "Please select the parameter set for the inverter you have connected to the system" +
    "";
            // 
            // dataGridViewInverterFiles
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.dataGridViewInverterFiles.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewInverterFiles.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewInverterFiles.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewInverterFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewInverterFiles.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.dataGridViewInverterFiles.Location = new System.Drawing.Point(3, 16);
            this.dataGridViewInverterFiles.Name = "dataGridViewInverterFiles";
            this.dataGridViewInverterFiles.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewInverterFiles.Size = new System.Drawing.Size(639, 213);
            this.dataGridViewInverterFiles.TabIndex = 0;
            this.dataGridViewInverterFiles.SelectionChanged += new System.EventHandler(this.WizardMiddlePageModbusInverterSelectParameterSet_SelectionChanged);
            this.dataGridViewInverterFiles.MouseUp += new System.Windows.Forms.MouseEventHandler(this.WizardMiddlePageModbusInverterSelectParameterSet_MouseUp);
            // 
            // SoftwareBindingInverter
            // 
            this.SoftwareBindingInverter.DataSource = typeof(Selronex.Toolkit.Addins.Feuu.DataObjects.InverterParameterInformation);
            // 
            // WizardMiddlePageModbusInverterSelectParameterSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.groupBoxSelection);
            this.Name = "WizardMiddlePageModbusInverterSelectParameterSet";
            this.Size = new System.Drawing.Size(651, 318);
            this.SetActive += new System.ComponentModel.CancelEventHandler(this.WizardMiddlePageModbusInverterSelectParameterSet_SetActive);
            this.WizardNext += new System.EventHandler<Selronex.Toolkit.Wizard.Ui.WizardPageEventArgs>(this.WizardMiddlePageModbusInverterSelectParameterSet_WizardNext);
            this.WizardBack += new System.EventHandler<Selronex.Toolkit.Wizard.Ui.WizardPageEventArgs>(this.WizardMiddlePageModbusInverterSelectParameterSet_WizardBack);
            this.WizardCancelled += new System.ComponentModel.CancelEventHandler(this.WizardMiddlePageModbusInverterSelectParameterSet_WizardCancelled);
            this.Controls.SetChildIndex(this.Banner, 0);
            this.Controls.SetChildIndex(this.groupBoxSelection, 0);
            this.groupBoxSelection.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewInverterFiles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SoftwareBindingInverter)).EndInit();
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Container for non-visual components such as the binding source, so that Dispose can
        /// release them together.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBoxSelection;
        private System.Windows.Forms.DataGridView dataGridViewInverterFiles;
        /// <summary>
        /// Typed to InverterParameterInformation in the designer code; SetActive binds the grid to
        /// the list directly rather than through this source.
        /// </summary>
        private System.Windows.Forms.BindingSource SoftwareBindingInverter;

        #endregion Designer
    }
}
