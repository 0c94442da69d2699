/*
 * Opening page of the XML synchronisation wizard. It requires a logging service, sets its title
 * and fills its parent.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Wizard.Ui;

namespace Selronex.Toolkit.Addins.XmlSync
{
	public partial class WizardStartPage : ExternalWizardPage
    {
        private readonly ILoggingService loggingService;

        public WizardStartPage(ILoggingService loggingService)
        {
            if (loggingService == null)
            {
                throw new ArgumentNullException("loggingService");
            }

            this.loggingService = loggingService;

            this.InitializeComponent();
            this.LabelTitle.Text = "XML Repository Synchronization.";
            this.Dock = DockStyle.Fill;
        }

		/// <summary>
		/// Only Next is enabled when this page becomes active, so the first page cannot go back or
		/// finish.
		/// </summary>
		void WelcomePage_SetActive(object sender, CancelEventArgs e)
		{
			this.SetWizardButtons(WizardButtons.Next);
		}
	}
}
