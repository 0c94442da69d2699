/*
 * Final wizard page: each time it is shown it displays the results message held by the panel and
 * offers only Finish. It resets the panel when the wizard finishes.
 */
namespace Selronex.Toolkit.Addins.DataLogger.Internal
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using Selronex.Toolkit.Wizard.Ui;

    /// <summary>
    /// The last page of the internal log download: shows what was retrieved.
    /// </summary>
    public class WizardComplete : InternalWizardPage
    {
        private readonly InternalLogPanel internalLogPanel;
        private readonly TextBox textBoxResults = new TextBox
        {
            Multiline = true,
            ReadOnly = true,
            ScrollBars = ScrollBars.Vertical,
            Dock = DockStyle.Fill,
            Name = "textBoxResults",
        };

        public WizardComplete(InternalLogPanel internalLogPanel)
        {
            this.internalLogPanel = internalLogPanel;
            this.Name = "WizardComplete";
            this.Dock = DockStyle.Fill;
            this.Banner.Title = "Download complete";
            this.Controls.Add(this.textBoxResults);
            this.textBoxResults.BringToFront();
            this.SetActive += this.OnSetActive;
            this.WizardFinish += (s, e) => this.internalLogPanel.Reset();
        }

        private void OnSetActive(object sender, CancelEventArgs e)
        {
            this.Banner.Subtitle = "The data log has been stored.";
            // The message is read at activation rather than at construction, because the gathering
            // page sets it only once its work ends.
            this.textBoxResults.Text = this.internalLogPanel.ResultsMessage;
            this.SetWizardButtons(WizardButtons.Finish);
            // Cancel is disabled because the values are already stored by this point, which leaves
            // Finish as the one way out.
            this.EnableCancelButton(false);
        }
    }
}
