#pragma warning disable 1591

using System;
using System.IO;
using System.Windows.Forms;
using ICSharpCode.Core;
using Selronex.Toolkit.Addins.ImportExport.ImportExportBuilder;
using Selronex.Toolkit.Common;
using Selronex.Toolkit.Wizard.Ui;

namespace Selronex.Toolkit.Addins.ImportExport
{
    /// <summary>
    /// Panel hosting the import export pages.
    /// </summary>
    public partial class ImportExportPanel : UserControl
    {
        /// <summary>The database a package carries: the FEUU catalogue (FeuuData.db in the DatabaseFolder).</summary>
        public const string CatalogueDatabase = "FeuuData";

        private readonly ISystemConfigProvider systemConfigProvider;
        private TransferType transferType;
        private ImportExportBuilder.DataTransferOptions transferOptions;
        private string packageFileName;
        private int exceptionCount; 
        
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the ImportExportPanel class.
        /// </summary>
        public ImportExportPanel()
        {
            this.InitializeComponent();
            this.systemConfigProvider = SystemConfigProvider.Instance;
            this.WizardSheet.Pages.Add(new TransferChoicePage(this));
            this.WizardSheet.Pages.Add(new TransferProgressPage(this));
            this.WizardSheet.Pages.Add(new TransferResultPage(this));
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets a value indicating whether the UI is being displayed in export or import mode.
        /// </summary>
        public TransferType TransferType
        {
            get { return this.transferType; }
            set { this.transferType = value; }
        }

        /// <summary>
        /// Gets or sets the import / export transfer options.
        /// </summary>
        public ImportExportBuilder.DataTransferOptions TransferOptions
        {
            get { return this.transferOptions; }
            set { this.transferOptions = value; }
        }

        /// <summary>
        /// Gets or sets the import/export package filename.
        /// </summary>
        public string PackageFileName
        {
            get { return this.packageFileName; }
            set { this.packageFileName = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating how many exceptions occurred during a transfer.
        /// </summary>
        public int ExceptionCount
        {
            get
            {
                return this.exceptionCount;
            }

            set
            {
                this.exceptionCount = value;
            }
        }
        #endregion

        /// <summary>
        /// Exports or imports the package as chosen, reporting each step to progress; sets
        /// ExceptionCount.
        /// </summary>
        /// <returns>True when no exception occurred.</returns>
        public bool Transfer(Action<object, ProgressEventArgs> progress)
        {
            var provider = (IDatabaseManagementProvider)ServiceManager.Instance.GetService(typeof(IDatabaseManagementProvider));
            var manager = new DataTransferManager(new ArchiveManager(this.packageFileName), provider)
            {
                DatabaseName = CatalogueDatabase,
                ExmlRepositoryLocation = this.systemConfigProvider[SystemConfigProvider.SystemSetting.ExmlRepoFolder],
                WorkingFolder = new DirectoryInfo(Path.Combine(Path.GetTempPath(), "selronex-transfer-" + Guid.NewGuid().ToString("N"))),
            };
            manager.ProgressChanged += progress;
            bool done = this.transferType == TransferType.Export
                ? manager.Export(this.transferOptions)
                : manager.Import(this.transferOptions);
            this.ExceptionCount = manager.Exceptions.Count;
            return done;
        }
    }
}
