#pragma warning disable 1591

using System;
using System.IO;

namespace Selronex.Toolkit.Addins.ImportExport.ImportExportBuilder
{
    /// <summary>
    /// Asynchronous manager of data import and export of data.
    /// </summary>
    public class DataTransferManager
    {
        private readonly IArchiveManager archiveManager;
        private readonly IDatabaseManagementProvider databaseManagementProvider;

        #region Constants

        private readonly string backupFileExtension;
        private readonly string packageDescription;
        private readonly string defaultPackageFolder;
        #endregion

        #region Fields
        private Action<object, ProgressEventArgs> progressChanged;
        private string databaseName;
        private string exmlRepositoryLocation;
        private DirectoryInfo workingFolder;
        private FileInfo backupFile;
        #endregion

        #region Events

        /// <summary>
        /// Raised when the progress of a transfer changes.
        /// </summary>
        public event Action<object, ProgressEventArgs> ProgressChanged
        {
            add { this.progressChanged += value; }
            remove { this.progressChanged -= value; }
        }

        #endregion

        #region Properties

        #region Properties. Indicates a public solution property, which is directly accessible through the owning class.

        /// <summary>
        ///  Gets or sets the DatabaseName
        /// </summary>
        public string DatabaseName
        {
            get { return this.databaseName; }
            set { this.databaseName = value; }
        }

        /// <summary>
        /// Gets or sets the location where EXML was extracted to or will be deployed to.
        /// </summary>
        public string ExmlRepositoryLocation
        {
            get { return this.exmlRepositoryLocation; }
            set { this.exmlRepositoryLocation = value; }
        }

        /// <summary>
        /// Gets or sets the WorkingFolder
        /// </summary>
        public DirectoryInfo WorkingFolder
        {
            get { return this.workingFolder; }
            set { this.workingFolder = value; }
        }

        /// <summary>
        /// Gets or sets the BackupFile
        /// </summary>
        public FileInfo BackupFile
        {
            get { return this.backupFile; }
            set { this.backupFile = value; }
        }
        #endregion

        #endregion
    }
}
