/*
 * Shows a wizard page where the user picks a main-controller item, a PLC item, or both, from two
 * read-only grids fed by a view model. The constructor points two binding sources at the model's
 * lists and binds the generation text, the tick boxes, the prompt label and the page's own Enabled
 * state to model properties. Whenever the page becomes active or its Enabled state changes, the
 * model is refreshed and both lists are assigned again. Grid selection changes and tick-box
 * changes write the grid's current row into the model's selection properties. Each of these
 * handlers then works out again whether Next may be offered.
 */
using Selronex.Toolkit.Wizard.Ui;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Selronex.Toolkit.Addins.Feuu.FtpUpgrade
{
    public class FtpUpgradeStart : ExternalWizardPage
    {
        /// <summary>
        /// Shared by every handler: it supplies the lists and availability flags, and it receives
        /// the two selections the page writes back.
        /// </summary>
        readonly FtpUpgradeViewModel _model;
        private DataGridView _mainSoftwareList;
        private Label _label3;
        private Label _label2;
        private CheckBox _checkBoxUpgradePlc;
        private CheckBox _checkBoxUpgradeMain;
        private Label _label1;
        private TextBox _textBoxGeneration;
        private DataGridView _plcSoftwareList;
        private TableLayoutPanel _tableLayoutPanel1;
        private DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn descriptionDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn generatedByDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn generatedOnDataGridViewTextBoxColumn1;
        private DataGridViewCheckBoxColumn releaseVersionDataGridViewCheckBoxColumn1;
        private DataGridViewCheckBoxColumn currentReleaseVersionDataGridViewCheckBoxColumn1;
        private DataGridViewTextBoxColumn timeStampDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn descriptionDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn generatedByDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn generatedOnDataGridViewTextBoxColumn;
        private DataGridViewCheckBoxColumn releaseVersionDataGridViewCheckBoxColumn;
        private DataGridViewCheckBoxColumn currentReleaseVersionDataGridViewCheckBoxColumn;
        private DataGridViewTextBoxColumn timeStampDataGridViewTextBoxColumn;
        private System.ComponentModel.IContainer components;
        private BindingSource bindingSourceFirmware;
        private BindingSource bindingSourcePlc;
        private Label labelPrompt;

        public FtpUpgradeStart(FtpUpgradeViewModel model)
        {
            // Must run first, because it creates the binding sources and controls that the lines
            // below use; until then those fields are null.
            InitializeComponent();
            _model = model;

            bindingSourceFirmware.DataSource = _model.FirmwareList;
            bindingSourcePlc.DataSource = _model.PlcList;
            // Refresh must run before the rebind: the page and its data sources keep whatever list
            // objects the model held last, so a model that swaps in new lists would otherwise
            // leave the grids showing the old ones.
            _textBoxGeneration.DataBindings.Add("Text", _model, "Generation");
            // The grids take their Enabled state from the tick boxes, and the boxes take Checked
            // from the model's availability flags, so a part with nothing available starts
            // unticked and its grid disabled.
            _mainSoftwareList.DataBindings.Add("Enabled", _checkBoxUpgradeMain, "Checked");
            _plcSoftwareList.DataBindings.Add("Enabled", _checkBoxUpgradePlc, "Checked");
            // Setting Checked through this binding raises CheckedChanged, so the tick-box handlers
            // also run when the model's flag changes, not only on a user click.
            _checkBoxUpgradeMain.DataBindings.Add("Checked", _model, "FirmwareAvailable");
            _checkBoxUpgradePlc.DataBindings.Add("Checked", _model, "PlcAvailable");
            // Once bound, the model's Error text replaces the designer's default prompt text.
            labelPrompt.DataBindings.Add("Text", _model, "Error");
            // Whenever this binding changes the page's Enabled value, EnabledChanged fires and the
            // model is refreshed again.
            DataBindings.Add("Enabled", _model, "Enabled");
        }

        /// <summary>
        /// Each time the page becomes active it reloads the model and works out the buttons again,
        /// since the device state may have changed since the last visit.
        /// </summary>
        private void FtpUpgradeStartSetActive(object sender, System.ComponentModel.CancelEventArgs e)
        {
            _model.Refresh();
            bindingSourceFirmware.DataSource = _model.FirmwareList;
            bindingSourcePlc.DataSource = _model.PlcList;
            // Fills the host area each time the page is shown.
            this.Dock = DockStyle.Fill;
            EnableCancelButton(true);
            // Runs last, after the lists are reassigned, so the check sees the current selections.
            CheckProceedAllowed();
        }

        private void CheckProceedAllowed()
        {
            // Offers Next only while CanProceed holds; otherwise the buttons are set to None.
            SetWizardButtons(CanProceed ? WizardButtons.Next : WizardButtons.None);
        }

        /// <summary>
        /// True when at least one ticked part has a selected item; both unticked, or ticked with an
        /// empty list, keeps Next off.
        /// </summary>
        bool CanProceed
        {
            get
            {
                // Example: main ticked with no firmware selected, and PLC ticked with a row
                // selected, gives false || true, so the result is true.
                return (_checkBoxUpgradeMain.Checked && _model.SelectedFirmware != null) ||
                       (_checkBoxUpgradePlc.Checked && _model.SelectedPlc != null);
            }
        }

        /// <summary>
        /// Unticking clears the selection so CanProceed cannot pass on a part the user has dropped;
        /// re-ticking takes the grid's current row again rather than waiting for a new selection
        /// event.
        /// </summary>
        private void CheckBoxUpgradeMainCheckedChanged(object sender, EventArgs e)
        {
            if (!_checkBoxUpgradeMain.Checked)
            {
                _model.SelectedFirmware = null;
            }
            else
            {
                // Passes the tick box as sender; the selection handler ignores sender and reads
                // only the grid's CurrentRow.
                MainSoftwareListSelectionChanged(sender, e);
            }
            CheckProceedAllowed();
        }

        /// <summary>
        /// PLC counterpart of the main tick-box handler: it clears SelectedPlc when unticked, or
        /// takes the PLC grid's current row when ticked, then checks the buttons again.
        /// </summary>
        private void CheckBoxUpgradePlcCheckedChanged(object sender, EventArgs e)
        {
            if (!_checkBoxUpgradePlc.Checked)
            {
                _model.SelectedPlc = null;
            }
            else
            {
                PlcSoftwareListSelectionChanged(sender, e);
            }
            CheckProceedAllowed();
        }

        void MainSoftwareListSelectionChanged(object sender, EventArgs e)
        {
            // CurrentRow is null when the grid has no rows, which leaves the selection null and
            // Next disabled.
            _model.SelectedFirmware = _mainSoftwareList.CurrentRow == null ? null : _mainSoftwareList.CurrentRow.DataBoundItem;
            CheckProceedAllowed();
        }

        private void PlcSoftwareListSelectionChanged(object sender, EventArgs e)
        {
            // DataBoundItem is the list element behind the row, taken from whatever list
            // bindingSourcePlc currently holds.
            _model.SelectedPlc = _plcSoftwareList.CurrentRow == null ? null : _plcSoftwareList.CurrentRow.DataBoundItem;
            CheckProceedAllowed();
        }

        /// <summary>
        /// Assigning DataSource again is what makes the grids pick up the lists Refresh may have
        /// replaced; both steps must stay in this order.
        /// </summary>
        private void FtpUpgradeStart_EnabledChanged(object sender, EventArgs e)
        {
            _model.Refresh();
            bindingSourceFirmware.DataSource = _model.FirmwareList;
            bindingSourcePlc.DataSource = _model.PlcList;
        }

        /// <summary>
        /// components owns both binding sources, because they were created with it, so disposing it
        /// releases them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a grid of six rows and two columns. Both grids have AutoGenerateColumns off, so
        /// only the seven declared columns appear, each filled through its DataPropertyName. The
        /// design-time typeof data sources only give the column schema, and the constructor
        /// replaces them with the model's lists.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this._plcSoftwareList = new System.Windows.Forms.DataGridView();
            this.nameDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.descriptionDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.generatedByDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.generatedOnDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.releaseVersionDataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.currentReleaseVersionDataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.timeStampDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bindingSourcePlc = new System.Windows.Forms.BindingSource(this.components);
            this._checkBoxUpgradePlc = new System.Windows.Forms.CheckBox();
            this._label3 = new System.Windows.Forms.Label();
            this._label2 = new System.Windows.Forms.Label();
            this._mainSoftwareList = new System.Windows.Forms.DataGridView();
            this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.descriptionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.generatedByDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.generatedOnDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.releaseVersionDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.currentReleaseVersionDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.timeStampDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bindingSourceFirmware = new System.Windows.Forms.BindingSource(this.components);
            this._textBoxGeneration = new System.Windows.Forms.TextBox();
            this._label1 = new System.Windows.Forms.Label();
            this._checkBoxUpgradeMain = new System.Windows.Forms.CheckBox();
            this.labelPrompt = new System.Windows.Forms.Label();
            this._tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._plcSoftwareList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourcePlc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._mainSoftwareList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceFirmware)).BeginInit();
            this.SuspendLayout();
            // 
            // Sidebar
            // 
            this.Sidebar.Enabled = false;
            this.Sidebar.Size = new System.Drawing.Size(10, 447);
            this.Sidebar.Visible = false;
            // 
            // _tableLayoutPanel1
            // 
            this._tableLayoutPanel1.ColumnCount = 2;
            this._tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._tableLayoutPanel1.Controls.Add(this._plcSoftwareList, 1, 3);
            this._tableLayoutPanel1.Controls.Add(this._checkBoxUpgradePlc, 0, 4);
            this._tableLayoutPanel1.Controls.Add(this._label3, 0, 3);
            this._tableLayoutPanel1.Controls.Add(this._label2, 0, 1);
            this._tableLayoutPanel1.Controls.Add(this._mainSoftwareList, 1, 1);
            this._tableLayoutPanel1.Controls.Add(this._textBoxGeneration, 1, 0);
            this._tableLayoutPanel1.Controls.Add(this._label1, 0, 0);
            this._tableLayoutPanel1.Controls.Add(this._checkBoxUpgradeMain, 0, 2);
            this._tableLayoutPanel1.Controls.Add(this.labelPrompt, 0, 5);
            this._tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tableLayoutPanel1.Location = new System.Drawing.Point(10, 0);
            this._tableLayoutPanel1.Name = "_tableLayoutPanel1";
            this._tableLayoutPanel1.RowCount = 6;
            this._tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tableLayoutPanel1.Size = new System.Drawing.Size(867, 447);
            this._tableLayoutPanel1.TabIndex = 4;
            // 
            // _plcSoftwareList
            // 
            this._plcSoftwareList.AllowUserToAddRows = false;
            this._plcSoftwareList.AllowUserToDeleteRows = false;
            this._plcSoftwareList.AutoGenerateColumns = false;
            this._plcSoftwareList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._plcSoftwareList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nameDataGridViewTextBoxColumn1,
            this.descriptionDataGridViewTextBoxColumn1,
            this.generatedByDataGridViewTextBoxColumn1,
            this.generatedOnDataGridViewTextBoxColumn1,
            this.releaseVersionDataGridViewCheckBoxColumn1,
            this.currentReleaseVersionDataGridViewCheckBoxColumn1,
            this.timeStampDataGridViewTextBoxColumn1});
            this._plcSoftwareList.DataSource = this.bindingSourcePlc;
            this._plcSoftwareList.Dock = System.Windows.Forms.DockStyle.Fill;
            this._plcSoftwareList.Location = new System.Drawing.Point(101, 160);
            this._plcSoftwareList.Name = "_plcSoftwareList";
            this._plcSoftwareList.ReadOnly = true;
            this._tableLayoutPanel1.SetRowSpan(this._plcSoftwareList, 2);
            this._plcSoftwareList.Size = new System.Drawing.Size(763, 252);
            this._plcSoftwareList.TabIndex = 9;
            this._plcSoftwareList.SelectionChanged += new System.EventHandler(PlcSoftwareListSelectionChanged);
            // 
            // nameDataGridViewTextBoxColumn1
            // 
            this.nameDataGridViewTextBoxColumn1.DataPropertyName = "Name";
            this.nameDataGridViewTextBoxColumn1.HeaderText = "Name";
            this.nameDataGridViewTextBoxColumn1.Name = "nameDataGridViewTextBoxColumn1";
            this.nameDataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // descriptionDataGridViewTextBoxColumn1
            // 
            this.descriptionDataGridViewTextBoxColumn1.DataPropertyName = "Description";
            this.descriptionDataGridViewTextBoxColumn1.HeaderText = "Description";
            this.descriptionDataGridViewTextBoxColumn1.Name = "descriptionDataGridViewTextBoxColumn1";
            this.descriptionDataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // generatedByDataGridViewTextBoxColumn1
            // 
            this.generatedByDataGridViewTextBoxColumn1.DataPropertyName = "GeneratedBy";
            this.generatedByDataGridViewTextBoxColumn1.HeaderText = "Generated By";
            this.generatedByDataGridViewTextBoxColumn1.Name = "generatedByDataGridViewTextBoxColumn1";
            this.generatedByDataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // generatedOnDataGridViewTextBoxColumn1
            // 
            this.generatedOnDataGridViewTextBoxColumn1.DataPropertyName = "GeneratedOn";
            this.generatedOnDataGridViewTextBoxColumn1.HeaderText = "Generated On";
            this.generatedOnDataGridViewTextBoxColumn1.Name = "generatedOnDataGridViewTextBoxColumn1";
            this.generatedOnDataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // releaseVersionDataGridViewCheckBoxColumn1
            // 
            this.releaseVersionDataGridViewCheckBoxColumn1.DataPropertyName = "ReleaseVersion";
            this.releaseVersionDataGridViewCheckBoxColumn1.HeaderText = "Release?";
            this.releaseVersionDataGridViewCheckBoxColumn1.Name = "releaseVersionDataGridViewCheckBoxColumn1";
            this.releaseVersionDataGridViewCheckBoxColumn1.ReadOnly = true;
            // 
            // currentReleaseVersionDataGridViewCheckBoxColumn1
            // 
            this.currentReleaseVersionDataGridViewCheckBoxColumn1.DataPropertyName = "CurrentReleaseVersion";
            this.currentReleaseVersionDataGridViewCheckBoxColumn1.HeaderText = "Current Release?";
            this.currentReleaseVersionDataGridViewCheckBoxColumn1.Name = "currentReleaseVersionDataGridViewCheckBoxColumn1";
            this.currentReleaseVersionDataGridViewCheckBoxColumn1.ReadOnly = true;
            // 
            // timeStampDataGridViewTextBoxColumn1
            // 
            this.timeStampDataGridViewTextBoxColumn1.DataPropertyName = "TimeStamp";
            this.timeStampDataGridViewTextBoxColumn1.HeaderText = "Time Stamp";
            this.timeStampDataGridViewTextBoxColumn1.Name = "timeStampDataGridViewTextBoxColumn1";
            this.timeStampDataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // bindingSourcePlc
            // 
            this.bindingSourcePlc.AllowNew = false;
            this.bindingSourcePlc.DataSource = typeof(Selronex.Toolkit.Addins.Feuu.DataObjects.SupportEmbeddedSoftware);
            // 
            // _checkBoxUpgradePlc
            // 
            this._checkBoxUpgradePlc.AutoSize = true;
            this._checkBoxUpgradePlc.Dock = System.Windows.Forms.DockStyle.Top;
            this._checkBoxUpgradePlc.Location = new System.Drawing.Point(3, 173);
            this._checkBoxUpgradePlc.Name = "_checkBoxUpgradePlc";
            this._checkBoxUpgradePlc.Size = new System.Drawing.Size(92, 17);
            this._checkBoxUpgradePlc.TabIndex = 8;
            this._checkBoxUpgradePlc.Text = "Upgrade";
            this._checkBoxUpgradePlc.UseVisualStyleBackColor = true;
            this._checkBoxUpgradePlc.CheckedChanged += new System.EventHandler(CheckBoxUpgradePlcCheckedChanged);
            // 
            // _label3
            // 
            this._label3.AutoSize = true;
            this._label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this._label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._label3.Location = new System.Drawing.Point(3, 157);
            this._label3.Name = "_label3";
            this._label3.Size = new System.Drawing.Size(92, 13);
            this._label3.TabIndex = 7;
            this._label3.Text = "PLC";
            // 
            // _label2
            // 
            this._label2.AutoSize = true;
            this._label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this._label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._label2.Location = new System.Drawing.Point(3, 26);
            this._label2.Name = "_label2";
            this._label2.Size = new System.Drawing.Size(92, 13);
            this._label2.TabIndex = 5;
            this._label2.Text = "Main Controller";
            // 
            // _mainSoftwareList
            // 
            this._mainSoftwareList.AllowUserToAddRows = false;
            this._mainSoftwareList.AllowUserToDeleteRows = false;
            this._mainSoftwareList.AutoGenerateColumns = false;
            this._mainSoftwareList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._mainSoftwareList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nameDataGridViewTextBoxColumn,
            this.descriptionDataGridViewTextBoxColumn,
            this.generatedByDataGridViewTextBoxColumn,
            this.generatedOnDataGridViewTextBoxColumn,
            this.releaseVersionDataGridViewCheckBoxColumn,
            this.currentReleaseVersionDataGridViewCheckBoxColumn,
            this.timeStampDataGridViewTextBoxColumn});
            this._mainSoftwareList.DataSource = this.bindingSourceFirmware;
            this._mainSoftwareList.Dock = System.Windows.Forms.DockStyle.Fill;
            this._mainSoftwareList.Location = new System.Drawing.Point(101, 29);
            this._mainSoftwareList.Name = "_mainSoftwareList";
            this._mainSoftwareList.ReadOnly = true;
            this._tableLayoutPanel1.SetRowSpan(this._mainSoftwareList, 2);
            this._mainSoftwareList.Size = new System.Drawing.Size(763, 125);
            this._mainSoftwareList.TabIndex = 4;
            this._mainSoftwareList.SelectionChanged += new System.EventHandler(MainSoftwareListSelectionChanged);
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            this.nameDataGridViewTextBoxColumn.HeaderText = "Name";
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            this.nameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // descriptionDataGridViewTextBoxColumn
            // 
            this.descriptionDataGridViewTextBoxColumn.DataPropertyName = "Description";
            this.descriptionDataGridViewTextBoxColumn.HeaderText = "Description";
            this.descriptionDataGridViewTextBoxColumn.Name = "descriptionDataGridViewTextBoxColumn";
            this.descriptionDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // generatedByDataGridViewTextBoxColumn
            // 
            this.generatedByDataGridViewTextBoxColumn.DataPropertyName = "GeneratedBy";
            this.generatedByDataGridViewTextBoxColumn.HeaderText = "Generated By";
            this.generatedByDataGridViewTextBoxColumn.Name = "generatedByDataGridViewTextBoxColumn";
            this.generatedByDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // generatedOnDataGridViewTextBoxColumn
            // 
            this.generatedOnDataGridViewTextBoxColumn.DataPropertyName = "GeneratedOn";
            this.generatedOnDataGridViewTextBoxColumn.HeaderText = "Generated On";
            this.generatedOnDataGridViewTextBoxColumn.Name = "generatedOnDataGridViewTextBoxColumn";
            this.generatedOnDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // releaseVersionDataGridViewCheckBoxColumn
            // 
            this.releaseVersionDataGridViewCheckBoxColumn.DataPropertyName = "ReleaseVersion";
            this.releaseVersionDataGridViewCheckBoxColumn.HeaderText = "Released?";
            this.releaseVersionDataGridViewCheckBoxColumn.Name = "releaseVersionDataGridViewCheckBoxColumn";
            this.releaseVersionDataGridViewCheckBoxColumn.ReadOnly = true;
            // 
            // currentReleaseVersionDataGridViewCheckBoxColumn
            // 
            this.currentReleaseVersionDataGridViewCheckBoxColumn.DataPropertyName = "CurrentReleaseVersion";
            this.currentReleaseVersionDataGridViewCheckBoxColumn.HeaderText = "Current Release?";
            this.currentReleaseVersionDataGridViewCheckBoxColumn.Name = "currentReleaseVersionDataGridViewCheckBoxColumn";
            this.currentReleaseVersionDataGridViewCheckBoxColumn.ReadOnly = true;
            // 
            // timeStampDataGridViewTextBoxColumn
            // 
            this.timeStampDataGridViewTextBoxColumn.DataPropertyName = "TimeStamp";
            this.timeStampDataGridViewTextBoxColumn.HeaderText = "Time Stamp";
            this.timeStampDataGridViewTextBoxColumn.Name = "timeStampDataGridViewTextBoxColumn";
            this.timeStampDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // bindingSourceFirmware
            // 
            this.bindingSourceFirmware.AllowNew = false;
            this.bindingSourceFirmware.DataSource = typeof(Selronex.Toolkit.Addins.Feuu.DataObjects.ExecutiveEmbeddedSoftware);
            // 
            // _textBoxGeneration
            // 
            this._textBoxGeneration.Dock = System.Windows.Forms.DockStyle.Fill;
            this._textBoxGeneration.Location = new System.Drawing.Point(101, 3);
            this._textBoxGeneration.Name = "_textBoxGeneration";
            this._textBoxGeneration.ReadOnly = true;
            this._textBoxGeneration.Size = new System.Drawing.Size(763, 20);
            this._textBoxGeneration.TabIndex = 3;
            // 
            // _label1
            // 
            this._label1.AutoSize = true;
            this._label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this._label1.Location = new System.Drawing.Point(3, 0);
            this._label1.Name = "_label1";
            this._label1.Size = new System.Drawing.Size(92, 26);
            this._label1.TabIndex = 2;
            this._label1.Text = "Generation";
            // 
            // _checkBoxUpgradeMain
            // 
            this._checkBoxUpgradeMain.AutoSize = true;
            this._checkBoxUpgradeMain.Dock = System.Windows.Forms.DockStyle.Top;
            this._checkBoxUpgradeMain.Location = new System.Drawing.Point(3, 42);
            this._checkBoxUpgradeMain.Name = "_checkBoxUpgradeMain";
            this._checkBoxUpgradeMain.Size = new System.Drawing.Size(92, 17);
            this._checkBoxUpgradeMain.TabIndex = 6;
            this._checkBoxUpgradeMain.Text = "Upgrade";
            this._checkBoxUpgradeMain.UseVisualStyleBackColor = true;
            this._checkBoxUpgradeMain.CheckedChanged += new System.EventHandler(CheckBoxUpgradeMainCheckedChanged);
            // 
            // labelPrompt
            // 
            this.labelPrompt.AutoSize = true;
            this._tableLayoutPanel1.SetColumnSpan(this.labelPrompt, 2);
            this.labelPrompt.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPrompt.Location = new System.Drawing.Point(3, 415);
            this.labelPrompt.Name = "labelPrompt";
            this.labelPrompt.Size = new System.Drawing.Size(265, 24);
            this.labelPrompt.TabIndex = 10;
            this.labelPrompt.Text = "Select firmware and/or PLC file";
            // 
            // FtpUpgradeStart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this._tableLayoutPanel1);
            this.Name = "FtpUpgradeStart";
            this.Size = new System.Drawing.Size(877, 447);
            this.SetActive += new System.ComponentModel.CancelEventHandler(this.FtpUpgradeStartSetActive);
            this.EnabledChanged += new System.EventHandler(this.FtpUpgradeStart_EnabledChanged);
            this.Controls.SetChildIndex(this.Sidebar, 0);
            this.Controls.SetChildIndex(this._tableLayoutPanel1, 0);
            this._tableLayoutPanel1.ResumeLayout(false);
            this._tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._plcSoftwareList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourcePlc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._mainSoftwareList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceFirmware)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
