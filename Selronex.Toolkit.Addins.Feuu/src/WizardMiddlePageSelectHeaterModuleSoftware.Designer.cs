namespace Selronex.Toolkit.Addins.Feuu
{
    partial class WizardMiddlePageSelectHeaterModuleSoftware
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBoxSelectSoftwareImage = new System.Windows.Forms.GroupBox();
            this.dataGridViewSoftware = new System.Windows.Forms.DataGridView();
            this.labelSelectSoftware = new System.Windows.Forms.Label();
            this.labelHardware = new System.Windows.Forms.Label();
            this.checkBoxCurrentRelease = new System.Windows.Forms.CheckBox();
            this.comboBoxSoftwareHardware = new System.Windows.Forms.ComboBox();
            this.SoftwareBindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.GenerationBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.iDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.descriptionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.execDNumberIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.execFileIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.generatedByDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.generatedOnDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.releaseVersionDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.currentReleaseVersionDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.timeStampDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GetSoftwareID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBoxSelectSoftwareImage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSoftware)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SoftwareBindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GenerationBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // Banner
            // 
            this.Banner.Size = new System.Drawing.Size(691, 81);
            this.Banner.Subtitle = "";
            this.Banner.Title = "";
            // 
            // groupBoxSelectSoftwareImage
            // 
            this.groupBoxSelectSoftwareImage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxSelectSoftwareImage.Controls.Add(this.dataGridViewSoftware);
            this.groupBoxSelectSoftwareImage.Controls.Add(this.labelSelectSoftware);
            this.groupBoxSelectSoftwareImage.Controls.Add(this.labelHardware);
            this.groupBoxSelectSoftwareImage.Controls.Add(this.checkBoxCurrentRelease);
            this.groupBoxSelectSoftwareImage.Controls.Add(this.comboBoxSoftwareHardware);
            this.groupBoxSelectSoftwareImage.Location = new System.Drawing.Point(3, 87);
            this.groupBoxSelectSoftwareImage.Name = "groupBoxSelectSoftwareImage";
            this.groupBoxSelectSoftwareImage.Size = new System.Drawing.Size(685, 340);
            this.groupBoxSelectSoftwareImage.TabIndex = 13;
            this.groupBoxSelectSoftwareImage.TabStop = false;
            this.groupBoxSelectSoftwareImage.Text = "Select Software Image";
            // 
            // dataGridViewSoftware
            // 
            this.dataGridViewSoftware.AllowUserToAddRows = false;
            this.dataGridViewSoftware.AllowUserToDeleteRows = false;
            this.dataGridViewSoftware.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewSoftware.AutoGenerateColumns = false;
            this.dataGridViewSoftware.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewSoftware.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.iDDataGridViewTextBoxColumn,
            this.nameDataGridViewTextBoxColumn,
            this.descriptionDataGridViewTextBoxColumn,
            this.execDNumberIDDataGridViewTextBoxColumn,
            this.execFileIDDataGridViewTextBoxColumn,
            this.generatedByDataGridViewTextBoxColumn,
            this.generatedOnDataGridViewTextBoxColumn,
            this.releaseVersionDataGridViewCheckBoxColumn,
            this.currentReleaseVersionDataGridViewCheckBoxColumn,
            this.timeStampDataGridViewTextBoxColumn,
            this.GetSoftwareID});
            this.dataGridViewSoftware.DataSource = this.SoftwareBindingSource1;
            this.dataGridViewSoftware.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridViewSoftware.Location = new System.Drawing.Point(9, 69);
            this.dataGridViewSoftware.MultiSelect = false;
            this.dataGridViewSoftware.Name = "dataGridViewSoftware";
            this.dataGridViewSoftware.Size = new System.Drawing.Size(670, 224);
            this.dataGridViewSoftware.TabIndex = 7;
            this.dataGridViewSoftware.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dataGridViewSoftware_MouseUp);
            this.dataGridViewSoftware.SelectionChanged += new System.EventHandler(this.dataGridViewSoftware_SelectionChanged);
            // 
            // labelSelectSoftware
            // 
            this.labelSelectSoftware.AutoSize = true;
            this.labelSelectSoftware.Location = new System.Drawing.Point(6, 310);
            this.labelSelectSoftware.Name = "labelSelectSoftware";
            this.labelSelectSoftware.Size = new System.Drawing.Size(124, 13);
            this.labelSelectSoftware.TabIndex = 6;
            this.labelSelectSoftware.Text = "Selected software: None";
            // 
            // labelHardware
            // 
            this.labelHardware.AutoSize = true;
            this.labelHardware.Location = new System.Drawing.Point(17, 16);
            this.labelHardware.Name = "labelHardware";
            this.labelHardware.Size = new System.Drawing.Size(56, 13);
            this.labelHardware.TabIndex = 5;
            this.labelHardware.Text = "Hardware:";
            // 
            // checkBoxCurrentRelease
            // 
            this.checkBoxCurrentRelease.AutoSize = true;
            this.checkBoxCurrentRelease.Checked = true;
            this.checkBoxCurrentRelease.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxCurrentRelease.Location = new System.Drawing.Point(79, 46);
            this.checkBoxCurrentRelease.Name = "checkBoxCurrentRelease";
            this.checkBoxCurrentRelease.Size = new System.Drawing.Size(172, 17);
            this.checkBoxCurrentRelease.TabIndex = 3;
            this.checkBoxCurrentRelease.Text = "Current Released versions only";
            this.checkBoxCurrentRelease.UseVisualStyleBackColor = true;
            this.checkBoxCurrentRelease.CheckStateChanged += new System.EventHandler(this.checkBoxCurrentRelease_CheckStateChanged);
            // 
            // comboBoxSoftwareHardware
            // 
            this.comboBoxSoftwareHardware.DisplayMember = "Name";
            this.comboBoxSoftwareHardware.FormattingEnabled = true;
            this.comboBoxSoftwareHardware.Location = new System.Drawing.Point(79, 13);
            this.comboBoxSoftwareHardware.Name = "comboBoxSoftwareHardware";
            this.comboBoxSoftwareHardware.Size = new System.Drawing.Size(600, 21);
            this.comboBoxSoftwareHardware.TabIndex = 2;
            this.comboBoxSoftwareHardware.SelectedIndexChanged += new System.EventHandler(this.comboBoxSoftwareHardware_SelectedIndexChanged);
            // 
            // SoftwareBindingSource1
            // 
            this.SoftwareBindingSource1.DataSource = typeof(Selronex.Toolkit.Addins.Feuu.DataObjects.ExecutiveEmbeddedSoftware);
            // 
            // GenerationBindingSource
            // 
            this.GenerationBindingSource.DataSource = typeof(Selronex.Toolkit.Addins.Feuu.DataObjects.Generation);
            // 
            // iDDataGridViewTextBoxColumn
            // 
            this.iDDataGridViewTextBoxColumn.DataPropertyName = "ID";
            this.iDDataGridViewTextBoxColumn.HeaderText = "ID";
            this.iDDataGridViewTextBoxColumn.Name = "iDDataGridViewTextBoxColumn";
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            this.nameDataGridViewTextBoxColumn.HeaderText = "Name";
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            // 
            // descriptionDataGridViewTextBoxColumn
            // 
            this.descriptionDataGridViewTextBoxColumn.DataPropertyName = "Description";
            this.descriptionDataGridViewTextBoxColumn.HeaderText = "Description";
            this.descriptionDataGridViewTextBoxColumn.Name = "descriptionDataGridViewTextBoxColumn";
            // 
            // execDNumberIDDataGridViewTextBoxColumn
            // 
            this.execDNumberIDDataGridViewTextBoxColumn.DataPropertyName = "ExecDNumberID";
            this.execDNumberIDDataGridViewTextBoxColumn.HeaderText = "ExecDNumberID";
            this.execDNumberIDDataGridViewTextBoxColumn.Name = "execDNumberIDDataGridViewTextBoxColumn";
            // 
            // execFileIDDataGridViewTextBoxColumn
            // 
            this.execFileIDDataGridViewTextBoxColumn.DataPropertyName = "ExecFileID";
            this.execFileIDDataGridViewTextBoxColumn.HeaderText = "ExecFileID";
            this.execFileIDDataGridViewTextBoxColumn.Name = "execFileIDDataGridViewTextBoxColumn";
            // 
            // generatedByDataGridViewTextBoxColumn
            // 
            this.generatedByDataGridViewTextBoxColumn.DataPropertyName = "GeneratedBy";
            this.generatedByDataGridViewTextBoxColumn.HeaderText = "GeneratedBy";
            this.generatedByDataGridViewTextBoxColumn.Name = "generatedByDataGridViewTextBoxColumn";
            // 
            // generatedOnDataGridViewTextBoxColumn
            // 
            this.generatedOnDataGridViewTextBoxColumn.DataPropertyName = "GeneratedOn";
            this.generatedOnDataGridViewTextBoxColumn.HeaderText = "GeneratedOn";
            this.generatedOnDataGridViewTextBoxColumn.Name = "generatedOnDataGridViewTextBoxColumn";
            // 
            // releaseVersionDataGridViewCheckBoxColumn
            // 
            this.releaseVersionDataGridViewCheckBoxColumn.DataPropertyName = "ReleaseVersion";
            this.releaseVersionDataGridViewCheckBoxColumn.HeaderText = "ReleaseVersion";
            this.releaseVersionDataGridViewCheckBoxColumn.Name = "releaseVersionDataGridViewCheckBoxColumn";
            // 
            // currentReleaseVersionDataGridViewCheckBoxColumn
            // 
            this.currentReleaseVersionDataGridViewCheckBoxColumn.DataPropertyName = "CurrentReleaseVersion";
            this.currentReleaseVersionDataGridViewCheckBoxColumn.HeaderText = "CurrentReleaseVersion";
            this.currentReleaseVersionDataGridViewCheckBoxColumn.Name = "currentReleaseVersionDataGridViewCheckBoxColumn";
            // 
            // timeStampDataGridViewTextBoxColumn
            // 
            this.timeStampDataGridViewTextBoxColumn.DataPropertyName = "TimeStamp";
            this.timeStampDataGridViewTextBoxColumn.HeaderText = "TimeStamp";
            this.timeStampDataGridViewTextBoxColumn.Name = "timeStampDataGridViewTextBoxColumn";
            // 
            // GetSoftwareID
            // 
            this.GetSoftwareID.DataPropertyName = "GetSoftwareGuid";
            this.GetSoftwareID.HeaderText = "Software ID";
            this.GetSoftwareID.Name = "GetSoftwareID";
            this.GetSoftwareID.Visible = false;
            // 
            // WizardMiddlePageSelectHeaterModuleSoftware
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.groupBoxSelectSoftwareImage);
            this.Name = "WizardMiddlePageSelectSoftware";
            this.Size = new System.Drawing.Size(691, 430);
            this.WizardBack += new System.EventHandler<Selronex.Toolkit.Wizard.Ui.WizardPageEventArgs>(this.WizardMiddlePageSelectSoftware_WizardBack);
            this.SetActive += new System.ComponentModel.CancelEventHandler(this.WizardMiddlePageSelectSoftware_SetActive);
            this.WizardNext += new System.EventHandler<Selronex.Toolkit.Wizard.Ui.WizardPageEventArgs>(this.WizardMiddlePageSelectSoftware_WizardNext);
            this.Controls.SetChildIndex(this.Banner, 0);
            this.Controls.SetChildIndex(this.groupBoxSelectSoftwareImage, 0);
            this.groupBoxSelectSoftwareImage.ResumeLayout(false);
            this.groupBoxSelectSoftwareImage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSoftware)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SoftwareBindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GenerationBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxSelectSoftwareImage;
        private System.Windows.Forms.Label labelSelectSoftware;
        private System.Windows.Forms.Label labelHardware;
        private System.Windows.Forms.CheckBox checkBoxCurrentRelease;
        private System.Windows.Forms.ComboBox comboBoxSoftwareHardware;
        private System.Windows.Forms.BindingSource SoftwareBindingSource1;
        private System.Windows.Forms.BindingSource GenerationBindingSource;
        private System.Windows.Forms.DataGridView dataGridViewSoftware;
        private System.Windows.Forms.DataGridViewTextBoxColumn iDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn descriptionDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn execDNumberIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn execFileIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn generatedByDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn generatedOnDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn releaseVersionDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn currentReleaseVersionDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn timeStampDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn GetSoftwareID;
    }
}
