/*
 * Entity Framework 6 context that reaches the database through the configured connection string
 * named FeuuDataEntities and exposes one set per entity class in this namespace.
 */
using System.Data.Entity;
using System.Data.Entity.Infrastructure;

namespace Selronex.Toolkit.Addins.Feuu.DbHelper
{
    public class FeuuDataEntities : DbContext
    {
        public FeuuDataEntities()
            : base("name=FeuuDataEntities")
        {
        }

        /// <summary>
        /// Throwing here blocks Code First model building, so the context only works when its
        /// connection string supplies the model metadata itself.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }

        /// <summary>
        /// The sets are virtual, so a derived context or test double can replace them.
        /// </summary>
        public virtual DbSet<DNumber> DNumbers { get; set; }
        public virtual DbSet<EquipmentType> EquipmentTypes { get; set; }
        public virtual DbSet<ExecutiveEmbeddedSoftware> ExecutiveEmbeddedSoftwares { get; set; }
        public virtual DbSet<FileData> FileDatas { get; set; }
        public virtual DbSet<FileType> FileTypes { get; set; }
        public virtual DbSet<Generation> Generations { get; set; }
        public virtual DbSet<InverterEmbeddedSoftware> InverterEmbeddedSoftwares { get; set; }
        public virtual DbSet<SupportEmbeddedSoftware> SupportEmbeddedSoftwares { get; set; }
        public virtual DbSet<InverterParameterInformation> InverterParameterInformations { get; set; }
    }
}
