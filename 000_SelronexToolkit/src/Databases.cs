namespace Selronex.Toolkit
{
    using Selronex.Toolkit.Addins.Audit.DbHelper;
    using Selronex.Toolkit.Addins.Feuu.DbHelper;
    using Selronex.Toolkit.Common;
    using Selronex.Toolkit.DataAccess.Sqlite;

    /// <summary>
    /// The program's databases (the FEUU catalogue, the audits): SQLite files in the settings'
    /// DatabaseFolder, each created empty from its schema when none is there.
    /// </summary>
    public static class Databases
    {
        public static void Open(SystemConfigProvider settings)
        {
            SqliteDatabase.SetFolder(settings.Get("DatabaseFolder"));
            SqliteDatabase.CreateIfMissing("FeuuDataEntities", typeof(FeuuDataEntities).Assembly, "FeuuData.sql");
            SqliteDatabase.CreateIfMissing("AuditDataEntities", typeof(AuditDataEntities).Assembly, "AuditData.sql");
        }
    }
}
