namespace Selronex.Toolkit.DataAccess.Sqlite
{
    using System;
    using System.Configuration;
    using System.Data.Entity.Core.EntityClient;
    using System.Data.SQLite;
    using System.IO;
    using System.Reflection;

    /// <summary>
    /// The SQLite database files behind the Entity Framework connection strings of App.config,
    /// which name their file as |DataDirectory|NAME.db.
    /// </summary>
    public static class SqliteDatabase
    {
        /// <summary>Sets the folder that |DataDirectory| stands for (created when missing).</summary>
        public static void SetFolder(string folder)
        {
            Directory.CreateDirectory(folder);
            AppDomain.CurrentDomain.SetData("DataDirectory", folder);
        }

        /// <summary>
        /// Opens the database of the named connection string and, when it holds no tables (a new,
        /// empty file), creates its schema from the SQL script embedded in the model's assembly.
        /// </summary>
        /// <returns>The database file.</returns>
        public static string CreateIfMissing(string connectionName, Assembly modelAssembly, string schemaResource)
        {
            ConnectionStringSettings entry = ConfigurationManager.ConnectionStrings[connectionName];
            if (entry == null)
            {
                throw new ConfigurationErrorsException("No connection string " + connectionName + " in the program's configuration");
            }

            string providerString = new EntityConnectionStringBuilder(entry.ConnectionString).ProviderConnectionString;
            using (var connection = new SQLiteConnection(providerString))
            {
                connection.Open();
                using (SQLiteCommand count = connection.CreateCommand())
                {
                    count.CommandText = "SELECT COUNT(*) FROM sqlite_master WHERE type = 'table'";
                    if (Convert.ToInt64(count.ExecuteScalar()) == 0)
                    {
                        using (Stream stream = modelAssembly.GetManifestResourceStream(schemaResource))
                        using (var reader = new StreamReader(stream))
                        using (SQLiteCommand create = connection.CreateCommand())
                        {
                            create.CommandText = reader.ReadToEnd();
                            create.ExecuteNonQuery();
                        }
                    }
                }

                return connection.FileName;
            }
        }
    }
}
