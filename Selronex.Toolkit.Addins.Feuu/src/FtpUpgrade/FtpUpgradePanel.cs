/*
 * Hosts the upgrade wizard, giving one shared view model to the start, upgrading and completion
 * pages, added in that order so index 0 is the start page.
 */
using System;
using System.Windows.Forms;
using Selronex.Toolkit.Wizard.Ui;

namespace Selronex.Toolkit.Addins.Feuu.FtpUpgrade
{
    public partial class FtpUpgradePanel : UserControl
    {
        private readonly FtpUpgradeViewModel _model;

        public FtpUpgradePanel()
        {
            InitializeComponent();
            _model = new FtpUpgradeViewModel(this);

            _wizard.Pages.Add(new FtpUpgradeStart(_model));
            _wizard.Pages.Add(new FtpUpgradingPage(_model));
            _wizard.Pages.Add(new FtpUpgradeComplete(_model));
        }

        private void FtpUpgradePanelVisibleChanged(object sender, EventArgs e)
        {
            // Each time the panel is shown while no upgrade runs, the wizard resets to the start
            // page.
            if (Visible && !_model.Running)
            {
                _wizard.SetActivePage(0);
            }
        }
    }
}
