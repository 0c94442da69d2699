using Selronex;
using Selronex.Toolkit.Addins.DataLogger.Internal;
using Selronex.Toolkit.DataLogger.DataObjects;
using System;
using System.Windows.Forms;

namespace Selronex.Toolkit.Addins.DataLogger.Internal
{
    /// <summary>
    /// This is the second seet off for the wizard.
    /// </summary>
    partial class WizardLogDetails
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox textBoxdDescription;
        private System.Windows.Forms.TextBox textBoxSerialNumber;
        private System.Windows.Forms.Label labelSerialNumber;
        private System.Windows.Forms.TextBox textBoxLogName;
        private System.Windows.Forms.Label labelDescription;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.GroupBox groupBoxEquipmentList;
        private System.Windows.Forms.Label labelDeviceListInstructions;
        private System.Windows.Forms.DataGridView dataGridViewEquipmentList;
        private System.Windows.Forms.BindingSource bindingSourceEquipment;
        private System.Windows.Forms.DataGridViewCheckBoxColumn checkedDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn commsNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn serialNumberDataGridViewTextBoxColumn;
        private System.Windows.Forms.Panel panelNoDevices;
        private System.Windows.Forms.Label labelNoDevices;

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
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WizardLogDetails));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.textBoxdDescription = new System.Windows.Forms.TextBox();
            this.textBoxSerialNumber = new System.Windows.Forms.TextBox();
            this.labelSerialNumber = new System.Windows.Forms.Label();
            this.textBoxLogName = new System.Windows.Forms.TextBox();
            this.labelDescription = new System.Windows.Forms.Label();
            this.labelName = new System.Windows.Forms.Label();
            this.groupBoxEquipmentList = new System.Windows.Forms.GroupBox();
            this.labelDeviceListInstructions = new System.Windows.Forms.Label();
            this.dataGridViewEquipmentList = new System.Windows.Forms.DataGridView();
            this.checkedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.commsNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.serialNumberDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bindingSourceEquipment = new System.Windows.Forms.BindingSource(this.components);
            this.panelNoDevices = new System.Windows.Forms.Panel();
            this.labelNoDevices = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.groupBoxEquipmentList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEquipmentList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceEquipment)).BeginInit();
            this.panelNoDevices.SuspendLayout();
            this.SuspendLayout();
            // 
            // Banner
            // 
            this.Banner.Size = new System.Drawing.Size(787, 81);
            this.Banner.Subtitle = "Please enter the required information below";
            this.Banner.Title = "Provide an Identity For the Acquired Data";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.textBoxdDescription);
            this.panel1.Controls.Add(this.textBoxSerialNumber);
            this.panel1.Controls.Add(this.labelSerialNumber);
            this.panel1.Controls.Add(this.textBoxLogName);
            this.panel1.Controls.Add(this.labelDescription);
            this.panel1.Controls.Add(this.labelName);
            this.panel1.Location = new System.Drawing.Point(3, 87);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(784, 322);
            this.panel1.TabIndex = 93;
            // 
            // textBoxdDescription
            // 
            this.textBoxdDescription.AcceptsReturn = true;
            this.textBoxdDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxdDescription.Location = new System.Drawing.Point(96, 60);
            this.textBoxdDescription.Multiline = true;
            this.textBoxdDescription.Name = "textBoxdDescription";
            this.textBoxdDescription.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxdDescription.Size = new System.Drawing.Size(666, 251);
            this.textBoxdDescription.TabIndex = 94;
            // 
            // textBoxSerialNumber
            // 
            this.textBoxSerialNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxSerialNumber.Location = new System.Drawing.Point(96, 5);
            this.textBoxSerialNumber.Name = "textBoxSerialNumber";
            this.textBoxSerialNumber.ReadOnly = true;
            this.textBoxSerialNumber.Size = new System.Drawing.Size(666, 20);
            this.textBoxSerialNumber.TabIndex = 98;
            // 
            // labelSerialNumber
            // 
            this.labelSerialNumber.AutoSize = true;
            this.labelSerialNumber.Location = new System.Drawing.Point(14, 9);
            this.labelSerialNumber.Name = "labelSerialNumber";
            this.labelSerialNumber.Size = new System.Drawing.Size(76, 13);
            this.labelSerialNumber.TabIndex = 97;
            this.labelSerialNumber.Text = "Serial Number:";
            // 
            // textBoxLogName
            // 
            this.textBoxLogName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxLogName.Location = new System.Drawing.Point(96, 33);
            this.textBoxLogName.Name = "textBoxLogName";
            this.textBoxLogName.Size = new System.Drawing.Size(666, 20);
            this.textBoxLogName.TabIndex = 93;
            // 
            // labelDescription
            // 
            this.labelDescription.AutoSize = true;
            this.labelDescription.Location = new System.Drawing.Point(14, 60);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(63, 13);
            this.labelDescription.TabIndex = 96;
            this.labelDescription.Text = "Description:";
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Location = new System.Drawing.Point(14, 37);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(59, 13);
            this.labelName.TabIndex = 95;
            this.labelName.Text = "Log Name:";
            // 
            // groupBoxEquipmentList
            // 
            this.groupBoxEquipmentList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxEquipmentList.Controls.Add(this.labelDeviceListInstructions);
            this.groupBoxEquipmentList.Controls.Add(this.dataGridViewEquipmentList);
            this.groupBoxEquipmentList.Location = new System.Drawing.Point(3, 87);
            this.groupBoxEquipmentList.Name = "groupBoxEquipmentList";
            this.groupBoxEquipmentList.Size = new System.Drawing.Size(778, 317);
            this.groupBoxEquipmentList.TabIndex = 99;
            this.groupBoxEquipmentList.TabStop = false;
            this.groupBoxEquipmentList.Text = "Device List";
            this.groupBoxEquipmentList.Visible = false;
            // 
            // labelDeviceListInstructions
            // 
            this.labelDeviceListInstructions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelDeviceListInstructions.AutoSize = true;
            this.labelDeviceListInstructions.Location = new System.Drawing.Point(6, 22);
            this.labelDeviceListInstructions.Name = "labelDeviceListInstructions";
            this.labelDeviceListInstructions.Size = new System.Drawing.Size(306, 13);
            this.labelDeviceListInstructions.TabIndex = 1;
            this.labelDeviceListInstructions.Text = "Please select the equipement that you wish to gather data from.";
            // 
            // dataGridViewEquipmentList
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.dataGridViewEquipmentList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewEquipmentList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewEquipmentList.AutoGenerateColumns = false;
            this.dataGridViewEquipmentList.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewEquipmentList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewEquipmentList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.checkedDataGridViewCheckBoxColumn,
            this.commsNameDataGridViewTextBoxColumn,
            this.serialNumberDataGridViewTextBoxColumn});
            this.dataGridViewEquipmentList.DataSource = this.bindingSourceEquipment;
            this.dataGridViewEquipmentList.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridViewEquipmentList.Location = new System.Drawing.Point(9, 45);
            this.dataGridViewEquipmentList.MultiSelect = false;
            this.dataGridViewEquipmentList.Name = "dataGridViewEquipmentList";
            this.dataGridViewEquipmentList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewEquipmentList.Size = new System.Drawing.Size(766, 268);
            this.dataGridViewEquipmentList.TabIndex = 0;
            this.dataGridViewEquipmentList.RowEnter += new DataGridViewCellEventHandler(DataGridViewEquipmentList_RowEnter);
            // 
            // checkedDataGridViewCheckBoxColumn
            // 
            this.checkedDataGridViewCheckBoxColumn.DataPropertyName = "Checked";
            this.checkedDataGridViewCheckBoxColumn.HeaderText = "Selected";
            this.checkedDataGridViewCheckBoxColumn.Name = "checkedDataGridViewCheckBoxColumn";
            // 
            // commsNameDataGridViewTextBoxColumn
            // 
            this.commsNameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.commsNameDataGridViewTextBoxColumn.DataPropertyName = "CommsName";
            this.commsNameDataGridViewTextBoxColumn.HeaderText = "CommsName";
            this.commsNameDataGridViewTextBoxColumn.Name = "commsNameDataGridViewTextBoxColumn";
            this.commsNameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // serialNumberDataGridViewTextBoxColumn
            // 
            this.serialNumberDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.serialNumberDataGridViewTextBoxColumn.DataPropertyName = "SerialNumber";
            this.serialNumberDataGridViewTextBoxColumn.HeaderText = "SerialNumber";
            this.serialNumberDataGridViewTextBoxColumn.Name = "serialNumberDataGridViewTextBoxColumn";
            // 
            // bindingSourceEquipment
            // 
            this.bindingSourceEquipment.DataSource = typeof(Selronex.Toolkit.DataLogger.DataObjects.EquipmentList);
            // 
            // panelNoDevices
            // 
            this.panelNoDevices.Controls.Add(this.labelNoDevices);
            this.panelNoDevices.Location = new System.Drawing.Point(3, 87);
            this.panelNoDevices.Name = "panelNoDevices";
            this.panelNoDevices.Size = new System.Drawing.Size(784, 322);
            this.panelNoDevices.TabIndex = 2;
            this.panelNoDevices.Visible = false;
            // 
            // labelNoDevices
            // 
            this.labelNoDevices.AutoSize = true;
            this.labelNoDevices.Location = new System.Drawing.Point(14, 22);
            this.labelNoDevices.Name = "labelNoDevices";
            this.labelNoDevices.Size = new System.Drawing.Size(305, 13);
            this.labelNoDevices.TabIndex = 0;
            this.labelNoDevices.Text = "Unable to detect any equipment. Please press the back button.";
            // 
            // WizardLogDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.groupBoxEquipmentList);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelNoDevices);
            this.Name = "WizardLogDetails";
            this.Size = new System.Drawing.Size(787, 407);
            this.SetActive += new System.ComponentModel.CancelEventHandler(this.WizardMiddleLogDetails_SetActive);
            this.WizardNext += new System.EventHandler<Toolkit.Wizard.Ui.WizardPageEventArgs>(this.WizardMiddleLogDetails_WizardNext);
            this.WizardBack += new System.EventHandler<Toolkit.Wizard.Ui.WizardPageEventArgs>(this.WizardMiddleLogDetails_WizardBack);
            this.WizardCancelled += new System.ComponentModel.CancelEventHandler(this.WizardMiddleLogDetails_WizardCancelled);
            this.Controls.SetChildIndex(this.panelNoDevices, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.groupBoxEquipmentList, 0);
            this.Controls.SetChildIndex(this.Banner, 0);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBoxEquipmentList.ResumeLayout(false);
            this.groupBoxEquipmentList.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEquipmentList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceEquipment)).EndInit();
            this.panelNoDevices.ResumeLayout(false);
            this.panelNoDevices.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
