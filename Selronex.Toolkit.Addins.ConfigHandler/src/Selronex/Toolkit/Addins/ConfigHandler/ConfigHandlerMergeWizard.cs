/*
 * Merge dialog form. It keeps the licence and logging services in readonly fields, and its
 * designer content is a WizardMergePanel from the MergeWizard namespace.
 */
#region Using Directives

using System.ComponentModel;
using System.Windows.Forms;
using Selronex.Toolkit.Addins.ConfigHandler.MergeWizard;
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Modules.Licensing;

#endregion Using Directives

namespace Selronex.Toolkit.Addins.ConfigHandler
{
    public class ConfigHandlerMergeWizard : Form
    {
        #region Private Members

        private readonly ILicenceService r_licenceService;
        private readonly ILoggingService r_logService;

        #endregion Private Members

        #region Designer Members

        private IContainer components;
        private WizardMergePanel wizardMergePanel;

        #endregion Designer Members
    }
}
