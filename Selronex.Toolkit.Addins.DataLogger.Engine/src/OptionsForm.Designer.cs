namespace Selronex.Toolkit.Addins.DataLogger.Engine
{
    partial class OptionsForm
    {
        private System.Windows.Forms.Label labelLogMode;
        private System.Windows.Forms.ComboBox comboBoxLogMode;
        private System.Windows.Forms.Label labelIntensiveRate;
        private System.Windows.Forms.NumericUpDown numericUpDownIntensiveRate;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Button buttonCancel;

        private void InitializeComponent()
        {
            this.labelLogMode = new System.Windows.Forms.Label();
            this.comboBoxLogMode = new System.Windows.Forms.ComboBox();
            this.labelIntensiveRate = new System.Windows.Forms.Label();
            this.numericUpDownIntensiveRate = new System.Windows.Forms.NumericUpDown();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownIntensiveRate)).BeginInit();
            this.SuspendLayout();
            this.labelLogMode.AutoSize = true;
            this.labelLogMode.Location = new System.Drawing.Point(12, 15);
            this.labelLogMode.Name = "labelLogMode";
            this.labelLogMode.Text = "Log mode";
            this.comboBoxLogMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLogMode.Location = new System.Drawing.Point(180, 12);
            this.comboBoxLogMode.Name = "comboBoxLogMode";
            this.comboBoxLogMode.Size = new System.Drawing.Size(120, 21);
            this.labelIntensiveRate.AutoSize = true;
            this.labelIntensiveRate.Location = new System.Drawing.Point(12, 47);
            this.labelIntensiveRate.Name = "labelIntensiveRate";
            this.labelIntensiveRate.Text = "Intensive log rate (minutes)";
            this.numericUpDownIntensiveRate.Location = new System.Drawing.Point(180, 45);
            this.numericUpDownIntensiveRate.Maximum = 60;
            this.numericUpDownIntensiveRate.Minimum = 0;
            this.numericUpDownIntensiveRate.Name = "numericUpDownIntensiveRate";
            this.numericUpDownIntensiveRate.Size = new System.Drawing.Size(120, 20);
            this.buttonOk.Location = new System.Drawing.Point(144, 85);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Text = "OK";
            this.buttonOk.Click += new System.EventHandler(this.ButtonOkClick);
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(225, 85);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Text = "Cancel";
            this.AcceptButton = this.buttonOk;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(314, 122);
            this.Controls.Add(this.labelLogMode);
            this.Controls.Add(this.comboBoxLogMode);
            this.Controls.Add(this.labelIntensiveRate);
            this.Controls.Add(this.numericUpDownIntensiveRate);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptionsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Data Logger Options";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownIntensiveRate)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
