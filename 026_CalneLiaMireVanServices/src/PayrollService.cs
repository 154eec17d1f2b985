/*
 * Answers payroll questions for a company found by code in the site from
 * SiteCoala.siteCoalaClass._LeSite(), giving false or an empty string when no dossier matches. The
 * period code comes from today's date and whether the Paye2 value "PayeDecalee" equals 1 on that
 * date.
 */
using System;
using global::CalneLia.Kernel.Core.CoalaType;
using global::CalneLia.Kernel.Model.Common;
using global::CalneLia.Kernel.Model.Payroll;
using global::CalneLia.Kernel.Model.Site;

namespace CalneLia.MireVan.Services
{
    public class PayrollService
    {
        public bool CompanyHasPayroll(string companyCode)
        {
            var dossier = SiteCoala.siteCoalaClass._LeSite().DossierDeNom_(companyCode);
            return dossier != null && dossier.GetPaye2Presente() == 1;
        }

        public bool CompanyHasPayroll(string companyCode, int version)
        {
            var dossier = SiteCoala.siteCoalaClass._LeSite().DossierDeNom_(companyCode);
            // Version 1 checks GetPayePresente and any other version checks GetPaye2Presente; a
            // null dossier yields null, so the comparison with 1 is false.
            return (version == 1 ? dossier?.GetPayePresente() : dossier?.GetPaye2Presente()) == 1;
        }

        public string GetCurrentPayrollPeriodCode(string companyCode)
        {
            var dossier = SiteCoala.siteCoalaClass._LeSite().DossierDeNom_(companyCode);
            if (dossier != null &&
                dossier.GetPaye2Presente() == 1 &&
                dossier.Paye2 != null)
            {
                return GetPayrollPeriodCode(dossier.Paye2, DateTime.Now);
            }

            return string.Empty;
        }

        private string GetPayrollPeriodCode(Paye2 paye2, DateTime date)
        {
            if (paye2.GetValueLongFor_date_("PayeDecalee", CoalaDateTime.Date2CoalaDate(date)) != 1)
            {
                // An unshifted period runs January to December: for 2024 this gives "01241224".
                return string.Format("01{0}12{0}", (date.Year % 100).ToString("D2"));
            }

            // A shifted period runs December to November, so March 2024 gives "12231124" while
            // December 2024 starts the next period and gives "12241125".
            if (date.Month != 12)
            {
                return string.Format("12{0}11{1}", ((date.Year - 1) % 100).ToString("D2"), (date.Year % 100).ToString("D2"));
            }

            return string.Format("12{0}11{1}", (date.Year % 100).ToString("D2"), ((date.Year + 1) % 100).ToString("D2"));
        }
    }
}
