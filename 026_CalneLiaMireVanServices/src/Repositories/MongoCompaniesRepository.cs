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
    /// Companies repository reading from the contacts service of the current site
    /// </summary>
    public class MongoCompaniesRepository : ICompaniesRepository
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MongoCompaniesRepository"/> class
        /// </summary>
        /// <param name="sosCompaniesRepository">SOS Companies Repository</param>
        public MongoCompaniesRepository(SosCompaniesRepository sosCompaniesRepository)
        {
            // The contacts service is captured from the current site once, at construction.
            ContactsService = Site.siteCoalaClass._LeSite().ContactsService;
            Mapper = new MongoCompanyMapper();
            // The SOS repository is not checked for null; GetAll then uses it for every company.
            SosCompaniesRepository = sosCompaniesRepository;
        }

        /// <summary>
        /// Contacts Service of current site
        /// </summary>
        private IContactsService ContactsService { get; }

        /// <summary>
        /// Company mapper for contacts service companies
        /// </summary> 
        private MongoCompanyMapper Mapper { get; }

        /// <summary>
        /// SOS comapnies repository to verify companies
        /// </summary>
        private SosCompaniesRepository SosCompaniesRepository { get; }

        /// <inheritdoc />
        public List<Company> GetAll()
        {
            // Get all companies from database
            var companies = ContactsService.GetCompanies();

            // Transform to company models
            var mongoCompanies = Mapper.Map(companies);

            // If there's no database companies, returns an empty list
            if (mongoCompanies == null)
            {
                // Callers of FindBy and related methods call AsQueryable on this result,
                // so an empty list is returned rather than null.
                return new List<Company>();
            }

            // Filter all companies existing in SOS database
            return mongoCompanies.Where(c => SosCompaniesRepository.Exists(c.LogicalPath)).ToList();
        }

        /// <inheritdoc />
        public List<Company> FindBy(Expression<System.Func<Company, bool>> predicate)
        {
            return GetAll().AsQueryable().Where(predicate).ToList();
        }

        /// <inheritdoc />
        public List<Company> FindOrderedBy<TKey>(Expression<System.Func<Company, bool>> predicate,
            Expression<System.Func<Company, TKey>> orderByExpression)
        {
            return GetAll().AsQueryable().Where(predicate).OrderBy(orderByExpression).ToList();
        }

        /// <inheritdoc/>
        public Company GetFirstOrDefault(Expression<System.Func<Company, bool>> predicate)
        {
            return GetAll().AsQueryable().FirstOrDefault(predicate);
        }

        /// <inheritdoc />
        public void ResetLogicalPathCache()
        {
            // Clearing the SOS cache makes the next GetAll reload the known logical paths.
            SosCompaniesRepository.ResetLogicalPathCache();
        }
    }
}
