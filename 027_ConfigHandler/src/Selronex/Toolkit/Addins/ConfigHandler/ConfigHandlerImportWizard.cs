#region Using Directives

using System.ComponentModel;
using System.Windows.Forms;
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Modules.Licensing;

#endregion Using Directives

namespace Selronex.Toolkit.Addins.ConfigHandler
{
    public class ConfigHandlerImportWizard : Form
    {
        #region Private Members

        /// <summary>
        /// Licence and logging services are readonly, so they are fixed at construction.
        /// </summary>
        private readonly ILicenceService r_licenceService;
        private readonly ILoggingService r_logService;
        /// <summary>
        /// Readonly, so the import source path is fixed per wizard instance.
        /// </summary>
        private readonly string m_filePath;

        #endregion Private Members

        #region Designer Members

        private IContainer components;
        private WizardImportPanel wizardImportPanel;

        #endregion Designer Members
    }
}
