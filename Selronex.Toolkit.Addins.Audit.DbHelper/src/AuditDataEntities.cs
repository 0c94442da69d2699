/*
 * Entity Framework context over the three audit tables, configured by the connection string named
 * AuditDataEntities.
 */
using System.Data.Entity;
using System.Data.Entity.Infrastructure;

namespace Selronex.Toolkit.Addins.Audit.DbHelper
{
    public class AuditDataEntities : DbContext
    {
        public AuditDataEntities()
            : base("name=AuditDataEntities")
        {
        }

        /// <summary>
        /// Throwing here prevents code-first model building; the model must come from mapping
        /// metadata named in the connection string.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }

        public virtual DbSet<AuditData> AuditDatas { get; set; }
        public virtual DbSet<Audit> Audits { get; set; }
        public virtual DbSet<AuditSystem> AuditSystems { get; set; }
    }
}
