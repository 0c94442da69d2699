/*
 * Holds the state of a merge wizard panel: two lists of file paths, a directory, a back page, a
 * format, a generation list and the selected set.
 */
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Modules.Core;
using Selronex.Toolkit.Modules.Licensing;
using Selronex.Toolkit.Plf.CommsCore;
using Selronex.Toolkit.Plf.MessageParser;
using Selronex.Toolkit.Wizard.Ui;
using ICSharpCode.Core;
using CommonServiceLocator;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Selronex.Toolkit.Addins.ConfigHandler.MergeWizard
{
    public partial class WizardMergePanel : UserControl
    {
        #region variable

        private readonly ILicenceService _licence;
        private readonly ILoggingService _logging;
        private string _notifyMessage;
        private List<string> _firstfileNameAndPathList;
        private List<string> _secondfileNameAndPathList;
        private string _createGroupFolder;
        private string _format;
        private List<string> _generation;
        /// <summary>
        /// Set only through SelectedData; the panel keeps the reference, not a copy.
        /// </summary>
        private ConfigSetSingle _selectedData;


        #endregion 

        #region Properties

        public string DirectoryPath { get; set; }

        /// <summary>
        /// The list properties hand out the stored reference, so a caller who changes a returned
        /// list changes the panel's list too; null is stored as given.
        /// </summary>
        public List<string> FirstFileNameAndPathList
        {
            get { return _firstfileNameAndPathList; }
            set { _firstfileNameAndPathList = value; }
        }

        public List<string> SecondFileNameAndPathList
        {
            get { return _secondfileNameAndPathList; }
            set { _secondfileNameAndPathList = value; }
        }

        public string BackPage { get; set; }

        public string Format { get => _format; set => _format = value; }

        public List<string> Generation { get => _generation; set => _generation = value; }

        public ConfigSetSingle SelectedData { get => _selectedData; set => _selectedData = value; }
        #endregion
    }
}
