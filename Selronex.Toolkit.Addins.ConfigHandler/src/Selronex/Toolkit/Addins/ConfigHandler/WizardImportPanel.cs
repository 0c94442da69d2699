/*
 * A one-page wizard panel that lists the files to import and the folder they go to, then closes
 * its host form with OK or Cancel. The target folder is fixed by the constructor; the caller sets
 * the file list through FileNameAndPathList.
 */
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Modules.Licensing;
using Selronex.Toolkit.Wizard.Ui;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Selronex.Toolkit.Addins.ConfigHandler
{
    public class WizardImportPanel : UserControl
    {
        #region variable

        private readonly ILicenceService _licence;
        private readonly ILoggingService _logging;
        private string _notifyMessage;
        private List<string> _fileNameAndPathList;
        private string _createGroupFolder;
        /// <summary>
        /// Readonly and set only by the constructor, so one panel always targets the same folder.
        /// </summary>
        private readonly string _targetFolderPath;
        private System.ComponentModel.IContainer components;
        private WizardSheet wizardSheet;

        #endregion

        #region Properties

        public string DirectoryPath { get; set; }

        public List<string> FileNameAndPathList
        {
            get { return _fileNameAndPathList; }
            set { _fileNameAndPathList = value; }
        }

        public string BackPage { get; set; }

        public string TargetFolderPath { get => _targetFolderPath; }

        #endregion

        /// <summary>
        /// One page: the files to import and the folder they go to. Finish and Cancel end the
        /// form that holds the panel.
        /// </summary>
        public WizardImportPanel(ILicenceService licence, ILoggingService logging, string targetFolderPath)
        {
            _licence = licence;
            _logging = logging;
            _targetFolderPath = targetFolderPath;
            var page = new InternalWizardPage { Name = "importPage" };
            page.Banner.Title = "Import";
            var filesLabel = new Label { Name = "filesLabel", Dock = DockStyle.Fill };
            page.Controls.Add(filesLabel);
            page.SetActive += (s, e) =>
            {
                // Example: files a and b with target T show three lines: a, b and "> T". The list
                // must be set before the page is shown, as string.Join throws on a null list.
                filesLabel.Text = string.Join(System.Environment.NewLine, FileNameAndPathList) + System.Environment.NewLine + "> " + _targetFolderPath;
                wizardSheet.SetWizardButtons(WizardButtons.Finish | WizardButtons.Cancel);
            };
            // Finish copies nothing back; the caller reads the same FileNameAndPathList and
            // TargetFolderPath it gave.
            page.WizardFinish += (s, e) => FindForm().DialogResult = DialogResult.OK;
            page.WizardCancelled += (s, e) => FindForm().DialogResult = DialogResult.Cancel;
            wizardSheet = new WizardSheet { Name = "wizardSheet", Dock = DockStyle.Fill };
            wizardSheet.Pages.Add(page);
            Controls.Add(wizardSheet);
        }
    }
}
