namespace Selronex.Toolkit
{
    using System;
    using Selronex.Toolkit.Addins.Audit.DbHelper;
    using Selronex.Toolkit.Addins.Feuu.DbHelper;
    using Selronex.Toolkit.Common;
    using Selronex.Toolkit.DataAccess.Sqlite;
    using Selronex.Toolkit.Logging;

    /// <summary>
    /// The program's databases (the FEUU catalogue, the audits): SQLite files in the settings'
    /// DatabaseFolder, each created empty from its schema when none is there. A database that
    /// can't be opened (the SQLite provider's native part is there for linux-x64 only) is logged,
    /// and the program starts without it.
    /// </summary>
    public static class Databases
    {
        public static void Open(SystemConfigProvider settings, ILoggingService logging)
        {
            SqliteDatabase.SetFolder(settings.Get("DatabaseFolder"));
            Open("FeuuDataEntities", typeof(FeuuDataEntities), "FeuuData.sql", logging);
            Open("AuditDataEntities", typeof(AuditDataEntities), "AuditData.sql", logging);
        }

        private static void Open(string connectionName, Type context, string schema, ILoggingService logging)
        {
            try
            {
                logging.Info(connectionName + ": " + SqliteDatabase.CreateIfMissing(connectionName, context.Assembly, schema));
            }
            catch (Exception ex)
            {
                logging.Error(typeof(Databases), connectionName + " can't be opened", ex);
            }
        }
    }
}
