using Selronex.Toolkit.Common.Enums;
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Modules.Licensing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Selronex.Toolkit.Addins.ConfigHandler
{
    /// <summary>
    /// Provides the UI to implement import/exporting of Sets and set folders between systems
    /// </summary>
    public class ConfigHandlerImportExport : Form
    {

        #region [==== Class - Members Accessors, Getters, Setters ====]

        // The full path of the remote device
        public string RemoteRootPath { get; set; }

        #endregion


        private readonly ILicenceService licenceService;

        private readonly ILoggingService loggingService;

        /// <summary>
        /// Handles the actual transfer between the source and target set managers.
        /// </summary>
        private bg transfer;

        // A new folder just gets assigned this name
        private string newFolderName;

        // A flag to indicate whether we want to see the inner data set in the details view or not
        private bool showDetails;

        private IContainer components;

        // The source
        private SetManager sourceSetManager;

        // The target
        private SetManager targetSetManager;

        private Label titleLabel;

        // Outermost
        private TableLayoutPanel outerLayoutPanel;

        private TableLayoutPanel sourceLayoutPanel;

        private TableLayoutPanel targetLayoutPanel;

        private Button closeButton;

        private Label sourceLabel;

        private Label targetLabel;

        private SplitContainer splitContainer;
    }
}
