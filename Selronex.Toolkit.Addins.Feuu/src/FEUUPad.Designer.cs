using Selronex.Toolkit.Plf.CommsCore;
namespace Selronex.Toolkit.Addins.Feuu
{
	partial class FEUUPad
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
            this.feuuPanel1 = new Selronex.Toolkit.Addins.Feuu.FEUUPanel(this.loggingService, this.deviceSelector, this.buildInfoService);
            this.SuspendLayout();
            // 
            // feuuPanel1
            // 
            this.feuuPanel1.Cursor = System.Windows.Forms.Cursors.Default;
            this.feuuPanel1.Location = new System.Drawing.Point(0, 0);
            this.feuuPanel1.MinimumSize = new System.Drawing.Size(600, 280);
            this.feuuPanel1.Name = "feuuPanel1";
            this.feuuPanel1.Size = new System.Drawing.Size(600, 600);
            this.feuuPanel1.TabIndex = 0;
            this.feuuPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.feuuPanel1.Load += new System.EventHandler(this.feuuPanel1_Load);
            // 
            // FEUUPad
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.feuuPanel1);
            this.MinimumSize = new System.Drawing.Size(600, 280);
           
            this.Name = "FEUUPad";
            this.Size = new System.Drawing.Size(600, 280);
            this.ResumeLayout(false);
		}
        #endregion

		private Selronex.Toolkit.Addins.Feuu.FEUUPanel feuuPanel1;
	}
}
