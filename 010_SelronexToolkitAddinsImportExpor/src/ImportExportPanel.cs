#pragma warning disable 1591

using System.Windows.Forms;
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

    }
}
