using CalneLia.MireVan.Services.Models;
using CalneLia.MireVan.Services.Mappers;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Site = CalneLia.Kernel.Model.Site.SiteCoala;
using CalneLia.Kernel.Core.CoalaType;
using System;
using CalneLia.Kernel.Database.Sos;
using System.Collections;
using CalneLia.Kernel.Model.Site;

namespace CalneLia.MireVan.Services.Repositories
{
    /// <summary>
    /// Companies repository reading from the SystemOnline database
    /// </summary>
    public class SosCompaniesRepository : ICompaniesRepository
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SosCompaniesRepository"/> class
        /// </summary>
        public SosCompaniesRepository()
        {
            Mapper = new SosCompanyMapper();
            GroupMapper = new CompaniesGroupMapper();
        }

        /// <summary>
        /// Company mapper for SOS companies
        /// </summary> 
        private SosCompanyMapper Mapper { get; }

        /// <summary>
        /// Company Group mapper for SOS companies
        /// </summary> 
        private CompaniesGroupMapper GroupMapper { get; }

        /// <summary>
        /// All companies logical path
        /// </summary>
        private HashSet<string> LogicalPathCache { get; set; }

        /// <inheritdoc />
        public List<Company> GetAll()
        {
            // Every GetAll rebuilds the logical path cache, so Exists always reflects the latest
            // full load.
            LogicalPathCache = new HashSet<string>();

            // Get companies
            var collabo = Site.siteCoalaClass._CollaborateurConnecte();
            var companies = collabo.DossiersSansChargementBis();
            companies.ForEach(d => {
                // A company that has not yet been loaded may have no logical path. One is computed
                // from its physical path so that it can still be matched by Exists.
                if (string.IsNullOrEmpty(d.CheminLogique))
                {
                    // Sos menu add the logical path when a company is loaded. So we compute it if there's no logical path. 
                    d.CheminLogique = CoalaString.NomPhysiqueToNomLogique_(d.Chemin, Site.siteCoalaClass._LeSite().Database._Locker.LogicalsNames());
                }
                // Duplicate paths collapse in the HashSet; the cache only answers membership.
                LogicalPathCache.Add(d.CheminLogique);
            });

            // Map
            var companie = Mapper.Map(companies);
            if (companie == null)
            {
                // A null mapping result is passed back as is, but the cache above has already been
                // filled.
                return null;
            }
            else
            {
                return companie.ToList();
            }
        }

        /// <summary>
        /// Gets all companies groups
        /// </summary>
        /// <returns>Companies groups</returns>
        public List<CompaniesGroup> GetGroups()
        {
            // Get data
            var groups = Site.siteCoalaClass._LeSite().GroupesDossiers?.Cast<GroupeDeDossiers>().ToList();
            var companieGroup = GroupMapper.Map(groups);
            if (companieGroup == null)
            {
                return null;
            }
            else
            {
                return companieGroup.ToList();
            }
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

        /// <summary>
        /// Checks that company logical path exists in logical paths cache
        /// </summary>
        /// <param name="logicalPath">logical path to match in cache</param>
        /// <returns>True if cache contains logical path, false otherwise</returns>
        public bool Exists(string logicalPath)
        {
            // Check if known logical paths have been loaded
            if (LogicalPathCache == null)
            {
                // A null cache means nothing has been loaded yet or it was reset, so a full load
                // is forced first.
                GetAll();
            }
            return LogicalPathCache.Contains(logicalPath);
        }

        /// <summary>
        /// Finds company by company code
        /// </summary>
        /// <param name="companyCode">Company code</param>
        /// <returns>Matching company</returns>
        public Company FindByCode(string companyCode)
        {
            // Get data
            var company = Site.siteCoalaClass._LeSite().DossierDeNom_(companyCode);
            var companie = Mapper.Map(company);
            return companie;
        }

        /// <inheritdoc />
        public void ResetLogicalPathCache()
        {
            // Setting the cache to null rather than clearing it makes the next Exists reload from
            // the database.
            LogicalPathCache = null;
        }
    }
}
