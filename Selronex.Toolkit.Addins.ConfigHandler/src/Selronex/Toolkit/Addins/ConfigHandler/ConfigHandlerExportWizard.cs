/*
 * Export dialog whose whole content is built in code. A WizardExportPanel fills the form and
 * receives the licence and logging services, the list of set file paths and a starting folder.
 * Callers read the chosen folder and sets back through ExportPanel.
 */
#region Using Directives

using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Modules.Licensing;

#endregion Using Directives

namespace Selronex.Toolkit.Addins.ConfigHandler
{
    public class ConfigHandlerExportWizard : Form
    {
        #region Private Members

        private readonly ILicenceService r_licenceService;
        private readonly ILoggingService r_logService;

        #endregion Private Members

        #region Designer Members

        private IContainer components;
        private WizardExportPanel wizardExportPanel;

        #endregion Designer Members

        /// <summary>
        /// The wizard over the sets to export, starting from the folder given.
        /// </summary>
        public ConfigHandlerExportWizard(ILicenceService licenceService, ILoggingService logService, List<string> sets, string directoryPath)
        {
            // The services are also kept in readonly fields, set only here.
            r_licenceService = licenceService;
            r_logService = logService;
            components = new Container();
            // Dock Fill makes the panel cover the whole client area, which is 480 by 320 as set
            // below.
            wizardExportPanel = new WizardExportPanel(licenceService, logService) { Name = "wizardExportPanel", Dock = DockStyle.Fill, FileNameAndPathList = sets, DirectoryPath = directoryPath };
            Text = "Export";
            ClientSize = new System.Drawing.Size(480, 320);
            // The panel is the form's only control.
            Controls.Add(wizardExportPanel);
        }

        /// <summary>
        /// The folder and the sets chosen, read when the wizard ends with OK.
        /// </summary>
        public WizardExportPanel ExportPanel => wizardExportPanel;
    }
}
