namespace Selronex.Toolkit.DataAccess.Sqlite
{
    using System.Data.Common;
    using System.Data.Entity;
    using System.Data.Entity.Core.EntityClient;
    using System.Data.Entity.Infrastructure;
    using System.Data.SQLite;

    /// <summary>
    /// Entity Framework's set-up for the SQLite databases (FeuuDataEntities, AuditDataEntities):
    /// named by codeConfigurationType in the program's App.config. The providers themselves are
    /// registered there too; this adds what EF cannot find on its own under Mono, the factory of an
    /// open connection.
    /// </summary>
    public class SqliteDbConfiguration : DbConfiguration
    {
        public SqliteDbConfiguration()
        {
            this.SetProviderFactoryResolver(new ProviderFactoryResolver());
        }

        private sealed class ProviderFactoryResolver : IDbProviderFactoryResolver
        {
            public DbProviderFactory ResolveProviderFactory(DbConnection connection)
            {
                if (connection is SQLiteConnection)
                {
                    return SQLiteFactory.Instance;
                }

                if (connection is EntityConnection)
                {
                    return EntityProviderFactory.Instance;
                }

                return DbProviderFactories.GetFactory(connection);
            }
        }
    }
}
