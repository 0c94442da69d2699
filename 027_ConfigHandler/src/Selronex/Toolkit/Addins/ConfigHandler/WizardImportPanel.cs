using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Modules.Licensing;
using Selronex.Toolkit.Wizard.Ui;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Selronex.Toolkit.Addins.ConfigHandler
{
    /// <summary>
    /// Wizard page that imports configuration files into a target folder.
    /// </summary>
    public class WizardImportPanel : UserControl
    {
        #region variable

        private readonly ILicenceService _licence;
        private readonly ILoggingService _logging;
        private string _notifyMessage;
        private List<string> _fileNameAndPathList;
        private string _createGroupFolder;
        /// <summary>
        /// Read-only, so the target folder cannot change once the panel exists.
        /// </summary>
        private readonly string _targetFolderPath;
        private System.ComponentModel.IContainer components;
        private WizardSheet wizardSheet;

        #endregion

        #region Properties

        public string DirectoryPath { get; set; }

        /// <summary>
        /// Returns the stored list itself, so callers that change it change the panel's list.
        /// </summary>
        public List<string> FileNameAndPathList
        {
            get { return _fileNameAndPathList; }
            set { _fileNameAndPathList = value; }
        }

        public string BackPage { get; set; }

        public string TargetFolderPath { get => _targetFolderPath; }

        #endregion
    }
}
