using CalneLia.MireVan.Services.Models;
using CalneLia.MireVan.Services.Mappers;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using CalneLia.Core.Services;
using Site = CalneLia.Kernel.Model.Site.SiteCoala;

namespace CalneLia.MireVan.Services.Repositories
{
    /// <summary>
    /// Collaborators repository reading from the contacts service of the current site
    /// </summary>
    public class MongoCollaboratorsRepository : ICollaboratorsRepository
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MongoCollaboratorsRepository"/> class
        /// </summary>
        public MongoCollaboratorsRepository()
        {
            // The contacts service is taken from the current site once, at construction, and kept
            // for the lifetime of this instance.
            ContactsService = Site.siteCoalaClass._LeSite().ContactsService;
            Mapper = new MongoCollaboratorMapper();
        }

        /// <summary>
        /// Contacts Service of current site
        /// </summary>
        private IContactsService ContactsService { get; }

        /// <summary>
        /// Collaborator mapper for contacts service collaborators
        /// </summary> 
        private MongoCollaboratorMapper Mapper { get; }

        /// <inheritdoc />
        public List<Collaborator> FindBy(Expression<System.Func<Collaborator, bool>> predicate)
        {
            // Filtering runs in memory over the whole mapped list, not in the contacts service.
            return GetAll().AsQueryable().Where(predicate).ToList();
        }

        /// <inheritdoc />
        public List<Collaborator> FindOrderedBy<TKey>(Expression<System.Func<Collaborator, bool>> predicate,
            Expression<System.Func<Collaborator, TKey>> orderByExpression)
        {
            return GetAll().AsQueryable().Where(predicate).OrderBy(orderByExpression).ToList();
        }

        /// <inheritdoc />
        public List<Collaborator> GetAll()
        {
            // Every query fetches and maps the full collaborator list again; nothing is cached.
            var collaborators = ContactsService.GetCollaborators();
            return Mapper.Map(collaborators);
        }

        /// <inheritdoc/>
        public Collaborator GetFirstOrDefault(Expression<System.Func<Collaborator, bool>> predicate)
        {
            return GetAll().AsQueryable().FirstOrDefault(predicate);
        }
    }
}
