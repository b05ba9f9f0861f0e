using System.Data.Entity;
using System.Data.Entity.Infrastructure;

namespace ObneNix.Data
{
    /// <summary>
    /// The legacy database, mapped by the ProgramDatabase.csdl/.ssdl/.msl resources named in the
    /// connection string from Database.GenerateEFConnectionString.
    /// </summary>
    public class SyreviaProgramDBEntities : DbContext
    {
        public SyreviaProgramDBEntities(string nameOrConnectionString)
            : base(nameOrConnectionString)
        {
        }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }
    
        public virtual DbSet<Instrument> Instruments { get; set; }
        public virtual DbSet<CoefficientSet> CoefficientSets { get; set; }
        public virtual DbSet<Indicator> Indicators { get; set; }
    }
}
