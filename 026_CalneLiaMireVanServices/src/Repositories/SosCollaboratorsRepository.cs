/*
 * Reads the collaborators of the current site, maps them to Collaborator models, and answers
 * queries over them. Each query method calls GetAll, so every call rereads and remaps the site's
 * list, with nothing cached between calls. Filtering and ordering then run in memory through LINQ
 * over that freshly mapped list.
 */
using CalneLia.MireVan.Services.Models;
using CalneLia.MireVan.Services.Mappers;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Site = CalneLia.Kernel.Model.Site.SiteCoala;

namespace CalneLia.MireVan.Services.Repositories
{
    /// <summary>
    /// Collaborators repository reading from the SystemOnline database
    /// </summary>
    public class SosCollaboratorsRepository : ICollaboratorsRepository
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SosCollaboratorsRepository"/> class
        /// </summary>
        public SosCollaboratorsRepository()
        {
            // One mapper is created here and reused by every GetAll call.
            Mapper = new SosCollaboratorMapper();
        }

        /// <summary>
        /// Collaborator mapper for SOS collaborators
        /// </summary> 
        private SosCollaboratorMapper Mapper { get; }

        /// <inheritdoc />
        public List<Collaborator> FindBy(Expression<System.Func<Collaborator, bool>> predicate)
        {
            return GetAll().AsQueryable().Where(predicate).ToList();
        }

        /// <inheritdoc />
        public List<Collaborator> FindOrderedBy<TKey>(Expression<System.Func<Collaborator, bool>> predicate,
            Expression<System.Func<Collaborator, TKey>> orderByExpression)
        {
            // Ordering is applied after filtering, so only the matching collaborators are sorted.
            return GetAll().AsQueryable().Where(predicate).OrderBy(orderByExpression).ToList();
        }

        /// <inheritdoc />
        public List<Collaborator> GetAll()
        {
            // Cast turns the site's list into Collaborateur items. Any item of another type would
            // make the enumeration throw InvalidCastException.
            var collaborators = Site.siteCoalaClass._LeSite().ListeCollaborateurs().Cast<Kernel.Model.Site.Collaborateur>().ToList();
            return Mapper.Map(collaborators);
        }

        /// <inheritdoc/>
        public Collaborator GetFirstOrDefault(Expression<System.Func<Collaborator, bool>> predicate)
        {
            return GetAll().AsQueryable().FirstOrDefault(predicate);
        }
    }
}
