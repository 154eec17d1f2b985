using CalneLia.MireVan.Services.Models;
using CalneLia.MireVan.Services.Mappers;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Site = CalneLia.Kernel.Model.Site.SiteCoala;
using CalneLia.Kernel.Model.Common;
using CalneLia.Kernel.Model.Site;

namespace CalneLia.MireVan.Services.Repositories
{
    /// <summary>
    /// Entities repository reading from the SystemOnline database
    /// </summary>
    public class SosEntitiesRepository : IEntitiesRepository
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SosEntitiesRepository"/> class
        /// </summary>
        public SosEntitiesRepository()
        {
        }

        /// <inheritdoc />
        /// <summary>
        /// Gets all Sage entities with properties transformed in PascalCase as in Models.Entity
        /// </summary>
        /// <returns>List of Sage entities in PascalCase</returns>
        public List<Entity> GetAll()
        {
            List<Entity> sEntities = new List<Entity>();
            // Each billing entity keeps only its code and name; a new list is built on every call.
            foreach (EntiteDeFacturation item in Site.siteCoalaClass._LeSite().Cabinets)
            {
                sEntities.Add(new Entity() { Code = item.Code, Name = item.Nom });
            }
            return sEntities;
        }

        /// <inheritdoc />
        public List<Entity> FindBy(Expression<System.Func<Entity, bool>> predicate)
        {
            // Filtering happens in memory after all entities have been loaded.
            return GetAll().AsQueryable().Where(predicate).ToList();
        }

        /// <inheritdoc />
        public List<Entity> FindOrderedBy<TKey>(Expression<System.Func<Entity, bool>> predicate, Expression<System.Func<Entity, TKey>> orderByExpression)
        {
            return GetAll().AsQueryable().Where(predicate).OrderBy(orderByExpression).ToList();
        }

        /// <inheritdoc />
        public Entity GetFirstOrDefault(Expression<System.Func<Entity, bool>> predicate)
        {
            return GetAll().AsQueryable().FirstOrDefault(predicate);
        }
    }
}
