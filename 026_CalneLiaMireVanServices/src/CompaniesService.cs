/*
 * Looks up companies, either by code or by a text filter, and tells whether a company is a
 * prospect. Storage sits behind a swappable repository, which starts on the SOS backend. The
 * Ensure methods switch between the SOS, Mongo and SQL backends. A separate SOS instance is kept
 * for prospect checks, group lists and cache resets, and it is handed to the Mongo and SQL
 * repositories when they are built. Switching does not change which instance those calls use.
 */
using CalneLia.MireVan.Services.Models;
using CalneLia.MireVan.Services.Repositories;
using System.Collections.Generic;
using System.Linq;

namespace CalneLia.MireVan.Services
{
    public class CompaniesService : ICompaniesService
    {
        private ICompaniesRepository CompaniesRepository { get; set; }
        /// <summary>
        /// This concrete instance lives as long as the service, whatever CompaniesRepository later
        /// points to.
        /// </summary>
        private SosCompaniesRepository SosCompaniesRepository { get; set; }

        public CompaniesService()
        {
            SosCompaniesRepository = new SosCompaniesRepository();
            CompaniesRepository = SosCompaniesRepository;
        }

        public bool IsProspectCompany(string companyCode)
        {
            // An unknown code yields null, and null is not equal to "Prospect", so the result is
            // false.
            return SosCompaniesRepository.FindByCode(companyCode)?.Type == "Prospect";
        }

        public List<CompaniesGroup> GetGroups()
        {
            return SosCompaniesRepository.GetGroups();
        }

        public List<Company> GetCompanies()
        {
            return GetCompanies(string.Empty);
        }

        public List<Company> GetCompanies(string filter)
        {
            if (string.IsNullOrEmpty(filter)) {
                return CompaniesRepository.FindBy(d => d.Archived != 1);
            }
            // The match is a case-sensitive substring test on code, name or full name, so filter
            // "AB" matches code "XAB1" but not "xab1".
            return CompaniesRepository.FindBy(d => d.Archived != 1 && ((d.Code != null && d.Code.Contains(filter)) || (d.Name != null && d.Name.Contains(filter)) || (d.FullName != null && d.FullName.Contains(filter))));
        }

        public Company GetCompanyByCode(string code)
        {
            // The cache is cleared before each lookup, so every call to this method pays that
            // cost.
            SosCompaniesRepository.ResetLogicalPathCache();
            return CompaniesRepository.GetFirstOrDefault(d => d.Code == code);
        }

        public void EnsureMongoMode()
        {
            if (CompaniesRepository is MongoCompaniesRepository) {
                return;
            }
            CompaniesRepository = new MongoCompaniesRepository(SosCompaniesRepository);
        }

        public void EnsureSosMode()
        {
            if (CompaniesRepository is SosCompaniesRepository) {
                return;
            }
            // This builds a fresh SOS instance rather than reusing SosCompaniesRepository.
            CompaniesRepository = new SosCompaniesRepository();
        }

        public void EnsureSqlMode()
        {
            if (CompaniesRepository is SqlCompaniesRepository) {
                return;
            }
            CompaniesRepository = new SqlCompaniesRepository(SosCompaniesRepository);
        }
    }
}
