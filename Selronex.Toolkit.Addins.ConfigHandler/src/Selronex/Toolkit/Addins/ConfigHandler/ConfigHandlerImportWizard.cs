/*
 * Import dialog built in code around a WizardImportPanel that fills the form. The constructor
 * gives the panel the licence and logging services, the target folder and the one file to import.
 * Callers read the files and target folder back through ImportPanel.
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
    public class ConfigHandlerImportWizard : Form
    {
        #region Private Members

        private readonly ILicenceService r_licenceService;
        private readonly ILoggingService r_logService;
        private readonly string m_filePath;

        #endregion Private Members

        #region Designer Members

        private IContainer components;
        private WizardImportPanel wizardImportPanel;

        #endregion Designer Members

        /// <summary>
        /// The wizard importing the file given into the target folder.
        /// </summary>
        public ConfigHandlerImportWizard(ILicenceService licenceService, ILoggingService logService, string filePath, string targetFolderPath)
        {
            r_licenceService = licenceService;
            r_logService = logService;
            // Readonly copy of the path to import, fixed at construction.
            m_filePath = filePath;
            components = new Container();
            // The panel takes a list of paths, so the single file is wrapped in a one-item list.
            // The target folder goes to the panel's constructor instead.
            wizardImportPanel = new WizardImportPanel(licenceService, logService, targetFolderPath) { Name = "wizardImportPanel", Dock = DockStyle.Fill, FileNameAndPathList = new List<string> { m_filePath } };
            Text = "Import";
            // A fixed 480 by 320 client area, which the docked panel fills completely.
            ClientSize = new System.Drawing.Size(480, 320);
            Controls.Add(wizardImportPanel);
        }

        /// <summary>
        /// The files and the target folder, read when the wizard ends with OK.
        /// </summary>
        public WizardImportPanel ImportPanel => wizardImportPanel;
    }
}
