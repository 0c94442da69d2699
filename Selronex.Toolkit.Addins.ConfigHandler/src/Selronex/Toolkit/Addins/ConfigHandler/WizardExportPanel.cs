/*
 * A one-page wizard panel for choosing an export folder. The constructor builds the page and the
 * sheet in code. The page's handlers copy DirectoryPath into a text box when shown and copy it
 * back on Finish, then close the host form with OK or Cancel.
 */
using Selronex.Toolkit.Addins.ConfigHandler.MergeWizard;
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Modules.Licensing;
using Selronex.Toolkit.Wizard.Ui;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Selronex.Toolkit.Addins.ConfigHandler
{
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
        public List<string> FileNameAndPathList { get; set; }
        public string BackPage { get; set; }

        public string Format { get; set; }

        #endregion

        /// <summary>
        /// One page: the folder the sets are exported to, kept in DirectoryPath on Finish. Finish
        /// and Cancel end the form that holds the panel.
        /// </summary>
        public WizardExportPanel(ILicenceService licence, ILoggingService logging)
        {
            _licence = licence;
            _logging = logging;
            var page = new InternalWizardPage { Name = "exportPage" };
            page.Banner.Title = "Export";
            var directoryTextBox = new TextBox { Name = "directoryTextBox", Dock = DockStyle.Top };
            page.Controls.Add(directoryTextBox);
            page.SetActive += (s, e) =>
            {
                directoryTextBox.Text = DirectoryPath;
                // wizardSheet is assigned only further down, which works because this handler runs
                // when the page becomes active, after the constructor.
                wizardSheet.SetWizardButtons(WizardButtons.Finish | WizardButtons.Cancel);
            };
            page.WizardFinish += (s, e) =>
            {
                // Only Finish writes the edited text back; after Cancel, DirectoryPath keeps its
                // old value.
                DirectoryPath = directoryTextBox.Text;
                // FindForm gives null when the panel sits on no form, which makes this line throw;
                // setting DialogResult on a modal form closes it.
                FindForm().DialogResult = DialogResult.OK;
            };
            page.WizardCancelled += (s, e) => FindForm().DialogResult = DialogResult.Cancel;
            wizardSheet = new WizardSheet { Name = "wizardSheet", Dock = DockStyle.Fill };
            wizardSheet.Pages.Add(page);
            Controls.Add(wizardSheet);
        }
    }
}
