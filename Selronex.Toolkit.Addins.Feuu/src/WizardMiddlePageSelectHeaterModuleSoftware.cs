/*
 * Lists support software for the heater-module equipment of one hardware generation and records
 * the row the user picks. When the page becomes active it takes the device list and the shared
 * SelectedInfo from the FEUUPanel, locks the generation combo to the stored generation, and fills
 * the grid. Grid selection writes SupportEmbeddedSoftwareID into the SelectedInfo. On Next that ID
 * is required; it is used to fill in the D-number, equipment type and generation, and everything
 * is handed back to the panel for the following page.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Selronex.Toolkit.Addins.Feuu.Business;
using Selronex.Toolkit.Addins.Feuu.DataObjects;
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Wizard.Ui;

namespace Selronex.Toolkit.Addins.Feuu
{
    public partial class WizardMiddlePageSelectHeaterModuleSoftware : InternalWizardPage
    {
        #region FIELDS

        private List<DeviceData> deviceDataList = new List<DeviceData>();
        private List<Generation> _Generation;
        /// <summary>
        /// Stays true until the constructor has bound the generation combo, so the
        /// SelectedIndexChanged raised by that binding does not fill the grid early.
        /// </summary>
        private bool _loading = true;
        private readonly FEUUPanel feuuPanel;
        private readonly ILoggingService loggingService;

        private int noGenerationId = -1;
        private SelectedInfo selectedData;
        /// <summary>
        /// Compared against lowercased equipment type names and descriptions, so it must itself
        /// stay lowercase to match anything.
        /// </summary>
        private readonly string heaterModuleMatchString = "heater";

        #endregion FIELDS

        #region CONSTRUCTORS

        public WizardMiddlePageSelectHeaterModuleSoftware(ref List<DeviceData> deviceDataList, ref SelectedInfo selectedData, FEUUPanel feuuPanel, ILoggingService loggingService)
        {
            // Pre-conditions
            if (loggingService == null)
            {
                // Thrown before InitializeComponent, so no controls are created for a page that
                // cannot log.
                throw new ArgumentNullException("loggingService");
            }

            InitializeComponent();
            Banner.Title = "Select The Software.";
            Banner.Subtitle = "Choose the software you want to flash to the equipment";

            Dock = DockStyle.Fill;
            // Overrides the name set by the designer; this value is what WizardNext stores in
            // feuuPanel.BackPage.
            Name = "WizardMiddlePageSelectHeaterModuleSoftware";

            //get required objects
            this.deviceDataList = deviceDataList;
            this.selectedData = selectedData;

            _Generation = GenerationBL.GetGenerationList();
            // Binding the list selects its first item and raises SelectedIndexChanged, which is
            // ignored because _loading is still true.
            comboBoxSoftwareHardware.DataSource =_Generation;

            this.feuuPanel = feuuPanel;

            this.loggingService = loggingService;

            var fileTypeList = FileTypeBL.GetFileTypes();

            _loading = false;

            dataGridViewSoftware.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }
#endregion CONSTRUCTORS
#region EVENT HANDLERS

        #region WIZARDMIDDLEPAGESELECTSOFTWARE_WIZARDNEXT

        private void WizardMiddlePageSelectSoftware_WizardNext(object sender, WizardPageEventArgs e)
        {
            // The ID is set only by grid selection and cleared when the grid comes up empty, so an
            // empty Guid means no usable row is chosen.
            if (selectedData.SupportEmbeddedSoftwareID == Guid.Empty)
            {
                MessageBox.Show("You must select the software you want to flash to your equipment",
                                "FEUU", MessageBoxButtons.OK,
                                MessageBoxIcon.Hand);
                // Cancelling keeps the wizard on this page.
                e.Cancel = true;
                return;
            }
            
            var software = SupportEmbeddedSoftwareBL.GetSupportEmbeddedSoftwareByID(selectedData.SupportEmbeddedSoftwareID);
            selectedData.DNumberID = software.SupportDNumberID;
          
            var dNumberData = DNumberBL.GetDNumberByID(software.SupportDNumberID);
            selectedData.EquipmentTypeID = dNumberData.EquipmentID;
            // Generation is taken from the chosen software's D-number record rather than from the
            // combo.
            selectedData.GenerationID = dNumberData.GenerationID;
          
            feuuPanel.DeviceList = deviceDataList;
            feuuPanel.SelectedDeviceInformation = selectedData;
            // Records this page's name so the next page can send Back here.
            feuuPanel.BackPage = Name;
        }

        #endregion WIZARDMIDDLEPAGESELECTSOFTWARE_WIZARDNEXT

        #region // Wizard back click event handler

        private void WizardMiddlePageSelectSoftware_WizardBack(object sender, WizardPageEventArgs e)
        {
            // With an empty BackPage, e.NewPage is left unchanged and the wizard uses its default
            // previous page.
            if (feuuPanel.BackPage != string.Empty)
            {
                e.NewPage = feuuPanel.BackPage;
            }

            feuuPanel.DeviceList = deviceDataList;
            feuuPanel.SelectedDeviceInformation = selectedData;

        }

        #endregion // Wizard back click event handler

        #region WIZARDMIDDLEPAGESELECTSOFTWARE_SETACTIVE

        private void WizardMiddlePageSelectSoftware_SetActive(object sender, CancelEventArgs e)
        {
            // Reloads shared state from the panel, since other pages may have replaced these
            // objects since the constructor ran.
            deviceDataList = feuuPanel.DeviceList;
            selectedData = feuuPanel.SelectedDeviceInformation;

            selectedData.ExecutiveEmbeddedSoftwareID = Guid.Empty;
            
            SetWizardButtons(WizardButtons.Next | WizardButtons.Back);

            var generation = GenerationBL.GetGenerationByID(selectedData.GenerationID);
            // If the stored generation has a different index from the current combo selection,
            // selecting it already raises SelectedIndexChanged and fills the grid once before the
            // call below.
            GenerationObject(generation);
            PopulateDataGrid();
        }

        #endregion WIZARDMIDDLEPAGESELECTSOFTWARE_SETACTIVE

        #region EVENT HANDLERS

        private void comboBoxSoftwareHardware_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips the change notifications raised while the constructor binds the combo.
            if (!_loading)
            {
                PopulateDataGrid();
            }
        }

        private void PopulateDataGrid()
        {   
            var softwareList = new List <SupportEmbeddedSoftware>();
            softwareList.Clear();
            var generationID = ((Generation) comboBoxSoftwareHardware.SelectedItem).ID;

            var DNumberDataList = DNumberBL.GetDNumbersByGenerationID(generationID);
            foreach (var item in DNumberDataList)
            {
                var EquipmentType = EquipmentTypeBL.GetEquipmentTypeByID(item.EquipmentID);

                // Keeps only heater equipment: for example, a type named "Heater Module" passes
                // because "heater module" contains "heater", while "Pump" with description "pump
                // controller" is skipped.
                if  (!EquipmentType.Name.ToLower().Contains(heaterModuleMatchString) && !EquipmentType.Description.ToLower().Contains(heaterModuleMatchString))
                {
                    continue;
                }
                
                var result = SupportEmbeddedSoftwareBL.GetSupportEmbeddedSoftwareByDNumberID(item.ID);
                if (!result.Any())
                {
                    continue;
                }
                
                foreach (var software in result)
                {
                    if (software == null)
                    {
                        continue;
                    }

                    // With the box checked only rows whose CurrentReleaseVersion is true are kept;
                    // unchecked keeps every non-null row.
                    if (checkBoxCurrentRelease.Checked)
                    {
                        if (software.CurrentReleaseVersion)
                        {
                            softwareList.Add(software);
                        }
                    }
                    else
                    {
                        softwareList.Add(software);
                    }
                }
            }

            SoftwareBindingSource1.DataSource = softwareList;
            if (!softwareList.Any())
            {
                // No rows means nothing can be selected, so a previously chosen ID must not
                // survive into WizardNext.
                selectedData.SupportEmbeddedSoftwareID = Guid.Empty;
            }
        }

        private void GenerationObject(Generation generation)
        {
            if(generation == null)
            { return; }

            // Matches by ID, not by reference, because the generation from GenerationBL is a
            // separate object from the combo's items.
            foreach (Generation item in comboBoxSoftwareHardware.Items)
            {
                if (item.ID != generation.ID)
                {
                    continue;
                }
                selectedData.GenerationID = item.ID;
                comboBoxSoftwareHardware.SelectedItem = item;
                // Locks the generation once it is known; if no generation matches, the combo stays
                // enabled.
                comboBoxSoftwareHardware.Enabled = false;
                break;
            }
        }

        private void checkBoxCurrentRelease_CheckStateChanged(object sender, EventArgs e)
        {
            // Rebinding the grid with a different filter may drop the selected row, so the stored
            // choice is reset first.
            selectedData.ExecutiveEmbeddedSoftwareID = Guid.Empty;
            PopulateDataGrid();
        }

        private void dataGridViewSoftware_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // HitTest gives RowIndex -1 when the click is not on a data row, such as a header
                // or blank area.
                DataGridView.HitTestInfo hitTestInfo = dataGridViewSoftware.HitTest(e.X, e.Y);
                try
                {
                    // A RowIndex of -1 throws here and the empty catch ignores the click;
                    // otherwise moving CurrentCell raises SelectionChanged, which records the row.
                    dataGridViewSoftware.CurrentCell = dataGridViewSoftware.Rows[hitTestInfo.RowIndex].Cells[dataGridViewSoftware.Columns.GetFirstColumn(DataGridViewElementStates.Visible).Index];
                    dataGridViewSoftware.Rows[hitTestInfo.RowIndex].Selected = true;
                }
                catch
                {}
            }
        }

        private void dataGridViewSoftware_SelectionChanged(object sender, EventArgs e)
        {
            DataGridViewRow currentRow = null;
            try
            {
                currentRow = dataGridViewSoftware.CurrentRow;
            }
            catch
            {}

            if (currentRow != null)
            {
                try
                {
                    // Cells[0] is the column bound to "ID", the first column in the designer's
                    // list; a null value or text that is not a Guid ends in the catch.
                    selectedData.SupportEmbeddedSoftwareID = new Guid(currentRow.Cells[0].Value.ToString());
                }
                catch
                {
                    selectedData.SupportEmbeddedSoftwareID = Guid.Empty;
                }
            }
        }

        #endregion EVENT HANDLERS

#endregion EVENT HANDLERS
    }
}
