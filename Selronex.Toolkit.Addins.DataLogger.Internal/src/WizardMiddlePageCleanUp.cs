/*
 * A wizard page that locks navigation when shown, waits for one timer tick, then resets the block
 * count of every device in the owning log panel's list to zero. When the reset reports completion,
 * the UI update is queued back onto the UI thread, where the labels and banner change and only
 * Next is enabled.
 */
namespace Selronex.Toolkit.Addins.DataLogger.Internal
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using Selronex.Toolkit.Logging;
    using Selronex.Toolkit.Wizard.Ui;

    public class WizardMiddlePageCleanUp : InternalWizardPage
    {
        private readonly ILoggingService loggingService;
        private readonly TaskScheduler uiScheduler;
        private IContainer components;
        public WaitingControl waitingControl1;
        public Label labelwaiting;
        private System.Windows.Forms.Timer TimerCleanUp;

        public WizardMiddlePageCleanUp(ILoggingService loggingService)
        {
            if (loggingService == null)
            {
                throw new ArgumentNullException("loggingService");
            }

            this.loggingService = loggingService;
            this.InitializeComponent();
            this.Dock = DockStyle.Fill;
            // Captured here so completion work can be queued onto the thread that built the page;
            // this throws if that thread has no synchronization context.
            this.uiScheduler = TaskScheduler.FromCurrentSynchronizationContext();
        }

        private void WizardMiddlePageCleanUp_SetActive(object sender, CancelEventArgs e)
        {
            this.EnableCancelButton(false);
            this.SetWizardButtons(WizardButtons.None);
            // The reset runs on the first tick, 1500 ms later, not inside SetActive.
            this.TimerCleanUp.Enabled = true;
        }

        private void TimerCleanUp_Tick(object sender, EventArgs e)
        {
            this.CleanUp();
        }

        private void CleanUp()
        {
            // Stopping the timer first makes the reset run once rather than every 1500 ms.
            this.TimerCleanUp.Enabled = false;
            
            Thread.Sleep(500);

            // Assumes the page sits exactly three parents below an InternalLogPanel; any other
            // hierarchy throws.
            var internalLogPanel = (InternalLogPanel)this.Parent.Parent.Parent;

            // Every listed device must be an IBlockResettable, or ToList throws during the cast.
            this.ResetBlockCount(internalLogPanel.DataLoggerDeviceList.Cast<IBlockResettable>().ToList());
        }

        private void ResetBlockCount(IEnumerable<IBlockResettable> dataloggerDevices)
        {
            var blockOperator = new BlockSizeOperator(loggingService);
            // Subscribed before AdjustSize starts, so a completion raised during that call is
            // still handled.
            blockOperator.Completed += this.blockSizer_Completed;

            blockOperator.AdjustSize(dataloggerDevices, 0);
        }

        private void blockSizer_Completed(object sender, EventArgs e)
        {
            // Runs CompletedOperation on the UI thread, since controls are only touched there.
            Task.Factory.StartNew(this.CompletedOperation, CancellationToken.None, TaskCreationOptions.None, this.uiScheduler);
        }
        
        private void CompletedOperation()
        {
            this.labelwaiting.Text = "Finished reseting block counts";
            this.waitingControl1.Visible = false;
            this.Banner.Subtitle = "Please press the \"Next\" button.";
            this.Banner.Title = "Block counts reset";

            this.SetWizardButtons(WizardButtons.Next);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.labelwaiting = new Label();
            this.TimerCleanUp = new System.Windows.Forms.Timer(this.components);
            this.waitingControl1 = new WaitingControl();
            this.SuspendLayout();

            // Banner
            this.Banner.Size = new Size(757, 77);
            this.Banner.Subtitle = "Please wait...";
            this.Banner.Title = "Resetting block counts";

            // labelwaiting
            this.labelwaiting.AutoEllipsis = true;
            this.labelwaiting.AutoSize = true;
            this.labelwaiting.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelwaiting.Location = new Point(2, 93);
            this.labelwaiting.Margin = new Padding(2, 0, 2, 0);
            this.labelwaiting.Name = "labelwaiting";
            this.labelwaiting.Size = new Size(108, 13);
            this.labelwaiting.TabIndex = 86;
            this.labelwaiting.Text = "Reseting block count";

            // TimerCleanUp
            this.TimerCleanUp.Interval = 1500;
            this.TimerCleanUp.Tick += new EventHandler(this.TimerCleanUp_Tick);

            // waitingControl1
            this.waitingControl1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.waitingControl1.BackColor = Color.White;
            this.waitingControl1.GradientColor1 = Color.White;
            this.waitingControl1.GradientColor2 = Color.CornflowerBlue;
            this.waitingControl1.Interval = 10;
            this.waitingControl1.Location = new Point(130, 93);
            this.waitingControl1.Name = "waitingControl1";
            this.waitingControl1.ScrollWAY = WaitingControl.SCROLLGRADIENTALIGN.HORIZONTAL;
            this.waitingControl1.Size = new Size(614, 13);
            this.waitingControl1.Speed = 5;
            this.waitingControl1.TabIndex = 87;
            this.waitingControl1.Text = "waitingControl1";

            // WizardMiddlePageCleanUp
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.Controls.Add(this.waitingControl1);
            this.Controls.Add(this.labelwaiting);
            this.Name = "WizardMiddlePageCleanUp";
            this.Size = new Size(757, 428);
            this.SetActive += new CancelEventHandler(this.WizardMiddlePageCleanUp_SetActive);
            this.Controls.SetChildIndex(this.Banner, 0);
            this.Controls.SetChildIndex(this.labelwaiting, 0);
            this.Controls.SetChildIndex(this.waitingControl1, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
