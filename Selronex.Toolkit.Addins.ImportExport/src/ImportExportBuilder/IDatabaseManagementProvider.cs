/*
 * Declares a contract for backing up a named database to a file and restoring one from such a
 * file.
 */
namespace Selronex.Toolkit.Addins.ImportExport.ImportExportBuilder
{
    public interface IDatabaseManagementProvider
    {
        bool RestoreDatabase(string backupFilePath, string dbName);

        bool BackupDatabase(string name, string backupFilePath, bool overwrite);
    }
}
