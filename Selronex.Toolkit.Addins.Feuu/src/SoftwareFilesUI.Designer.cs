namespace Selronex.Toolkit.Addins.Feuu
{
	partial class SoftwareFilesUI
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support.
		/// Do not change the contents of this method using the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.groupBoxDocFiles = new System.Windows.Forms.GroupBox();
			this.dataGridViewDocumentFiles = new System.Windows.Forms.DataGridView();
			this.GUID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.fileNameDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.bindingSourceDocumentFiles = new System.Windows.Forms.BindingSource( this.components );
			this.groupBoxDocFiles.SuspendLayout();
			( ( System.ComponentModel.ISupportInitialize )( this.dataGridViewDocumentFiles ) ).BeginInit();
			( ( System.ComponentModel.ISupportInitialize )( this.bindingSourceDocumentFiles ) ).BeginInit();
			this.SuspendLayout();
			// 
			// groupBoxDocFiles
			// 
			this.groupBoxDocFiles.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom ) 
						| System.Windows.Forms.AnchorStyles.Left ) 
						| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.groupBoxDocFiles.Controls.Add( this.dataGridViewDocumentFiles );
			this.groupBoxDocFiles.Location = new System.Drawing.Point( 0, 5 );
			this.groupBoxDocFiles.Name = "groupBoxDocFiles";
			this.groupBoxDocFiles.Size = new System.Drawing.Size( 397, 107 );
			this.groupBoxDocFiles.TabIndex = 6;
			this.groupBoxDocFiles.TabStop = false;
			this.groupBoxDocFiles.Text = "Document Files";
			// 
			// dataGridViewDocumentFiles
			// 
			this.dataGridViewDocumentFiles.AllowUserToAddRows = false;
			this.dataGridViewDocumentFiles.AllowUserToDeleteRows = false;
			this.dataGridViewDocumentFiles.AutoGenerateColumns = false;
			this.dataGridViewDocumentFiles.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewDocumentFiles.Columns.AddRange( new System.Windows.Forms.DataGridViewColumn[] {
            this.GUID,
            this.fileNameDataGridViewTextBoxColumn1} );
			this.dataGridViewDocumentFiles.DataSource = this.bindingSourceDocumentFiles;
			this.dataGridViewDocumentFiles.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridViewDocumentFiles.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.dataGridViewDocumentFiles.Location = new System.Drawing.Point( 3, 16 );
			this.dataGridViewDocumentFiles.MultiSelect = false;
			this.dataGridViewDocumentFiles.Name = "dataGridViewDocumentFiles";
			this.dataGridViewDocumentFiles.Size = new System.Drawing.Size( 391, 88 );
			this.dataGridViewDocumentFiles.TabIndex = 4;
			// 
			// GUID
			// 
			this.GUID.DataPropertyName = "GUID";
			this.GUID.HeaderText = "DocumentID";
			this.GUID.Name = "GUID";
			this.GUID.Visible = false;
			// 
			// fileNameDataGridViewTextBoxColumn1
			// 
			this.fileNameDataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.fileNameDataGridViewTextBoxColumn1.DataPropertyName = "FileName";
			this.fileNameDataGridViewTextBoxColumn1.HeaderText = "FileName";
			this.fileNameDataGridViewTextBoxColumn1.Name = "fileNameDataGridViewTextBoxColumn1";
			// 
			// bindingSourceDocumentFiles
			// 
			this.bindingSourceDocumentFiles.DataSource = typeof( Selronex.Toolkit.Addins.Feuu.DataObjects.FileData );
			// 
			// SoftwareFilesUI
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add( this.groupBoxDocFiles );
			this.Name = "SoftwareFilesUI";
			this.Size = new System.Drawing.Size( 400, 115 );
			this.groupBoxDocFiles.ResumeLayout( false );
			( ( System.ComponentModel.ISupportInitialize )( this.dataGridViewDocumentFiles ) ).EndInit();
			( ( System.ComponentModel.ISupportInitialize )( this.bindingSourceDocumentFiles ) ).EndInit();
			this.ResumeLayout( false );

		}

		#endregion

		private System.Windows.Forms.GroupBox groupBoxDocFiles;
		private System.Windows.Forms.DataGridView dataGridViewDocumentFiles;
		private System.Windows.Forms.BindingSource bindingSourceDocumentFiles;
		private System.Windows.Forms.DataGridViewTextBoxColumn GUID;
		private System.Windows.Forms.DataGridViewTextBoxColumn fileNameDataGridViewTextBoxColumn1;
	}
}
