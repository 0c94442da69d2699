namespace Selronex.Toolkit.Addins.Feuu.FtpUpgrade
{
    partial class FtpUpgradePanel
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
            this._wizard = new Selronex.Toolkit.Wizard.Ui.WizardSheet();
            this.SuspendLayout();
            // 
            // _wizard
            // 
            this._wizard.Dock = System.Windows.Forms.DockStyle.Fill;
            this._wizard.Location = new System.Drawing.Point(0, 0);
            this._wizard.Name = "_wizard";
            this._wizard.Size = new System.Drawing.Size(594, 358);
            this._wizard.TabIndex = 1;
            // 
            // FtpUpgradePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._wizard);
            this.Name = "FtpUpgradePanel";
            this.Size = new System.Drawing.Size(594, 358);
            this.VisibleChanged += new System.EventHandler(this.FtpUpgradePanelVisibleChanged);
            this.ResumeLayout(false);

        }

        #endregion

        private Selronex.Toolkit.Wizard.Ui.WizardSheet _wizard;
    }
}
