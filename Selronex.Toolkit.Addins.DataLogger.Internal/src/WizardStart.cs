/*
 * A welcome page for the internal log download. Each time the wizard shows it, it clears the panel
 * it was given and offers only the Next button.
 */
namespace Selronex.Toolkit.Addins.DataLogger.Internal
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using Selronex.Toolkit.Wizard.Ui;

    /// <summary>
    /// The first page of the internal log download: says what the wizard does.
    /// </summary>
    public class WizardStart : InternalWizardPage
    {
        /// <summary>
        /// The panel handed in by the caller. Its Reset runs on every activation of this page.
        /// </summary>
        private readonly InternalLogPanel internalLogPanel;

        public WizardStart(InternalLogPanel internalLogPanel)
        {
            this.internalLogPanel = internalLogPanel;
            this.Name = "WizardStart";
            this.Dock = DockStyle.Fill;
            this.Banner.Title = "Internal Data Logger";
            this.Banner.Subtitle = "Download the logs held inside the connected equipment into the data logger store.";
            this.Controls.Add(new Label
            {
                Text = "Press Next to choose the equipment and name the data log.",
                Dock = DockStyle.Top,
                Height = 40,
                Padding = new Padding(12, 12, 0, 0),
            });
            // Subscribed once, in the constructor, so the reset runs on every visit and not only
            // on the first.
            this.SetActive += this.OnSetActive;
        }

        private void OnSetActive(object sender, CancelEventArgs e)
        {
            // This runs on each activation, including a return to this page, so whatever Reset
            // clears does not survive from an earlier pass.
            this.internalLogPanel.Reset();
            // Only Next is passed, so this page offers no Back or Finish.
            this.SetWizardButtons(WizardButtons.Next);
        }
    }
}
