/*
 * Entity Framework 6 context exposing one set of dossier view rows; its model has to come from
 * mapping metadata named in the connection string.
 */
using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;

namespace CalneLia.MireVan.Services.Entities
{
    public class MireVanEntities : DbContext
    {
        public MireVanEntities()
            : base("name=MireVanEntities")
        { }

        public MireVanEntities(string connectionString)
            : base(connectionString)
        { }

        public MireVanEntities(DbConnection connection, bool ownsConnection)
            : base(connection, ownsConnection)
        { }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Runs only when no mapping metadata is supplied, so a plain connection string fails
            // here instead of building a model by convention.
            throw new UnintentionalCodeFirstException();
        }

        public virtual DbSet<viewDossiersEdmx01> viewDossiersEdmx01 { get; set; }
    }
}
