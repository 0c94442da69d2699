#pragma warning disable 1591

using System;
using System.Collections.Generic;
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

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the DataTransferManager class over a package (the archive)
        /// and the provider that backs up and restores the database.
        /// </summary>
        public DataTransferManager(IArchiveManager archiveManager, IDatabaseManagementProvider databaseManagementProvider)
        {
            this.archiveManager = archiveManager;
            this.databaseManagementProvider = databaseManagementProvider;
            this.backupFileExtension = ".bak";
        }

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

        /// <summary>
        /// Gets the exceptions that occurred during the transfer; a failed step is kept here and
        /// the transfer goes on with the next, as the archive manager does.
        /// </summary>
        public IList<Exception> Exceptions { get; } = new List<Exception>();
        #endregion

        #endregion

        /// <summary>
        /// Writes the package: a backup of the database (made in the working folder) and/or the
        /// Exml repository folder, by the options. An existing package file is replaced.
        /// </summary>
        /// <returns>True when no exception occurred.</returns>
        public bool Export(DataTransferOptions options)
        {
            this.workingFolder.Create();
            if (File.Exists(this.archiveManager.ArchiveFileName))
            {
                File.Delete(this.archiveManager.ArchiveFileName);
            }

            if ((options & DataTransferOptions.Database) != 0)
            {
                this.backupFile = new FileInfo(Path.Combine(this.workingFolder.FullName, this.databaseName + this.backupFileExtension));
                if (this.Step("Backing up the database " + this.databaseName, () => this.databaseManagementProvider.BackupDatabase(this.databaseName, this.backupFile.FullName, true)))
                {
                    this.Step("Adding the database backup to the package", () => this.archiveManager.AddFiles(new[] { this.backupFile.FullName }));
                }
            }

            if ((options & DataTransferOptions.ExmlRepository) != 0)
            {
                this.Step("Adding the Exml repository " + this.exmlRepositoryLocation, () => this.archiveManager.AddDirectory(this.exmlRepositoryLocation));
            }

            return this.Finish("Export");
        }

        /// <summary>
        /// Reads the package: extracts it into the working folder, restores the database from its
        /// backup and/or copies its Exml repository folder into ExmlRepositoryLocation, by the options.
        /// </summary>
        /// <returns>True when no exception occurred.</returns>
        public bool Import(DataTransferOptions options)
        {
            this.workingFolder.Create();
            if (this.Step("Extracting the package " + this.archiveManager.ArchiveFileName, () => this.archiveManager.ExtractTo(this.workingFolder)))
            {
                if ((options & DataTransferOptions.Database) != 0)
                {
                    this.backupFile = new FileInfo(Path.Combine(this.workingFolder.FullName, this.databaseName + this.backupFileExtension));
                    this.Step("Restoring the database " + this.databaseName, () => this.databaseManagementProvider.RestoreDatabase(this.backupFile.FullName, this.databaseName));
                }

                if ((options & DataTransferOptions.ExmlRepository) != 0)
                {
                    this.Step("Copying the Exml repository to " + this.exmlRepositoryLocation, this.CopyExmlRepository);
                }
            }

            return this.Finish("Import");
        }

        /// <summary>Copies the files of the package's folder (the repository it was made from) into the repository location.</summary>
        private bool CopyExmlRepository()
        {
            DirectoryInfo[] folders = this.workingFolder.GetDirectories();
            foreach (DirectoryInfo folder in folders)
            {
                foreach (FileInfo file in folder.GetFiles("*", SearchOption.AllDirectories))
                {
                    string target = Path.Combine(this.exmlRepositoryLocation, file.FullName.Substring(folder.FullName.Length + 1));
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    file.CopyTo(target, true);
                }
            }

            return folders.Length > 0;
        }

        /// <summary>Reports a step and runs it; a failure (false, or an exception) is kept in Exceptions and reported.</summary>
        private bool Step(string message, Func<bool> action)
        {
            this.OnProgressChanged(new ProgressEventArgs(message));
            int known = this.archiveManager.Exceptions.Count;
            Exception failure;
            try
            {
                if (action())
                {
                    return true;
                }

                failure = this.archiveManager.Exceptions.Count > known
                    ? this.archiveManager.Exceptions[known]
                    : new IOException(message + " failed");
            }
            catch (Exception ex)
            {
                failure = ex;
            }

            this.Exceptions.Add(failure);
            this.OnProgressChanged(new ProgressEventArgs(failure.Message, failure));
            return false;
        }

        private bool Finish(string transfer)
        {
            try
            {
                this.workingFolder.Delete(true);
            }
            catch (IOException)
            {
            }

            this.OnProgressChanged(new ProgressEventArgs(transfer + " finished: " + this.Exceptions.Count + " exception(s)"));
            return this.Exceptions.Count == 0;
        }

        private void OnProgressChanged(ProgressEventArgs e)
        {
            this.progressChanged?.Invoke(this, e);
        }
    }
}
