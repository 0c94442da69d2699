/*
 * Final page of the XML sync wizard. It shows a fixed completion message above a bold restart
 * warning. Each time it becomes active, it leaves only the Finish button, calls
 * XmlSynchCheckLastUpdate.Update and logs the completion.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Wizard.Ui;

namespace Selronex.Toolkit.Addins.XmlSync
{
	public class WizardCompletePage : ExternalWizardPage
	{
		private readonly ILoggingService loggingService;

		private IContainer components;
		private RichTextBox richTextBoxComplete;
		private Label labelWarning;

		public WizardCompletePage(ILoggingService loggingService)
		{
			if (loggingService is null)
			{
				throw new ArgumentNullException(nameof(loggingService));
			}

			this.loggingService = loggingService;
			InitializeComponent();
			Dock = DockStyle.Fill;
			// Set after InitializeComponent, because the designer code assigns an empty string to
			// this box.
			richTextBoxComplete.Text = "Finished synchronizing your XML Repository.";
		}

		private void WizardCompletePage_SetActive(object sender, CancelEventArgs e)
		{
			SetWizardButtons(WizardButtons.Finish);
			XmlSynchCheckLastUpdate.Update();
			loggingService.InfoFormatted("XmlSync Completed");
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.richTextBoxComplete = new System.Windows.Forms.RichTextBox();
			this.labelWarning = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// Sidebar
			// 
			this.Sidebar.BackColor = System.Drawing.Color.White;
			this.Sidebar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			// 
			// richTextBoxComplete
			// 
			this.richTextBoxComplete.BackColor = System.Drawing.SystemColors.Control;
			this.richTextBoxComplete.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.richTextBoxComplete.Dock = System.Windows.Forms.DockStyle.Top;
			this.richTextBoxComplete.Location = new System.Drawing.Point(165, 0);
			this.richTextBoxComplete.Name = "richTextBoxComplete";
			this.richTextBoxComplete.Size = new System.Drawing.Size(532, 300);
			this.richTextBoxComplete.TabIndex = 6;
			this.richTextBoxComplete.Text = "";
			// 
			// labelWarning
			// 
			this.labelWarning.AutoSize = true;
			this.labelWarning.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.labelWarning.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelWarning.Location = new System.Drawing.Point(165, 337);
			this.labelWarning.Name = "labelWarning";
			this.labelWarning.Size = new System.Drawing.Size(396, 17);
			this.labelWarning.TabIndex = 7;
			this.labelWarning.Text = "You must restart EST for XML changes to take effect.";
			// 
			// WizardCompletePage
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this.labelWarning);
			this.Controls.Add(this.richTextBoxComplete);
			this.Name = "WizardCompletePage";
			this.Size = new System.Drawing.Size(697, 354);
			this.SetActive += new System.ComponentModel.CancelEventHandler(this.WizardCompletePage_SetActive);
			this.Controls.SetChildIndex(this.Sidebar, 0);
			this.Controls.SetChildIndex(this.richTextBoxComplete, 0);
			this.Controls.SetChildIndex(this.labelWarning, 0);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
