/*
 * Lets the user pick a support embedded software image for the generation held in the shared
 * selection. On each SetActive the page reloads the device list, selection, controller and filter
 * from the FEUUPanel, locks the hardware combo to the stored generation and rebuilds the grid.
 * Selecting a row stores the row's ID cell as SupportEmbeddedSoftwareID. WizardNext will not
 * advance while that is empty; otherwise it resolves the D number, equipment type and generation
 * and hands the selection back to the panel, which WizardBack also does.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Selronex.Toolkit.Addins.Feuu.Business;
using Selronex.Toolkit.Addins.Feuu.DataObjects;
using Selronex.Toolkit.Modbus.FeuuEngine;
using Selronex.Toolkit.Modbus.MainController;
using Selronex.Toolkit.Wizard.Ui;
using Selronex.Toolkit.Logging;

namespace Selronex.Toolkit.Addins.Feuu
{
    public partial class WizardMiddlePageSelectSupportSoftware : InternalWizardPage
    {
        #region Local Variables

        private readonly FEUUPanel feuuPanel;
        private readonly ILoggingService loggingService; 
        private List<Generation> _Generation;
        /// <summary>
        /// Stays true until the constructor has bound the generation list, so the
        /// SelectedIndexChanged raised by that binding does not populate the grid while the
        /// selection and filter are not yet set.
        /// </summary>
        private bool _loading = true;

        private List<DeviceData> _DeviceDataList = new List<DeviceData>();
        private SelectedInfo _SelectedData;
        private MainController _ModbusController;

        private Guid _FileTypeIDEmbeddedSoftware = Guid.Empty;
        private Guid _FileTypeIDSuppProcBinary = Guid.Empty;
        private Guid _FileTypeIDInvProgBinary = Guid.Empty;
        private Guid _FileTypeIDInvDataBinary = Guid.Empty;
        private Guid _FileTypeIDInvParameter = Guid.Empty;
        private Guid _FileTypeIDJTagInvParameter = Guid.Empty;

        private FlashInverter _FlashType;

        List<FileType> _Filetypes = new List<FileType>();

        /// <summary>
        /// Substring that a DNumber's Number must contain to be listed in current-release mode; it
        /// is refreshed from the panel on every SetActive.
        /// </summary>
        private string _supportProcessorDnumberFilter = string.Empty;

        #endregion

        #region CTOR

        /// <summary>
        /// Only loggingService is checked for null; the other arguments are stored as given and
        /// replaced from the panel on each activation.
        /// </summary>
        public WizardMiddlePageSelectSupportSoftware(ref List<DeviceData> deviceDataList, ref SelectedInfo selectedData, ref MainController modbusController, FEUUPanel feuuPanel, ILoggingService loggingService)
        {
            if (loggingService == null)
            {
                throw new ArgumentNullException("loggingService");
            }

            InitializeComponent();
            this.Banner.Title = "Select The Software.";
            this.Banner.Subtitle = "Choose the software you want to flash to the equipment";
            this.Dock = DockStyle.Fill;
            this.Name = "WizardMiddlePageSelectSupportSoftware";

            _DeviceDataList = deviceDataList; 
            _SelectedData = selectedData;

            _Generation = GenerationBL.GetGenerationList();
            comboBoxSoftwareHardware.DataSource = _Generation;

            _ModbusController = modbusController;
            this.feuuPanel = feuuPanel;
            this.loggingService = loggingService;
            _Filetypes = FileTypeBL.GetFileTypes();

            // From here on, hardware combo changes rebuild the grid.
            _loading = false;

            // Clicking any cell selects the whole row, so CurrentRow follows the click and
            // SelectionChanged reads the right ID.
            dataGridViewSoftware.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        #endregion

        #region Events

        private void WizardMiddlePageSelectSoftware_WizardNext(object sender, WizardPageEventArgs e)
        {
            // An empty ID means no row is selected, the grid is empty, or the ID cell could not be
            // parsed.
            if (_SelectedData.SupportEmbeddedSoftwareID == Guid.Empty)
            {
                MessageBox.Show("You must select the software you want to flash to your equipment",
                    "FEUU", MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Cancel = true;
                return;
            }

            // Follows the chain software, then its support D number, then that D number's
            // equipment and generation, so the later pages receive IDs consistent with the chosen
            // image.
            SupportEmbeddedSoftware supportEmbeddedSoftware = SupportEmbeddedSoftwareBL.GetSupportEmbeddedSoftwareByID(_SelectedData.SupportEmbeddedSoftwareID);
            _SelectedData.DNumberID = supportEmbeddedSoftware.SupportDNumberID;

            DNumber sd1DNumber = DNumberBL.GetDNumberByID(supportEmbeddedSoftware.SupportDNumberID);
            _SelectedData.EquipmentTypeID = sd1DNumber.EquipmentID;

            _SelectedData.GenerationID = sd1DNumber.GenerationID;

            feuuPanel.DeviceList = _DeviceDataList;
            feuuPanel.SelectedDeviceInformation = _SelectedData;
            // Records this page's name, which WizardBack uses as its target page.
            feuuPanel.BackPage = this.Name;
        }

        private void WizardMiddlePageSelectSoftware_WizardBack(object sender, WizardPageEventArgs e)
        {
            // With an empty BackPage the wizard's default back navigation is left unchanged.
            if (feuuPanel.BackPage != string.Empty)
            {
                e.NewPage = feuuPanel.BackPage;
            }

            feuuPanel.DeviceList = _DeviceDataList;
            feuuPanel.SelectedDeviceInformation = _SelectedData;
        }

        private void WizardMiddlePageSelectSoftware_SetActive(object sender, CancelEventArgs e)
        {
            // Restore the device list and the selected items
            _DeviceDataList = feuuPanel.DeviceList;
            _SelectedData = feuuPanel.SelectedDeviceInformation;
            _ModbusController = feuuPanel.ModbusController;
            // Any executive image picked earlier is cleared whenever this page is shown again.
            _SelectedData.ExecutiveEmbeddedSoftwareID = Guid.Empty;

            // Now initialising the filter applied to the SD1 executive based upon the  selecyed supporting processor
            _FlashType = feuuPanel.FlashInverterType;
            _supportProcessorDnumberFilter = feuuPanel.SupportProcessorFilter;

            this.SetWizardButtons(WizardButtons.Back | WizardButtons.Next);
            // GenerationObject disables the combo only when this ID matches one of its items;
            // otherwise the user may still choose a generation.
            Generation generation = GenerationBL.GetGenerationByID(_SelectedData.GenerationID);
            GenerationObject(generation);

            PopulateDataGrid();
        }

        private void comboBoxSoftwareHardware_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_loading)
            {
                PopulateDataGrid();
            }
        }

        private void comboBoxSoftwareCompany_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_loading)
            {
                PopulateDataGrid();
            }
        }

        /// <summary>
        /// Rebuilds the grid for the generation selected in the combo, which must be non-null or
        /// the cast throws. With the checkbox ticked, only D numbers whose Number contains the
        /// filter are used and only entries flagged CurrentReleaseVersion are kept; for example,
        /// with D numbers A12 and B34 and filter 12, only A12's current releases appear. Unticked,
        /// every entry of every D number in the generation is listed and the filter is ignored.
        /// </summary>
        private void PopulateDataGrid()
        {
            List<SupportEmbeddedSoftware> list = new List<SupportEmbeddedSoftware>();

            // Show Only current release versions
            if (checkBoxCurrentRelease.Checked)
            {
                list.Clear();
                List<DNumber> dNumberlist = DNumberBL.GetDNumbersByGenerationID(((Generation)comboBoxSoftwareHardware.SelectedItem).ID);

                foreach (DNumber dnumber in dNumberlist)
                {
                    if (dnumber.Number.Contains(_supportProcessorDnumberFilter))
                    {

                        List<SupportEmbeddedSoftware> embSoftwarelist = SupportEmbeddedSoftwareBL.GetSupportEmbeddedSoftwareByDNumberID(dnumber.ID);
                        foreach (SupportEmbeddedSoftware em in embSoftwarelist)
                        {

                            // Null entries from the lookup are skipped in this mode only.
                            if (em != null)
                            {
                                if (em.CurrentReleaseVersion)
                                {
                                    list.Add(em);
                                }
                            }
                        }
                    }
                }

                SoftwareBindingSource1.DataSource = list;
            }
            //Show all releases
            else
            {
                list.Clear();
                List<DNumber> dNumberlist = DNumberBL.GetDNumbersByGenerationID(((Generation)comboBoxSoftwareHardware.SelectedItem).ID);

                foreach (DNumber dnumber in dNumberlist)
                {
                    List<SupportEmbeddedSoftware> embSoftwareList = SupportEmbeddedSoftwareBL.GetSupportEmbeddedSoftwareByDNumberID(dnumber.ID);
                    if (embSoftwareList.Count > 0)
                    {
                        list.AddRange(embSoftwareList);
                    }

                }

                SoftwareBindingSource1.DataSource = list;
            }

            // An empty grid has no row to select, so the stored ID is cleared to keep WizardNext
            // from accepting an image that is no longer listed.
            if (list.Count == 0)
            {
                _SelectedData.SupportEmbeddedSoftwareID = Guid.Empty;
            }
        }

        /// <summary>
        /// Reset Controls on Generation Change
        /// </summary>
        private void GenerationObject(Generation generation)
        {
            // A null generation or an ID with no matching combo item leaves the combo's selection
            // and enabled state unchanged.
            if (generation != null)
            {
                foreach (Generation generationComboBoxItem in comboBoxSoftwareHardware.Items)
                {
                    if (generationComboBoxItem.ID == generation.ID)
                    {
                        _SelectedData.GenerationID = generationComboBoxItem.ID;
                        // Setting SelectedItem can raise SelectedIndexChanged, which rebuilds the
                        // grid before SetActive rebuilds it again.
                        comboBoxSoftwareHardware.SelectedItem = generationComboBoxItem;
                        comboBoxSoftwareHardware.Enabled = false;
                        break;
                    }
                }
            }
        }

        private void checkBoxCurrentRelease_CheckStateChanged(object sender, EventArgs e)
        {
            // Switching between current-only and all releases clears the executive choice and
            // rebuilds the list.
            _SelectedData.ExecutiveEmbeddedSoftwareID = Guid.Empty;
            PopulateDataGrid();
        }

        /// <summary>
        /// Selects the row that you right clicked on, so that you can use row dependent data in the context menu
        /// fixes auto select issues
        /// </summary>
        private void dataGridViewSoftware_MouseUp(object sender, MouseEventArgs e)
        {
            // A right click outside any row gives a RowIndex of -1, so the indexing throws and the
            // empty catch leaves the selection as it was.
            if (e.Button == MouseButtons.Right)
            {
                DataGridView.HitTestInfo hit = dataGridViewSoftware.HitTest(e.X, e.Y);
                try
                {
                    // Moving CurrentCell to the first visible column, the ID column, moves the
                    // current row and so fires SelectionChanged, which updates the stored ID.
                    dataGridViewSoftware.CurrentCell = dataGridViewSoftware.Rows[hit.RowIndex].Cells[dataGridViewSoftware.Columns.GetFirstColumn(DataGridViewElementStates.Visible).Index];
                    dataGridViewSoftware.Rows[hit.RowIndex].Selected = true;
                }
                catch
                {

                }

            }
        }

        private void dataGridViewSoftware_SelectionChanged(object sender, EventArgs e)
        {
            DataGridViewRow row = null;
            try
            {
                row = dataGridViewSoftware.CurrentRow;
            }
            catch
            {
            }

            if (row != null)
            {
                try
                {
                    // Cell 0 is the column bound to ID; a null value or text that is not a Guid
                    // throws and the catch stores Guid.Empty instead.
                    _SelectedData.SupportEmbeddedSoftwareID = new Guid(row.Cells[0].Value.ToString());
                }
                catch
                {
                    _SelectedData.SupportEmbeddedSoftwareID = Guid.Empty;
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// The designer container owns both BindingSources, so disposing it releases them with the
        /// page.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
