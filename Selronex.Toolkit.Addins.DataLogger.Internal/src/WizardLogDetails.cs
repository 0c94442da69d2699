/*
 * Lists the comms cores that report devices and picks one of three views: a selection grid when
 * more than one qualifies, the log details form when exactly one does, or a no-devices notice when
 * none do. In grid mode, Next moves to the details form but keeps the wizard on this page. A
 * second Next validates the name, saves it through the parameter data service, and hands the new
 * system ID and comms name to the log panel. The handlers share the equipment list, the selected
 * entry and the init flag.
 */
using Selronex.Toolkit.DataLogger.DataObjects;
using Selronex.Toolkit.Interfaces.Services;
using Selronex.Toolkit.Plf.CommsCore;
using Selronex.Toolkit.Wizard.Ui;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Selronex.Toolkit.Addins.DataLogger.Internal
{
    /// <summary>
    /// This is the second seet off for the wizard.
    /// </summary>
    public partial class WizardLogDetails : InternalWizardPage
    {
        /// <summary>
        /// Receives the saved system ID and comms name after a successful Next, and is reset on
        /// Back.
        /// </summary>
        private readonly InternalLogPanel internalLogPanel;
        /// <summary>
        /// Set from the single entry in Init_Data or from the first checked grid entry in
        /// DisplayLogDetails; WizardNext reads its CommsName.
        /// </summary>
        private EquipmentList selectetedEquipment;
        private readonly List<EquipmentList> equipList = new List<EquipmentList>();
        /// <summary>
        /// True while Init_Data fills the grid, so RowEnter leaves the check boxes alone during
        /// population; only the multi-equipment branch sets it false.
        /// </summary>
        private bool init = true;

        private readonly IParameterDataService parameterDataService = CommonServiceLocator.ServiceLocator.Current.GetInstance<IParameterDataService>();

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="internalLogPanel">The log panel.</param>
        public WizardLogDetails(InternalLogPanel internalLogPanel)
        {
            this.internalLogPanel = internalLogPanel;
            InitializeComponent();
            Dock = DockStyle.Fill;
        }

        private void WizardMiddleLogDetails_SetActive(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Both overlays are hidden on every activation so Init_Data alone decides which one is
            // shown.
            panelNoDevices.Visible = false;
            panelNoDevices.SendToBack();
            groupBoxEquipmentList.Visible = false;
            groupBoxEquipmentList.SendToBack();
            SetWizardButtons(WizardButtons.Previous | WizardButtons.Next);
            Init_Data();
        }

        private void WizardMiddleLogDetails_WizardNext(object sender, WizardPageEventArgs e)
        {
            // A visible grid means this is the first Next in multi-equipment mode.
            if (groupBoxEquipmentList.Visible)
            {
                if (equipList.Any(el => el.Checked))
                {
                    DisplayLogDetails();
                }
                else
                {
                    MessageBox.Show("Please select the equipment you wish to gather data from.");
                }

                // Navigation is always cancelled in grid mode, because DisplayLogDetails hides the
                // grid and the next press takes the save branch.
                e.Cancel = true;
            }
            else
            {
                // Only an empty name is rejected; a name of spaces passes.
                if (textBoxLogName.Text == string.Empty)
                {
                    MessageBox.Show("Please enter a name for this data log.");
                    e.Cancel = true;
                }
                else
                {
                    int dataLogSystemID = parameterDataService.AddSystem(textBoxSerialNumber.Text, textBoxLogName.Text, textBoxdDescription.Text, DateTime.Now);

                    // AddSystem signals a failed save with -1, and the page stays open for a
                    // retry.
                    if (dataLogSystemID == -1)
                    {
                        MessageBox.Show("Failed to save the data please try again.");
                        e.Cancel = true;
                    }
                    else
                    {
                        internalLogPanel.DataLogSystemID = dataLogSystemID;
                        internalLogPanel.CommsName = selectetedEquipment.CommsName;
                    }
                }
            }
        }

        private void WizardMiddleLogDetails_WizardBack(object sender, WizardPageEventArgs e)
        {
            internalLogPanel.Reset();
        }

        private void Init_Data()
        {
            // Rebuilt on each activation, so going Back and then Next again re-reads the cores.
            equipList.Clear();
            init = true;
            for (int i = 0; i < CommsCores.Count; i++)
            {
                AbstractCommsCore abstractCommsCore = CommsCores.GetItemByIndex(i);

                // Cores with no devices are left out; each entry starts unchecked.
                if (abstractCommsCore.DeviceIdentifier.Devices.CountAll > 0)
                {
                    EquipmentList equipmentList = new EquipmentList(abstractCommsCore, abstractCommsCore.SystemSerialNumberMonitor.SerialNumberSanitised, false);
                    equipList.Add(equipmentList);
                }
            }

            // With two qualifying cores the grid appears, with one the details form opens
            // directly, and with none only the Previous button remains.
            if (equipList.Count > 1)
            {
                Banner.Subtitle = "Please select the equipment you wish to gather data from.";

                groupBoxEquipmentList.Visible = true;
                groupBoxEquipmentList.BringToFront();

                dataGridViewEquipmentList.DataSource = equipList;

                if (dataGridViewEquipmentList.RowCount > 0)
                {
                    // Row 0 is pre-checked while init is still true, so the manual RowEnter call
                    // below changes nothing.
                    dataGridViewEquipmentList.Rows[0].Cells[0].Value = true;
                    dataGridViewEquipmentList.Rows[0].Selected = true;
                    DataGridViewEquipmentList_RowEnter(new object(), new DataGridViewCellEventArgs(0, 0));
                }

                // From here on, entering a row moves the single check mark to it.
                init = false;
            }
            else if (equipList.Count > 0)
            {
                Banner.Subtitle = "Please enter the required information below";
                selectetedEquipment = equipList[0];
                DisplayLogDetails();
            }
            else
            {
                Banner.Subtitle = "No Equiqment detected.";

                // show the "no device" label
                panelNoDevices.Visible = true;
                panelNoDevices.BringToFront();

                // remove the wizard next button
                SetWizardButtons(WizardButtons.Previous);
            }
        }

        private void DisplayLogDetails()
        {
            // Takes the first checked entry; if none is checked, the previous selection is kept.
            foreach (EquipmentList el in equipList.Where(el => el.Checked))
            {
                selectetedEquipment = el;
                break;
            }

            Banner.Subtitle = "Please enter the required information below";

            groupBoxEquipmentList.Visible = false;
            groupBoxEquipmentList.SendToBack();

            // A default name is set only when the box is empty, so a name typed earlier survives
            // reactivation.
            if (string.IsNullOrEmpty(textBoxLogName.Text))
            {
                textBoxLogName.Text = DateTime.Now.ToString();
                textBoxLogName.SelectAll();
            }

            textBoxLogName.Focus();
            textBoxSerialNumber.Text = selectetedEquipment.SerialNumber;
        }

        private void WizardMiddleLogDetails_WizardCancelled(object sender, CancelEventArgs e)
        {
        }

        private void DataGridViewEquipmentList_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Keeps exactly one row checked. For example, once init is false, entering row 2
            // clears every row and checks row 2. Entering row 0 when it is already checked does
            // nothing.
            if (e.RowIndex != 0 || !(bool)dataGridViewEquipmentList.Rows[0].Cells[0].Value)
            {
                if (init == false)
                {
                    for (int i = 0; i < dataGridViewEquipmentList.RowCount; i++)
                    {
                        dataGridViewEquipmentList.Rows[i].Cells[0].Value = false;
                    }

                    dataGridViewEquipmentList.Rows[e.RowIndex].Cells[0].Value = true;
                }
            }
        }
    }
}
