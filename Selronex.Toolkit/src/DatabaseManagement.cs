namespace Selronex.Toolkit
{
    using System.Data.SQLite;
    using System.IO;
    using Selronex.Toolkit.Addins.ImportExport.ImportExportBuilder;

    /// <summary>
    /// Backs up and restores the program's SQLite databases (NAME.db in the settings'
    /// DatabaseFolder, e.g. the FEUU catalogue FeuuData) for the Data Transfer pad: a backup is a
    /// copy of the closed file, a restore replaces it. The pools are cleared first so that no
    /// connection holds the file; each query opens its own connection, so the program reads a
    /// restored database from the next query on, without a restart.
    /// </summary>
    public class DatabaseManagement : IDatabaseManagementProvider
    {
        private readonly string folder;

        public DatabaseManagement(string folder)
        {
            this.folder = folder;
        }

        public bool BackupDatabase(string name, string backupFilePath, bool overwrite)
        {
            return this.Copy(this.FileOf(name), backupFilePath, overwrite);
        }

        public bool RestoreDatabase(string backupFilePath, string dbName)
        {
            return this.Copy(backupFilePath, this.FileOf(dbName), true);
        }

        private string FileOf(string name) => Path.Combine(this.folder, name + ".db");

        private bool Copy(string source, string target, bool overwrite)
        {
            if (!File.Exists(source))
            {
                return false;
            }

            SQLiteConnection.ClearAllPools();
            File.Copy(source, target, overwrite);
            return true;
        }
    }
}
