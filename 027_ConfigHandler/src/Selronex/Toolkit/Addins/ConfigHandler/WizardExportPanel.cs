using Selronex.Toolkit.Addins.ConfigHandler.MergeWizard;
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Modules.Licensing;
using Selronex.Toolkit.Wizard.Ui;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Selronex.Toolkit.Addins.ConfigHandler
{
    /// <summary>
    /// Wizard page that exports configuration sets to files; the chosen file paths and output
    /// format are held here for the later pages.
    /// </summary>
    public class WizardExportPanel : UserControl
    {
        #region variable
        private readonly ILicenceService _licence;
        private readonly ILoggingService _logging;
        private string _notifyMessage;
        private List<string> _fileNameAndPathList;
        private string _createGroupFolder;
        private string _format;
        private System.ComponentModel.IContainer components;
        private WizardSheet wizardSheet;

        #endregion

        #region Property

        public string DirectoryPath { get; set; }
        /// <summary>
        /// The public list is separate from the private field above; setting one does not change
        /// the other.
        /// </summary>
        public List<string> FileNameAndPathList { get; set; }
        public string BackPage { get; set; }

        public string Format { get; set; }

        #endregion
    }
}
