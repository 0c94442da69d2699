/*
 * Shows a wizard page where the user picks support embedded software for gas module equipment. On
 * activation it reloads the device list and selection from the shared FEUUPanel and locks the
 * hardware combo to the selection's generation. It then fills the grid with support software from
 * that generation's DNumbers whose equipment type name or description contains "gas", optionally
 * limited to current release versions. A grid selection writes the row's ID into
 * selectedData.SupportEmbeddedSoftwareID. Next refuses to advance while that is empty; otherwise
 * it derives the DNumber, equipment type and generation from it, and both Next and Back hand the
 * list and selection back to the panel.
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
    public partial class WizardMiddlePageSelectGasModuleSoftware : InternalWizardPage
    {
        List<Generation> _Generation;
        /// <summary>
        /// Stays true until the constructor finishes, so SelectedIndexChanged raised by binding the
        /// combo's DataSource does not call PopulateDataGrid during construction.
        /// </summary>
        private bool _loading = true;        
        private List<DeviceData> deviceDataList = new List<DeviceData>();

        private SelectedInfo selectedData;
        private int noGenerationId = -1;

        private readonly FEUUPanel feuuPanel;
        private readonly ILoggingService loggingService;

        /// <summary>
        /// Lowercase, because it is matched against lowercased names and descriptions.
        /// </summary>
        private readonly string gasModuleMatchString = "gas";

        /// <summary>
        /// The ref parameters are only read, so the page keeps the objects passed in and never sees
        /// later reassignment of the caller's variables; SetActive reloads both from feuuPanel
        /// instead.
        /// </summary>
        public WizardMiddlePageSelectGasModuleSoftware(ref List<DeviceData> deviceDataList, ref SelectedInfo selectedData, FEUUPanel feuuPanel, ILoggingService loggingService)
        {
            if (loggingService == null)
            {
                throw new ArgumentNullException("loggingService");
            }

            this.InitializeComponent();

            this.Banner.Title = "Select The Software.";
            this.Banner.Subtitle = "Choose the software you want to flash to the equipment";
            this.Dock = DockStyle.Fill;
            this.Name = "WizardMiddlePageSelectGasModuleSoftware";
            this.deviceDataList = deviceDataList;
            
            this.selectedData = selectedData;

            _Generation = GenerationBL.GetGenerationList();

            // Items show each Generation's Name through the designer's DisplayMember.
            comboBoxSoftwareHardware.DataSource = _Generation;

            this.feuuPanel = feuuPanel;
            this.loggingService = loggingService;

            FileTypeBL.GetFileTypes();

            this._loading = false;   

            // With MultiSelect off in the designer, one click selects exactly one whole row, whose
            // first cell holds the ID read in SelectionChanged.
            dataGridViewSoftware.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                    
        }

        private void WizardMiddlePageSelectSoftware_WizardNext(object sender, WizardPageEventArgs e)
        {
            // Guid.Empty means no row is chosen; setting e.Cancel keeps the wizard on this page.
            if (selectedData.SupportEmbeddedSoftwareID == Guid.Empty)
            {
                //the SupportEmbeddedSoftwareID is not set.
                MessageBox.Show("You must select the software you want to flash to your equipment", "FEUU",
                                MessageBoxButtons.OK, MessageBoxIcon.Hand);

                e.Cancel = true;
            }
            else
            {
                //Get the DNumberID of the SupportSoftware
                var supportEmbeddedSoftware =
                    SupportEmbeddedSoftwareBL.GetSupportEmbeddedSoftwareByID(selectedData.SupportEmbeddedSoftwareID);

                // The chosen software alone determines the DNumber, and through the DNumber the
                // equipment type and generation, so these overwrite whatever the selection held
                // before.
                selectedData.DNumberID = supportEmbeddedSoftware.SupportDNumberID;

                var dNumber = DNumberBL.GetDNumberByID(supportEmbeddedSoftware.SupportDNumberID);
                selectedData.EquipmentTypeID = dNumber.EquipmentID;
                selectedData.GenerationID = dNumber.GenerationID;

                this.feuuPanel.DeviceList = deviceDataList;

                this.feuuPanel.SelectedDeviceInformation = selectedData;

                // Records this page's name so a later page's Back can route here.
                feuuPanel.BackPage = Name;
            }
        }

        private void WizardMiddlePageSelectSoftware_WizardBack(object sender, WizardPageEventArgs e)
        {
            // Routes to the recorded page when one is set; with an empty string the wizard's
            // default previous page is used.
            if (feuuPanel.BackPage != String.Empty)
            {
                e.NewPage = feuuPanel.BackPage;
            }

            feuuPanel.DeviceList = deviceDataList;

            feuuPanel.SelectedDeviceInformation = selectedData;
        }

        private void WizardMiddlePageSelectSoftware_SetActive(object sender, CancelEventArgs e)
        {
            this.deviceDataList = this.feuuPanel.DeviceList;

            this.selectedData = this.feuuPanel.SelectedDeviceInformation;

            //We are going to select a new device so need to clear existing selection
            selectedData.ExecutiveEmbeddedSoftwareID = Guid.Empty;

            this.SetWizardButtons(WizardButtons.Back | WizardButtons.Next);            

            // The generation stored in the selection decides which combo item is shown and locked.
            var generation = GenerationBL.GetGenerationByID(selectedData.GenerationID);

            // Selecting an item can raise SelectedIndexChanged and fill the grid once already.
            this.GenerationObject(generation);

            // Fills the grid even when the combo item did not change and no event fired.
            PopulateDataGrid();
           
        }     

        private void comboBoxSoftwareHardware_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_loading)
            {
                PopulateDataGrid();
            }
        }

        private void PopulateDataGrid()
        {
            var support = new List<SupportEmbeddedSoftware>();
            support.Clear();

            //Get the Support DNumbers from the Hardware Version selected in the combo.
            var dnumbers = DNumberBL.GetDNumbersByGenerationID(((Generation) comboBoxSoftwareHardware.SelectedItem).ID);

            foreach (var dnumber in dnumbers)
            {
                //only gas module equipment is displayed
                var equipmentType = EquipmentTypeBL.GetEquipmentTypeByID(dnumber.EquipmentID);
                // Case-insensitive substring match, for example a name "Gas Module" becomes "gas
                // module" and matches, and so does any name or description containing "gas"
                // anywhere in a word.
                if (equipmentType.Name.ToLower().Contains(gasModuleMatchString) || equipmentType.Description.ToLower().Contains(gasModuleMatchString))
                {
                    //Get the support software that are in that specific dnumber
                    var supportSoftwares = SupportEmbeddedSoftwareBL.GetSupportEmbeddedSoftwareByDNumberID(dnumber.ID);

                    if (supportSoftwares.Any())
                    {
                        //this dnumber has support software
                        foreach (var supportSoftware in supportSoftwares)
                        {
                            if (supportSoftware != null)
                            {
                                // When checked, only entries with CurrentReleaseVersion true are
                                // kept; unchecked keeps every non-null entry.
                                if (checkBoxCurrentRelease.Checked)
                                {
                                    //Current release only
                                    if (supportSoftware.CurrentReleaseVersion)
                                    {
                                        //This is one to add to the grid                            
                                        support.Add(supportSoftware);
                                    }
                                }
                                else
                                {
                                    //Implies show all
                                    support.Add(supportSoftware);
                                }
                            }
                        }
                    }
                }
            }

            // Rebinding replaces the grid rows, which can raise SelectionChanged and set the ID
            // from the new current row.
            SoftwareBindingSource1.DataSource = support;
            // An empty grid clears the chosen ID so Next blocks; a non-empty grid leaves the ID to
            // SelectionChanged.
            if (!support.Any())
            {
                selectedData.SupportEmbeddedSoftwareID = Guid.Empty;
            }
        }

        /// <summary>
        /// Selects and disables the combo item whose ID matches; with a null generation or no match
        /// the combo keeps its item and stays enabled.
        /// </summary>
        private void GenerationObject(Generation generation)
        {
            if (generation != null)
            {
                //If there is one that matches then select it

                //go through each item
                foreach (Generation gen in comboBoxSoftwareHardware.Items)
                {
                    // Compared by ID because the looked-up Generation need not be the same
                    // instance as the combo's items.
                    if (gen.ID == generation.ID)
                    {
                        //this matches 
                        selectedData.GenerationID = gen.ID;
                        //select it in the dropdown
                        comboBoxSoftwareHardware.SelectedItem = gen;
                        //disable the dropdown
                        comboBoxSoftwareHardware.Enabled = false;
                        //stop looking through
                        break;
                    }
                }
            }
        }

        private void checkBoxCurrentRelease_CheckStateChanged(object sender, EventArgs e)
        {
            //Remove any existing selection
            selectedData.ExecutiveEmbeddedSoftwareID = Guid.Empty;
            // Refilters with the new checkbox state.
            PopulateDataGrid();
        }

        private void dataGridViewSoftware_MouseUp(object sender, MouseEventArgs e)
        {          
            if (e.Button == MouseButtons.Right)
            {                
                 // Over headers or empty space RowIndex is -1, so Rows[-1] throws and the catch
                 // ignores the click.
                 DataGridView.HitTestInfo hit = dataGridViewSoftware.HitTest(e.X, e.Y);                 
                 try
                 {
                     // The row under a right-click becomes the current row, so right-clicking
                     // also records the choice.
                     dataGridViewSoftware.CurrentCell = dataGridViewSoftware.Rows[hit.RowIndex].Cells[dataGridViewSoftware.Columns.GetFirstColumn(DataGridViewElementStates.Visible).Index];
                     dataGridViewSoftware.Rows[hit.RowIndex].Selected = true;
                 }
                 catch
                 {
                     // no row under the mouse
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
                // never fails, but will return null
            }

            if (row != null)
            {
                try
                {
                    // Cells[0] is the ID column; a null value or text that is not a GUID leaves
                    // the ID empty, which blocks Next.
                    selectedData.SupportEmbeddedSoftwareID = new Guid(row.Cells[0].Value.ToString());
                }
                catch
                {
                    selectedData.SupportEmbeddedSoftwareID = Guid.Empty;
                }
            }
        }
    }        
}
