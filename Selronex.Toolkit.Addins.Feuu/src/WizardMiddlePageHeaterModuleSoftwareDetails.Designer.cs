namespace Selronex.Toolkit.Addins.Feuu
{
    partial class WizardMiddlePageHeaterModuleSoftwareDetails
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.labelSoftwareCurrentVersion = new System.Windows.Forms.Label();
            this.labelSoftwareReleaseVersion = new System.Windows.Forms.Label();
            this.checkBoxSoftwareCurrentVersion = new System.Windows.Forms.CheckBox();
            this.checkBoxReleaseVersion = new System.Windows.Forms.CheckBox();
            this.labelSoftwareDate = new System.Windows.Forms.Label();
            this.textBoxSoftwareInfo = new System.Windows.Forms.TextBox();
            this.labelSoftwareInfo = new System.Windows.Forms.Label();
            this.textBoxSoftwareVersion = new System.Windows.Forms.TextBox();
            this.labelSoftwareVersion = new System.Windows.Forms.Label();
            this.textBoxSoftwareName = new System.Windows.Forms.TextBox();
            this.labelSoftwareName = new System.Windows.Forms.Label();
            this.labelSoftwareHardwareID = new System.Windows.Forms.Label();
            this.textBoxSoftwareHardware = new System.Windows.Forms.TextBox();
            this.textBoxSoftwareDate = new System.Windows.Forms.TextBox();
            this.softwareFilesUI1 = new Selronex.Toolkit.Addins.Feuu.SoftwareFilesUI();
            this.SuspendLayout();
            // 
            // Banner
            // 
            this.Banner.Size = new System.Drawing.Size(622, 81);
            this.Banner.Subtitle = "";
            this.Banner.Title = "";
            // 
            // labelSoftwareCurrentVersion
            // 
            this.labelSoftwareCurrentVersion.AutoSize = true;
            this.labelSoftwareCurrentVersion.Location = new System.Drawing.Point(511, 225);
            this.labelSoftwareCurrentVersion.Name = "labelSoftwareCurrentVersion";
            this.labelSoftwareCurrentVersion.Size = new System.Drawing.Size(79, 13);
            this.labelSoftwareCurrentVersion.TabIndex = 43;
            this.labelSoftwareCurrentVersion.Text = "Current Version";
            // 
            // labelSoftwareReleaseVersion
            // 
            this.labelSoftwareReleaseVersion.AutoSize = true;
            this.labelSoftwareReleaseVersion.Location = new System.Drawing.Point(328, 225);
            this.labelSoftwareReleaseVersion.Name = "labelSoftwareReleaseVersion";
            this.labelSoftwareReleaseVersion.Size = new System.Drawing.Size(83, 13);
            this.labelSoftwareReleaseVersion.TabIndex = 42;
            this.labelSoftwareReleaseVersion.Text = "Release version";
            // 
            // checkBoxSoftwareCurrentVersion
            // 
            this.checkBoxSoftwareCurrentVersion.AutoSize = true;
            this.checkBoxSoftwareCurrentVersion.Enabled = false;
            this.checkBoxSoftwareCurrentVersion.Location = new System.Drawing.Point(596, 225);
            this.checkBoxSoftwareCurrentVersion.Name = "checkBoxSoftwareCurrentVersion";
            this.checkBoxSoftwareCurrentVersion.Size = new System.Drawing.Size(15, 14);
            this.checkBoxSoftwareCurrentVersion.TabIndex = 41;
            this.checkBoxSoftwareCurrentVersion.UseVisualStyleBackColor = true;
            // 
            // checkBoxReleaseVersion
            // 
            this.checkBoxReleaseVersion.AutoSize = true;
            this.checkBoxReleaseVersion.Enabled = false;
            this.checkBoxReleaseVersion.Location = new System.Drawing.Point(413, 225);
            this.checkBoxReleaseVersion.Name = "checkBoxReleaseVersion";
            this.checkBoxReleaseVersion.Size = new System.Drawing.Size(15, 14);
            this.checkBoxReleaseVersion.TabIndex = 40;
            this.checkBoxReleaseVersion.UseVisualStyleBackColor = true;
            // 
            // labelSoftwareDate
            // 
            this.labelSoftwareDate.AutoSize = true;
            this.labelSoftwareDate.Location = new System.Drawing.Point(3, 225);
            this.labelSoftwareDate.Name = "labelSoftwareDate";
            this.labelSoftwareDate.Size = new System.Drawing.Size(30, 13);
            this.labelSoftwareDate.TabIndex = 38;
            this.labelSoftwareDate.Text = "Date";
            // 
            // textBoxSoftwareInfo
            // 
            this.textBoxSoftwareInfo.Enabled = false;
            this.textBoxSoftwareInfo.Location = new System.Drawing.Point(88, 142);
            this.textBoxSoftwareInfo.Multiline = true;
            this.textBoxSoftwareInfo.Name = "textBoxSoftwareInfo";
            this.textBoxSoftwareInfo.Size = new System.Drawing.Size(523, 70);
            this.textBoxSoftwareInfo.TabIndex = 36;
            // 
            // labelSoftwareInfo
            // 
            this.labelSoftwareInfo.AutoSize = true;
            this.labelSoftwareInfo.Location = new System.Drawing.Point(3, 148);
            this.labelSoftwareInfo.Name = "labelSoftwareInfo";
            this.labelSoftwareInfo.Size = new System.Drawing.Size(25, 13);
            this.labelSoftwareInfo.TabIndex = 37;
            this.labelSoftwareInfo.Text = "Info";
            // 
            // textBoxSoftwareVersion
            // 
            this.textBoxSoftwareVersion.Enabled = false;
            this.textBoxSoftwareVersion.Location = new System.Drawing.Point(396, 117);
            this.textBoxSoftwareVersion.Name = "textBoxSoftwareVersion";
            this.textBoxSoftwareVersion.Size = new System.Drawing.Size(215, 20);
            this.textBoxSoftwareVersion.TabIndex = 34;
            // 
            // labelSoftwareVersion
            // 
            this.labelSoftwareVersion.AutoSize = true;
            this.labelSoftwareVersion.Location = new System.Drawing.Point(328, 120);
            this.labelSoftwareVersion.Name = "labelSoftwareVersion";
            this.labelSoftwareVersion.Size = new System.Drawing.Size(42, 13);
            this.labelSoftwareVersion.TabIndex = 35;
            this.labelSoftwareVersion.Text = "Version";
            // 
            // textBoxSoftwareName
            // 
            this.textBoxSoftwareName.Enabled = false;
            this.textBoxSoftwareName.Location = new System.Drawing.Point(88, 88);
            this.textBoxSoftwareName.Name = "textBoxSoftwareName";
            this.textBoxSoftwareName.Size = new System.Drawing.Size(523, 20);
            this.textBoxSoftwareName.TabIndex = 32;
            // 
            // labelSoftwareName
            // 
            this.labelSoftwareName.AutoSize = true;
            this.labelSoftwareName.Location = new System.Drawing.Point(3, 91);
            this.labelSoftwareName.Name = "labelSoftwareName";
            this.labelSoftwareName.Size = new System.Drawing.Size(35, 13);
            this.labelSoftwareName.TabIndex = 33;
            this.labelSoftwareName.Text = "Name";
            // 
            // labelSoftwareHardwareID
            // 
            this.labelSoftwareHardwareID.AutoSize = true;
            this.labelSoftwareHardwareID.Location = new System.Drawing.Point(3, 122);
            this.labelSoftwareHardwareID.Name = "labelSoftwareHardwareID";
            this.labelSoftwareHardwareID.Size = new System.Drawing.Size(53, 13);
            this.labelSoftwareHardwareID.TabIndex = 30;
            this.labelSoftwareHardwareID.Text = "Hardware";
            // 
            // textBoxSoftwareHardware
            // 
            this.textBoxSoftwareHardware.Enabled = false;
            this.textBoxSoftwareHardware.Location = new System.Drawing.Point(88, 117);
            this.textBoxSoftwareHardware.Name = "textBoxSoftwareHardware";
            this.textBoxSoftwareHardware.Size = new System.Drawing.Size(215, 20);
            this.textBoxSoftwareHardware.TabIndex = 44;
            // 
            // textBoxSoftwareDate
            // 
            this.textBoxSoftwareDate.Enabled = false;
            this.textBoxSoftwareDate.Location = new System.Drawing.Point(88, 222);
            this.textBoxSoftwareDate.Name = "textBoxSoftwareDate";
            this.textBoxSoftwareDate.Size = new System.Drawing.Size(215, 20);
            this.textBoxSoftwareDate.TabIndex = 46;
            // 
            // softwareFilesUI1
            // 
            this.softwareFilesUI1.Location = new System.Drawing.Point(6, 248);
            this.softwareFilesUI1.MinimumSize = new System.Drawing.Size(400, 200);
            this.softwareFilesUI1.Name = "softwareFilesUI1";
            this.softwareFilesUI1.Size = new System.Drawing.Size(605, 200);
            this.softwareFilesUI1.TabIndex = 47;
            // 
            // WizardMiddlePageHeaterModuleSoftwareDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.softwareFilesUI1);
            this.Controls.Add(this.textBoxSoftwareDate);
            this.Controls.Add(this.textBoxSoftwareHardware);
            this.Controls.Add(this.labelSoftwareCurrentVersion);
            this.Controls.Add(this.labelSoftwareReleaseVersion);
            this.Controls.Add(this.checkBoxSoftwareCurrentVersion);
            this.Controls.Add(this.checkBoxReleaseVersion);
            this.Controls.Add(this.labelSoftwareDate);
            this.Controls.Add(this.textBoxSoftwareInfo);
            this.Controls.Add(this.labelSoftwareInfo);
            this.Controls.Add(this.textBoxSoftwareVersion);
            this.Controls.Add(this.labelSoftwareVersion);
            this.Controls.Add(this.textBoxSoftwareName);
            this.Controls.Add(this.labelSoftwareName);
            this.Controls.Add(this.labelSoftwareHardwareID);
            this.Name = "WizardMiddlePageHeaterModuleSoftwareDetails";
            this.Size = new System.Drawing.Size(622, 453);
            this.SetActive += new System.ComponentModel.CancelEventHandler(this.WizardMiddlePageHeaterModuleSoftwareDetails_SetActive);
            this.WizardNext += new System.EventHandler<Selronex.Toolkit.Wizard.Ui.WizardPageEventArgs>(this.WizardMiddlePageHeaterModuleSoftwareDetails_WizardNext);
            this.WizardBack += new System.EventHandler<Selronex.Toolkit.Wizard.Ui.WizardPageEventArgs>(this.WizardMiddlePageHeaterModuleSoftwareDetails_WizardBack);
            this.WizardCancelled += new System.ComponentModel.CancelEventHandler(this.WizardMiddlePageHeaterModuleSoftwareDetails_WizardCancelled);
            this.Controls.SetChildIndex(this.Banner, 0);
            this.Controls.SetChildIndex(this.labelSoftwareHardwareID, 0);
            this.Controls.SetChildIndex(this.labelSoftwareName, 0);
            this.Controls.SetChildIndex(this.textBoxSoftwareName, 0);
            this.Controls.SetChildIndex(this.labelSoftwareVersion, 0);
            this.Controls.SetChildIndex(this.textBoxSoftwareVersion, 0);
            this.Controls.SetChildIndex(this.labelSoftwareInfo, 0);
            this.Controls.SetChildIndex(this.textBoxSoftwareInfo, 0);
            this.Controls.SetChildIndex(this.labelSoftwareDate, 0);
            this.Controls.SetChildIndex(this.checkBoxReleaseVersion, 0);
            this.Controls.SetChildIndex(this.checkBoxSoftwareCurrentVersion, 0);
            this.Controls.SetChildIndex(this.labelSoftwareReleaseVersion, 0);
            this.Controls.SetChildIndex(this.labelSoftwareCurrentVersion, 0);
            this.Controls.SetChildIndex(this.textBoxSoftwareHardware, 0);
            this.Controls.SetChildIndex(this.textBoxSoftwareDate, 0);
            this.Controls.SetChildIndex(this.softwareFilesUI1, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelSoftwareCurrentVersion;
        private System.Windows.Forms.Label labelSoftwareReleaseVersion;
        private System.Windows.Forms.CheckBox checkBoxSoftwareCurrentVersion;
        private System.Windows.Forms.CheckBox checkBoxReleaseVersion;
        private System.Windows.Forms.Label labelSoftwareDate;
        private System.Windows.Forms.TextBox textBoxSoftwareInfo;
        private System.Windows.Forms.Label labelSoftwareInfo;
        private System.Windows.Forms.TextBox textBoxSoftwareVersion;
        private System.Windows.Forms.Label labelSoftwareVersion;
        private System.Windows.Forms.TextBox textBoxSoftwareName;
        private System.Windows.Forms.Label labelSoftwareName;
        private System.Windows.Forms.Label labelSoftwareHardwareID;
        private System.Windows.Forms.TextBox textBoxSoftwareHardware;
        private System.Windows.Forms.TextBox textBoxSoftwareDate;
        private SoftwareFilesUI softwareFilesUI1;
    }
}
