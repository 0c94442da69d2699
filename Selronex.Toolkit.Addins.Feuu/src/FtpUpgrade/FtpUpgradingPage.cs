/*
 * Runs the FTP upgrade's progress page. Each time the page is shown, it asks the view model to
 * program the selected firmware, or else the selected PLC package. It then mirrors the model
 * through data bindings and the model's PropertyChanged event. The model's Running value switches
 * the wizard buttons and the progress bar.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Selronex.Toolkit.Wizard.Controls;
using Selronex.Toolkit.Wizard.Ui;

namespace Selronex.Toolkit.Addins.Feuu.FtpUpgrade
{
    /// <summary>
    /// Wizard page that starts the upload when shown and blocks navigation while it runs.
    /// </summary>
    public class FtpUpgradingPage : InternalWizardPage
    {
        private readonly FtpUpgradeViewModel _model;
        private IContainer components;
        private Label _error;
        private TableLayoutPanel tableLayoutPanel1;
        private TextBox textBoxPlc;
        private Label label3;
        private Label label2;
        private Label labelFile;
        private Label label1;
        private WaitingControl waitingControl;
        private TextBox textBoxFirmware;

        public FtpUpgradingPage(FtpUpgradeViewModel model)
        {
            InitializeComponent();
            SetActive += FtpUpgradingPageSetActive;

            _model = model;
            // The change handler below indexes DataBindings[0] on each of the four controls, so
            // every one of them needs the binding added in this constructor.
            labelFile.DataBindings.Add("Text", _model, "SelectedFile");
            // Running is write-only, so it cannot be data-bound; it is forwarded from the change
            // event here.
            // Mono's bindings don't follow the change event either, so the bound controls read the
            // model again on each change.
            _model.PropertyChanged += (s, p) =>
            {
                if (p.PropertyName == "Running") Running = _model.Running;
                foreach (Control bound in new Control[] { labelFile, _error, textBoxFirmware, textBoxPlc })
                    bound.DataBindings[0].ReadValue();
            };
            _error.DataBindings.Add("Text", _model, "Error");
            textBoxFirmware.DataBindings.Add("Text", _model, "SelectedFirmwareDNumber");
            textBoxPlc.DataBindings.Add("Text", _model, "SelectedPlcDNumber");
        }

        /// <summary>
        /// Firmware goes before PLC. The Running check keeps a second activation from starting
        /// another upload.
        /// </summary>
        private void FtpUpgradingPageSetActive(object sender, CancelEventArgs e)
        {
            Dock = DockStyle.Fill;
            // Navigation is locked before any upload starts. If neither package is selected,
            // nothing is sent and the buttons stay locked until the model's Running changes.
            SetWizardButtons(WizardButtons.None);
            EnableCancelButton(false);
            if (!_model.Running)
            {
                // Firmware is checked first, so with both selected the PLC waits for a later
                // activation.
                if (_model.SelectedFirmware != null)
                {
                    _model.ProgramImage();
                }
                else if (_model.SelectedPlc != null)
                {
                    _model.ProgramCod();
                }
            }
        }

        /// <summary>
        /// True hides Next and Cancel and shows the progress bar; false restores them.
        /// </summary>
        public bool Running
        {
            set
            {
                if (value)
                {
                    SetWizardButtons(WizardButtons.None);
                    EnableCancelButton(false);
                    waitingControl.Visible = true;
                }
                else
                {
                    // Only Next is offered afterwards, and OnWizardNext decides whether it reopens
                    // this page for the PLC.
                    SetWizardButtons(WizardButtons.Next);
                    EnableCancelButton(true);
                    waitingControl.Visible = false;
                }
            }
        }

        public override void OnWizardBack(WizardPageEventArgs e)
        {
            base.OnWizardBack(e);
        }

        public override void OnWizardCancel(CancelEventArgs e)
        {
            base.OnWizardCancel(e);
        }

        public override void OnWizardFinish(CancelEventArgs e)
        {
            base.OnWizardFinish(e);
        }

        public override void OnWizardNext(WizardPageEventArgs e)
        {
            // While a PLC is still selected, Next reopens this page, so the PLC is programmed
            // after the firmware.
            if (_model.SelectedPlc != null)
            {
                // Unlike the other overrides, this one does not call base. With no PLC left,
                // e.NewPage keeps the value the wizard gave it.
                e.NewPage = "FtpUpgradingPage";
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a two-column, four-row table, with the labels in column 0, the file name and
        /// package boxes in column 1, and waitingControl spanning both columns in row 3.
        /// waitingControl is not hidden here, so it shows until Running is first set false. The
        /// SetChildIndex calls leave tableLayoutPanel1 at index 0, then Banner, then _error.
        /// </summary>
        private void InitializeComponent()
        {
            _error = new Label();
            tableLayoutPanel1 = new TableLayoutPanel();
            textBoxPlc = new TextBox();
            label3 = new Label();
            label2 = new Label();
            labelFile = new Label();
            label1 = new Label();
            waitingControl = new WaitingControl();
            textBoxFirmware = new TextBox();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // Banner
            // 
            Banner.Subtitle = "";
            Banner.Title = "Upgrade in progress. Please wait";
            // 
            // _error
            // 
            _error.AutoSize = true;
            _error.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            _error.ForeColor = Color.Firebrick;
            _error.Location = new Point(7, 101);
            _error.Name = "_error";
            _error.Size = new Size(0, 19);
            _error.TabIndex = 4;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(textBoxPlc, 1, 2);
            tableLayoutPanel1.Controls.Add(label3, 0, 2);
            tableLayoutPanel1.Controls.Add(label2, 0, 1);
            tableLayoutPanel1.Controls.Add(labelFile, 1, 0);
            tableLayoutPanel1.Controls.Add(label1, 0, 0);
            tableLayoutPanel1.Controls.Add(waitingControl, 0, 3);
            tableLayoutPanel1.Controls.Add(textBoxFirmware, 1, 1);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 77);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 4;
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.Size = new Size(432, 175);
            tableLayoutPanel1.TabIndex = 7;
            // 
            // textBoxPlc
            // 
            textBoxPlc.Dock = DockStyle.Fill;
            textBoxPlc.Location = new Point(90, 59);
            textBoxPlc.Name = "textBoxPlc";
            textBoxPlc.ReadOnly = true;
            textBoxPlc.Size = new Size(339, 20);
            textBoxPlc.TabIndex = 9;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Dock = DockStyle.Fill;
            label3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label3.Location = new Point(5, 61);
            label3.Margin = new Padding(5);
            label3.Name = "label3";
            label3.Size = new Size(77, 16);
            label3.TabIndex = 7;
            label3.Text = "PLC";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Dock = DockStyle.Fill;
            label2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label2.Location = new Point(5, 35);
            label2.Margin = new Padding(5);
            label2.Name = "label2";
            label2.Size = new Size(77, 16);
            label2.TabIndex = 6;
            label2.Text = "Firmware";
            // 
            // labelFile
            // 
            labelFile.AutoSize = true;
            labelFile.Dock = DockStyle.Fill;
            labelFile.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelFile.Location = new Point(92, 5);
            labelFile.Margin = new Padding(5);
            labelFile.Name = "labelFile";
            labelFile.Size = new Size(335, 20);
            labelFile.TabIndex = 4;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Dock = DockStyle.Fill;
            label1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label1.Location = new Point(5, 5);
            label1.Margin = new Padding(5);
            label1.Name = "label1";
            label1.Size = new Size(77, 20);
            label1.TabIndex = 3;
            label1.Text = "Sending File";
            // 
            // waitingControl
            // 
            waitingControl.BackColor = Color.White;
            tableLayoutPanel1.SetColumnSpan(waitingControl, 2);
            waitingControl.Dock = DockStyle.Top;
            waitingControl.GradientColor1 = Color.LightGray;
            waitingControl.GradientColor2 = Color.CornflowerBlue;
            waitingControl.Interval = 10;
            waitingControl.Location = new Point(3, 85);
            waitingControl.Name = "waitingControl";
            waitingControl.ScrollWAY = WaitingControl.SCROLLGRADIENTALIGN.HORIZONTAL;
            waitingControl.Size = new Size(426, 18);
            waitingControl.Speed = 5;
            waitingControl.TabIndex = 2;
            waitingControl.Text = "waitingControl1";
            // 
            // textBoxFirmware
            // 
            textBoxFirmware.Dock = DockStyle.Fill;
            textBoxFirmware.Location = new Point(90, 33);
            textBoxFirmware.Name = "textBoxFirmware";
            textBoxFirmware.ReadOnly = true;
            textBoxFirmware.Size = new Size(339, 20);
            textBoxFirmware.TabIndex = 8;
            // 
            // FtpUpgradingPage
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tableLayoutPanel1);
            Controls.Add(_error);
            Name = "FtpUpgradingPage";
            SetActive += FtpUpgradingPageSetActive;
            Controls.SetChildIndex(_error, 0);
            Controls.SetChildIndex(Banner, 0);
            Controls.SetChildIndex(tableLayoutPanel1, 0);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
