/*
 * Last wizard page, shown after the upgrade. On activation it fills its host, leaves only Back
 * enabled and disables Cancel; Back jumps straight to the page named FtpUpgradeStart.
 */
using System.ComponentModel;
using Selronex.Toolkit.Wizard.Ui;

namespace Selronex.Toolkit.Addins.Feuu.FtpUpgrade
{
    public partial class FtpUpgradeComplete : ExternalWizardPage
    {
        private FtpUpgradeViewModel _model;

        public FtpUpgradeComplete(FtpUpgradeViewModel model)
        {
            InitializeComponent();
            SetActive += FtpUpgradeCompleteSetActive;

            _model = model;
        }

        private void FtpUpgradeCompleteSetActive(object sender, CancelEventArgs e)
        {
            Dock = System.Windows.Forms.DockStyle.Fill;
            SetWizardButtons(WizardButtons.Back);
            EnableCancelButton(false);
        }

        public override void OnWizardBack(WizardPageEventArgs e)
        {
            // Naming the target skips the upgrading page on the way back.
            e.NewPage = "FtpUpgradeStart";
            base.OnWizardBack(e);
        }
    }
}
