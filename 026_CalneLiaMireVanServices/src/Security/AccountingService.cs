using System.IO;
using CalneLia.Kernel.Model.Site;

namespace CalneLia.MireVan.Services.Security
{
    /// <summary>
    /// What applications a company of the site has: an application is there when its store file
    /// is in the company's folder.
    /// </summary>
    public class AccountingService
    {
        /// <summary>
        /// The folder of the company, null when the site has no such company.
        /// </summary>
        public string GetCompanyPath(string companyCode)
        {
            return SiteCoala.siteCoalaClass._LeSite().DossierDeNom_(companyCode)?.Chemin;
        }

        public bool CompanyHasAccounting(string companyCode)
        {
            return HasFile(companyCode, "compta", "compta");
        }

        /// <summary>
        /// Version 2, the default, is the investments space ("immos\espace"); version 1 the
        /// former fixed assets ("immos\immos").
        /// </summary>
        public bool CompanyHasImmobilization(string companyCode, int version = 2)
        {
            return HasFile(companyCode, "immos", version == 1 ? "immos" : "espace");
        }

        public bool CompanyHasTimeBudget(string companyCode)
        {
            return HasFile(companyCode, "budget", "budget");
        }

        public bool CompanyHasAdvice(string companyCode)
        {
            return HasFile(companyCode, "conseil", "conseil");
        }

        private bool HasFile(string companyCode, string folder, string file)
        {
            var companyPath = GetCompanyPath(companyCode);
            return companyPath != null && File.Exists(Path.Combine(companyPath, folder, file));
        }
    }
}
