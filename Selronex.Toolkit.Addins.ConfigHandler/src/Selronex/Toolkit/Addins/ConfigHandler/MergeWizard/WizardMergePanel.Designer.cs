using Selronex.Toolkit.Wizard.Ui;
using System.ComponentModel;

namespace Selronex.Toolkit.Addins.ConfigHandler.MergeWizard
{
    public partial class WizardMergePanel
    {
        private IContainer components = default;
        private WizardSheet wizardSheet;
    }
}
