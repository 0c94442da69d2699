namespace Selronex.Toolkit.Addins.Feuu
{
    partial class WizardMiddlePageModbusFlashInverter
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
            labelWait = new System.Windows.Forms.Label();
            labelError = new System.Windows.Forms.Label();
            progressBarflashing = new System.Windows.Forms.ProgressBar();
            pictureBoxFlashing = new System.Windows.Forms.PictureBox();
            pictureBoxComplete = new System.Windows.Forms.PictureBox();
            pictureBoxChecksum = new System.Windows.Forms.PictureBox();
            pictureBoxOpenComs = new System.Windows.Forms.PictureBox();
            pictureBoxErasing = new System.Windows.Forms.PictureBox();
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            labelFlashingComplete = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            LabelFileCount = new System.Windows.Forms.Label();
            waitingControlFlashingDevice = new CustomControls.LoadingCircle();
            ((System.ComponentModel.ISupportInitialize)pictureBoxFlashing).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxComplete).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxChecksum).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxOpenComs).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxErasing).BeginInit();
            SuspendLayout();
            // 
            // Banner
            // 
            Banner.Size = new System.Drawing.Size(623, 81);
            Banner.Subtitle = "";
            Banner.Title = "";
            // 
            // labelWait
            // 
            labelWait.AutoSize = true;
            labelWait.Location = new System.Drawing.Point(52, 88);
            labelWait.Name = "labelWait";
            labelWait.Size = new System.Drawing.Size(76, 13);
            labelWait.TabIndex = 7;
            labelWait.Text = "Please wait.....";
            // 
            // labelError
            // 
            labelError.AutoSize = true;
            labelError.Location = new System.Drawing.Point(21, 329);
            labelError.Name = "labelError";
            labelError.Size = new System.Drawing.Size(211, 13);
            labelError.TabIndex = 8;
            labelError.Text = "Erorred:- press the back button to try again.";
            labelError.Visible = false;
            // 
            // progressBarflashing
            // 
            progressBarflashing.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            progressBarflashing.Location = new System.Drawing.Point(176, 219);
            progressBarflashing.Name = "progressBarflashing";
            progressBarflashing.Size = new System.Drawing.Size(430, 17);
            progressBarflashing.TabIndex = 10;
            // 
            // pictureBoxFlashing
            // 
            pictureBoxFlashing.BackColor = System.Drawing.Color.CornflowerBlue;
            pictureBoxFlashing.Location = new System.Drawing.Point(24, 219);
            pictureBoxFlashing.Margin = new System.Windows.Forms.Padding(0);
            pictureBoxFlashing.Name = "pictureBoxFlashing";
            pictureBoxFlashing.Size = new System.Drawing.Size(14, 15);
            pictureBoxFlashing.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBoxFlashing.TabIndex = 11;
            pictureBoxFlashing.TabStop = false;
            pictureBoxFlashing.Visible = false;
            // 
            // pictureBoxComplete
            // 
            pictureBoxComplete.BackColor = System.Drawing.Color.CornflowerBlue;
            pictureBoxComplete.Location = new System.Drawing.Point(24, 275);
            pictureBoxComplete.Margin = new System.Windows.Forms.Padding(0);
            pictureBoxComplete.Name = "pictureBoxComplete";
            pictureBoxComplete.Size = new System.Drawing.Size(14, 15);
            pictureBoxComplete.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBoxComplete.TabIndex = 12;
            pictureBoxComplete.TabStop = false;
            pictureBoxComplete.Visible = false;
            // 
            // pictureBoxChecksum
            // 
            pictureBoxChecksum.BackColor = System.Drawing.Color.CornflowerBlue;
            pictureBoxChecksum.Location = new System.Drawing.Point(24, 144);
            pictureBoxChecksum.Margin = new System.Windows.Forms.Padding(0);
            pictureBoxChecksum.Name = "pictureBoxChecksum";
            pictureBoxChecksum.Size = new System.Drawing.Size(14, 15);
            pictureBoxChecksum.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBoxChecksum.TabIndex = 13;
            pictureBoxChecksum.TabStop = false;
            pictureBoxChecksum.Visible = false;
            // 
            // pictureBoxOpenComs
            // 
            pictureBoxOpenComs.BackColor = System.Drawing.Color.CornflowerBlue;
            pictureBoxOpenComs.Location = new System.Drawing.Point(24, 170);
            pictureBoxOpenComs.Margin = new System.Windows.Forms.Padding(0);
            pictureBoxOpenComs.Name = "pictureBoxOpenComs";
            pictureBoxOpenComs.Size = new System.Drawing.Size(14, 15);
            pictureBoxOpenComs.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBoxOpenComs.TabIndex = 14;
            pictureBoxOpenComs.TabStop = false;
            pictureBoxOpenComs.Visible = false;
            // 
            // pictureBoxErasing
            // 
            pictureBoxErasing.BackColor = System.Drawing.Color.CornflowerBlue;
            pictureBoxErasing.Location = new System.Drawing.Point(24, 194);
            pictureBoxErasing.Margin = new System.Windows.Forms.Padding(0);
            pictureBoxErasing.Name = "pictureBoxErasing";
            pictureBoxErasing.Size = new System.Drawing.Size(14, 15);
            pictureBoxErasing.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBoxErasing.TabIndex = 14;
            pictureBoxErasing.TabStop = false;
            pictureBoxErasing.Visible = false;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(52, 144);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(110, 13);
            label1.TabIndex = 15;
            label1.Text = "Checking check sum.";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(52, 170);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(76, 13);
            label2.TabIndex = 16;
            label2.Text = "Opening Coms";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(52, 219);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(94, 13);
            label3.TabIndex = 17;
            label3.Text = "Upgrading device.";
            // 
            // labelFlashingComplete
            // 
            labelFlashingComplete.AutoSize = true;
            labelFlashingComplete.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            labelFlashingComplete.Location = new System.Drawing.Point(52, 274);
            labelFlashingComplete.Name = "labelFlashingComplete";
            labelFlashingComplete.Size = new System.Drawing.Size(204, 16);
            labelFlashingComplete.TabIndex = 18;
            labelFlashingComplete.Text = "Upgrading device complete.";
            labelFlashingComplete.Visible = false;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(173, 248);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(64, 13);
            label5.TabIndex = 18;
            label5.Text = "Block count";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(52, 194);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(70, 13);
            label6.TabIndex = 17;
            label6.Text = "Erasing flash.";
            // 
            // LabelFileCount
            // 
            LabelFileCount.AutoSize = true;
            LabelFileCount.Location = new System.Drawing.Point(52, 248);
            LabelFileCount.Name = "LabelFileCount";
            LabelFileCount.Size = new System.Drawing.Size(53, 13);
            LabelFileCount.TabIndex = 19;
            LabelFileCount.Text = "File 1 of 1";
            // 
            // waitingControlFlashingDevice
            // 
            waitingControlFlashingDevice.Active = true;
            waitingControlFlashingDevice.Color = System.Drawing.Color.CornflowerBlue;
            waitingControlFlashingDevice.InnerCircleRadius = 8;
            waitingControlFlashingDevice.Location = new System.Drawing.Point(12, 84);
            waitingControlFlashingDevice.Name = "waitingControlFlashingDevice";
            waitingControlFlashingDevice.NumberSpoke = 24;
            waitingControlFlashingDevice.OuterCircleRadius = 9;
            waitingControlFlashingDevice.RotationSpeed = 50;
            waitingControlFlashingDevice.Size = new System.Drawing.Size(36, 23);
            waitingControlFlashingDevice.SpokeThickness = 4;
            waitingControlFlashingDevice.StylePreset = CustomControls.LoadingCircle.StylePresets.IE7;
            waitingControlFlashingDevice.TabIndex = 20;
            waitingControlFlashingDevice.Text = "loadingCircle1";
            // 
            // WizardMiddlePageModbusFlashInverter
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            BackColor = System.Drawing.SystemColors.Control;
            Controls.Add(waitingControlFlashingDevice);
            Controls.Add(LabelFileCount);
            Controls.Add(label6);
            Controls.Add(label5);
            Controls.Add(labelFlashingComplete);
            Controls.Add(label3);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(pictureBoxErasing);
            Controls.Add(pictureBoxOpenComs);
            Controls.Add(pictureBoxChecksum);
            Controls.Add(pictureBoxComplete);
            Controls.Add(pictureBoxFlashing);
            Controls.Add(progressBarflashing);
            Controls.Add(labelError);
            Controls.Add(labelWait);
            Name = "WizardMiddlePageModbusFlashInverter";
            Size = new System.Drawing.Size(623, 363);
            SetActive += new System.ComponentModel.CancelEventHandler(WizardMiddlePageModbusFlashInverter_SetActive);
            WizardNext += new System.EventHandler<Wizard.Ui.WizardPageEventArgs>(WizardMiddlePageModbusFlashInverter_WizardNext);
            WizardBack += new System.EventHandler<Wizard.Ui.WizardPageEventArgs>(WizardMiddlePageModbusFlashInverter_WizardBack);
            Controls.SetChildIndex(Banner, 0);
            Controls.SetChildIndex(labelWait, 0);
            Controls.SetChildIndex(labelError, 0);
            Controls.SetChildIndex(progressBarflashing, 0);
            Controls.SetChildIndex(pictureBoxFlashing, 0);
            Controls.SetChildIndex(pictureBoxComplete, 0);
            Controls.SetChildIndex(pictureBoxChecksum, 0);
            Controls.SetChildIndex(pictureBoxOpenComs, 0);
            Controls.SetChildIndex(pictureBoxErasing, 0);
            Controls.SetChildIndex(label1, 0);
            Controls.SetChildIndex(label2, 0);
            Controls.SetChildIndex(label3, 0);
            Controls.SetChildIndex(labelFlashingComplete, 0);
            Controls.SetChildIndex(label5, 0);
            Controls.SetChildIndex(label6, 0);
            Controls.SetChildIndex(LabelFileCount, 0);
            Controls.SetChildIndex(waitingControlFlashingDevice, 0);
            ((System.ComponentModel.ISupportInitialize)pictureBoxFlashing).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxComplete).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxChecksum).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxOpenComs).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxErasing).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Label labelWait;
        private System.Windows.Forms.Label labelError;
        private System.Windows.Forms.ProgressBar progressBarflashing;
        private System.Windows.Forms.PictureBox pictureBoxFlashing;
        private System.Windows.Forms.PictureBox pictureBoxComplete;
        private System.Windows.Forms.PictureBox pictureBoxChecksum;
        private System.Windows.Forms.PictureBox pictureBoxOpenComs;
        private System.Windows.Forms.PictureBox pictureBoxErasing;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label labelFlashingComplete;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label LabelFileCount;
        private CustomControls.LoadingCircle waitingControlFlashingDevice;
    }
}
