namespace Selronex.Toolkit.Addins.DataLogger.Delete
{
    partial class DataLoggerDeletePad
    {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label labelSelect;
        private System.Windows.Forms.DataGridView dataGridViewSetList;
        private System.Windows.Forms.Button buttonDelete;
        private System.Windows.Forms.BindingSource bindingSourceSet;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn descriptionDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn logTimeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn logFromPCCountDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn logFromInternalCountDataGridViewTextBoxColumn;
        private System.Windows.Forms.Timer timerstart;
        private Toolkit.CustomControls.LoadingCircle loadingCircle;
        private System.Windows.Forms.DataGridViewTextBoxColumn trimmedSystemSerialNumberDataGridViewTextBoxColumn;
        private System.Windows.Forms.ContextMenuStrip dataGridContextMenu;
        private System.Windows.Forms.ToolStripMenuItem selectAll;
        private System.Windows.Forms.ToolStripMenuItem deleteSelected;
        private System.Windows.Forms.ToolStripMenuItem selectNone;
        private System.Windows.Forms.DataGridViewTextBoxColumn generationDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn firstLogTimeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn lastLogTimeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn baseParameterNumberDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn pumpSetDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn deviceCountDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn systemSerialNumberDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn deviceIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.Button buttonDeleteAll;
        private System.Windows.Forms.Button buttonSelectNone;
        private System.Windows.Forms.Button buttonSelectAll;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
                UnsubscribeEvents();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.labelSelect = new System.Windows.Forms.Label();
            this.dataGridViewSetList = new System.Windows.Forms.DataGridView();
            this.trimmedSystemSerialNumberDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.descriptionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.logTimeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.logFromPCCountDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.logFromInternalCountDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.generationDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.firstLogTimeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lastLogTimeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.baseParameterNumberDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pumpSetDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.deviceCountDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.systemSerialNumberDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.deviceIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deleteSelected = new System.Windows.Forms.ToolStripMenuItem();
            this.selectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.selectNone = new System.Windows.Forms.ToolStripMenuItem();
            this.bindingSourceSet = new System.Windows.Forms.BindingSource(this.components);
            this.buttonDelete = new System.Windows.Forms.Button();
            this.timerstart = new System.Windows.Forms.Timer(this.components);
            this.loadingCircle = new Toolkit.CustomControls.LoadingCircle();
            this.buttonDeleteAll = new System.Windows.Forms.Button();
            this.buttonSelectNone = new System.Windows.Forms.Button();
            this.buttonSelectAll = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSetList)).BeginInit();
            this.dataGridContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceSet)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelSelect
            // 
            this.labelSelect.AutoSize = true;
            this.labelSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelSelect.Location = new System.Drawing.Point(53, 0);
            this.labelSelect.Name = "labelSelect";
            this.labelSelect.Size = new System.Drawing.Size(604, 31);
            this.labelSelect.TabIndex = 0;
            this.labelSelect.Text = "Select the data set(s) you wish to delete. You can multi-select items using shift" +
    "-click, ctrl-click or click-drag.";
            this.labelSelect.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dataGridViewSetList
            // 
            this.dataGridViewSetList.AllowUserToAddRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.dataGridViewSetList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewSetList.AutoGenerateColumns = false;
            this.dataGridViewSetList.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewSetList.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dataGridViewSetList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewSetList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.trimmedSystemSerialNumberDataGridViewTextBoxColumn,
            this.nameDataGridViewTextBoxColumn,
            this.descriptionDataGridViewTextBoxColumn,
            this.logTimeDataGridViewTextBoxColumn,
            this.logFromPCCountDataGridViewTextBoxColumn,
            this.logFromInternalCountDataGridViewTextBoxColumn,
            this.generationDataGridViewTextBoxColumn,
            this.firstLogTimeDataGridViewTextBoxColumn,
            this.lastLogTimeDataGridViewTextBoxColumn,
            this.baseParameterNumberDataGridViewTextBoxColumn,
            this.pumpSetDataGridViewTextBoxColumn,
            this.deviceCountDataGridViewTextBoxColumn,
            this.systemSerialNumberDataGridViewTextBoxColumn,
            this.deviceIDDataGridViewTextBoxColumn});
            this.dataGridViewSetList.ContextMenuStrip = this.dataGridContextMenu;
            this.dataGridViewSetList.DataSource = this.bindingSourceSet;
            this.dataGridViewSetList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewSetList.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridViewSetList.GridColor = System.Drawing.Color.White;
            this.dataGridViewSetList.Location = new System.Drawing.Point(3, 40);
            this.dataGridViewSetList.Name = "dataGridViewSetList";
            this.dataGridViewSetList.RowHeadersVisible = false;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.dataGridViewSetList.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewSetList.Size = new System.Drawing.Size(660, 426);
            this.dataGridViewSetList.TabIndex = 1;
            // 
            // trimmedSystemSerialNumberDataGridViewTextBoxColumn
            // 
            this.trimmedSystemSerialNumberDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.trimmedSystemSerialNumberDataGridViewTextBoxColumn.DataPropertyName = "TrimmedSystemSerialNumber";
            this.trimmedSystemSerialNumberDataGridViewTextBoxColumn.HeaderText = "Serial Number";
            this.trimmedSystemSerialNumberDataGridViewTextBoxColumn.Name = "trimmedSystemSerialNumberDataGridViewTextBoxColumn";
            this.trimmedSystemSerialNumberDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            this.nameDataGridViewTextBoxColumn.HeaderText = "Name";
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            // 
            // descriptionDataGridViewTextBoxColumn
            // 
            this.descriptionDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.descriptionDataGridViewTextBoxColumn.DataPropertyName = "Description";
            this.descriptionDataGridViewTextBoxColumn.HeaderText = "Description";
            this.descriptionDataGridViewTextBoxColumn.Name = "descriptionDataGridViewTextBoxColumn";
            // 
            // logTimeDataGridViewTextBoxColumn
            // 
            this.logTimeDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.logTimeDataGridViewTextBoxColumn.DataPropertyName = "LogTime";
            this.logTimeDataGridViewTextBoxColumn.HeaderText = "LogTime";
            this.logTimeDataGridViewTextBoxColumn.Name = "logTimeDataGridViewTextBoxColumn";
            // 
            // logFromPCCountDataGridViewTextBoxColumn
            // 
            this.logFromPCCountDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.logFromPCCountDataGridViewTextBoxColumn.DataPropertyName = "LogFromPCCount";
            this.logFromPCCountDataGridViewTextBoxColumn.HeaderText = "Log From PC Count";
            this.logFromPCCountDataGridViewTextBoxColumn.Name = "logFromPCCountDataGridViewTextBoxColumn";
            // 
            // logFromInternalCountDataGridViewTextBoxColumn
            // 
            this.logFromInternalCountDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.logFromInternalCountDataGridViewTextBoxColumn.DataPropertyName = "LogFromInternalCount";
            this.logFromInternalCountDataGridViewTextBoxColumn.HeaderText = "Log From Internal Count";
            this.logFromInternalCountDataGridViewTextBoxColumn.Name = "logFromInternalCountDataGridViewTextBoxColumn";
            // 
            // generationDataGridViewTextBoxColumn
            // 
            this.generationDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.generationDataGridViewTextBoxColumn.DataPropertyName = "Generation";
            this.generationDataGridViewTextBoxColumn.HeaderText = "Generation";
            this.generationDataGridViewTextBoxColumn.Name = "generationDataGridViewTextBoxColumn";
            // 
            // firstLogTimeDataGridViewTextBoxColumn
            // 
            this.firstLogTimeDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.firstLogTimeDataGridViewTextBoxColumn.DataPropertyName = "FirstLogTime";
            this.firstLogTimeDataGridViewTextBoxColumn.HeaderText = "First Log Time";
            this.firstLogTimeDataGridViewTextBoxColumn.Name = "firstLogTimeDataGridViewTextBoxColumn";
            // 
            // lastLogTimeDataGridViewTextBoxColumn
            // 
            this.lastLogTimeDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.lastLogTimeDataGridViewTextBoxColumn.DataPropertyName = "LastLogTime";
            this.lastLogTimeDataGridViewTextBoxColumn.HeaderText = "Last Log Time";
            this.lastLogTimeDataGridViewTextBoxColumn.Name = "lastLogTimeDataGridViewTextBoxColumn";
            // 
            // baseParameterNumberDataGridViewTextBoxColumn
            // 
            this.baseParameterNumberDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.baseParameterNumberDataGridViewTextBoxColumn.DataPropertyName = "BaseParameterNumber";
            this.baseParameterNumberDataGridViewTextBoxColumn.HeaderText = "BaseParameterNumber";
            this.baseParameterNumberDataGridViewTextBoxColumn.Name = "baseParameterNumberDataGridViewTextBoxColumn";
            this.baseParameterNumberDataGridViewTextBoxColumn.Visible = false;
            // 
            // pumpSetDataGridViewTextBoxColumn
            // 
            this.pumpSetDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.pumpSetDataGridViewTextBoxColumn.DataPropertyName = "PumpSet";
            this.pumpSetDataGridViewTextBoxColumn.HeaderText = "PumpSet";
            this.pumpSetDataGridViewTextBoxColumn.Name = "pumpSetDataGridViewTextBoxColumn";
            this.pumpSetDataGridViewTextBoxColumn.Visible = false;
            // 
            // deviceCountDataGridViewTextBoxColumn
            // 
            this.deviceCountDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.deviceCountDataGridViewTextBoxColumn.DataPropertyName = "DeviceCount";
            this.deviceCountDataGridViewTextBoxColumn.HeaderText = "DeviceCount";
            this.deviceCountDataGridViewTextBoxColumn.Name = "deviceCountDataGridViewTextBoxColumn";
            this.deviceCountDataGridViewTextBoxColumn.Visible = false;
            // 
            // systemSerialNumberDataGridViewTextBoxColumn
            // 
            this.systemSerialNumberDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.systemSerialNumberDataGridViewTextBoxColumn.DataPropertyName = "SystemSerialNumber";
            this.systemSerialNumberDataGridViewTextBoxColumn.HeaderText = "SystemSerialNumber";
            this.systemSerialNumberDataGridViewTextBoxColumn.Name = "systemSerialNumberDataGridViewTextBoxColumn";
            this.systemSerialNumberDataGridViewTextBoxColumn.Visible = false;
            // 
            // deviceIDDataGridViewTextBoxColumn
            // 
            this.deviceIDDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.deviceIDDataGridViewTextBoxColumn.DataPropertyName = "DeviceID";
            this.deviceIDDataGridViewTextBoxColumn.HeaderText = "DeviceID";
            this.deviceIDDataGridViewTextBoxColumn.Name = "deviceIDDataGridViewTextBoxColumn";
            this.deviceIDDataGridViewTextBoxColumn.Visible = false;
            // 
            // dataGridContextMenu
            // 
            this.dataGridContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteSelected,
            this.selectAll,
            this.selectNone});
            this.dataGridContextMenu.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.dataGridContextMenu.Name = "dataGridContextMenu";
            this.dataGridContextMenu.Size = new System.Drawing.Size(155, 70);
            // 
            // deleteSelected
            // 
            this.deleteSelected.Name = "deleteSelected";
            this.deleteSelected.Size = new System.Drawing.Size(154, 22);
            this.deleteSelected.Text = "Delete &Selected";
            // 
            // selectAll
            // 
            this.selectAll.Name = "selectAll";
            this.selectAll.Size = new System.Drawing.Size(154, 22);
            this.selectAll.Text = "Select &All";
            // 
            // selectNone
            // 
            this.selectNone.Name = "selectNone";
            this.selectNone.Size = new System.Drawing.Size(154, 22);
            this.selectNone.Text = "Select &None";
            // 
            // bindingSourceSet
            // 
            this.bindingSourceSet.DataSource = typeof(Selronex.Toolkit.DataLogger.DataObjects.LoggerDeviceData);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDelete.Location = new System.Drawing.Point(560, 5);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(97, 23);
            this.buttonDelete.TabIndex = 2;
            this.buttonDelete.Text = "Delete &Selected";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.DeleteClicked);
            // 
            // timerstart
            // 
            this.timerstart.Interval = 2000;
            this.timerstart.Tick += new System.EventHandler(this.TimerstartTick);
            // 
            // loadingCircle
            // 
            this.loadingCircle.Active = true;
            this.loadingCircle.Color = System.Drawing.Color.CornflowerBlue;
            this.loadingCircle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.loadingCircle.InnerCircleRadius = 8;
            this.loadingCircle.Location = new System.Drawing.Point(3, 3);
            this.loadingCircle.Name = "loadingCircle";
            this.loadingCircle.NumberSpoke = 24;
            this.loadingCircle.OuterCircleRadius = 9;
            this.loadingCircle.RotationSpeed = 30;
            this.loadingCircle.Size = new System.Drawing.Size(44, 25);
            this.loadingCircle.SpokeThickness = 4;
            this.loadingCircle.StylePreset = Toolkit.CustomControls.LoadingCircle.StylePresets.CMD_Like;
            this.loadingCircle.TabIndex = 4;
            this.loadingCircle.Text = "loadingCircle1";
            // 
            // buttonDeleteAll
            // 
            this.buttonDeleteAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDeleteAll.Location = new System.Drawing.Point(457, 5);
            this.buttonDeleteAll.Name = "buttonDeleteAll";
            this.buttonDeleteAll.Size = new System.Drawing.Size(97, 23);
            this.buttonDeleteAll.TabIndex = 5;
            this.buttonDeleteAll.Text = "&Delete All";
            this.buttonDeleteAll.UseVisualStyleBackColor = true;
            this.buttonDeleteAll.Click += new System.EventHandler(this.ButtonDeleteAll_Click);
            // 
            // buttonSelectNone
            // 
            this.buttonSelectNone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSelectNone.Location = new System.Drawing.Point(354, 5);
            this.buttonSelectNone.Name = "buttonSelectNone";
            this.buttonSelectNone.Size = new System.Drawing.Size(97, 23);
            this.buttonSelectNone.TabIndex = 7;
            this.buttonSelectNone.Text = "Select &None";
            this.buttonSelectNone.UseVisualStyleBackColor = true;
            this.buttonSelectNone.Click += new System.EventHandler(this.buttonSelectNone_Click);
            // 
            // buttonSelectAll
            // 
            this.buttonSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSelectAll.Location = new System.Drawing.Point(251, 5);
            this.buttonSelectAll.Name = "buttonSelectAll";
            this.buttonSelectAll.Size = new System.Drawing.Size(97, 23);
            this.buttonSelectAll.TabIndex = 8;
            this.buttonSelectAll.Text = "Select &All";
            this.buttonSelectAll.UseVisualStyleBackColor = true;
            this.buttonSelectAll.Click += new System.EventHandler(this.buttonSelectAll_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.dataGridViewSetList, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(666, 506);
            this.tableLayoutPanel1.TabIndex = 9;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.labelSelect, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.loadingCircle, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(660, 31);
            this.tableLayoutPanel2.TabIndex = 2;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 6;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.Controls.Add(this.buttonDelete, 5, 0);
            this.tableLayoutPanel3.Controls.Add(this.buttonDeleteAll, 4, 0);
            this.tableLayoutPanel3.Controls.Add(this.buttonSelectAll, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.buttonSelectNone, 2, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 472);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(660, 31);
            this.tableLayoutPanel3.TabIndex = 3;
            // 
            // DataLoggerDeletePad
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "DataLoggerDeletePad";
            this.Size = new System.Drawing.Size(666, 506);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSetList)).EndInit();
            this.dataGridContextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceSet)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
