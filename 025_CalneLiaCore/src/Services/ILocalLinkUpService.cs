/*
 * Declares five calls whose existing comments name the matching methods of ILinkUpService. The
 * signatures differ: here ActivateCompany returns a bool, and the company id by siren is a Guid
 * rather than an int.
 */
using Newtonsoft.Json.Linq;
using System;

namespace CalneLia.Core.Services
{
    public interface ILocalLinkUpService
    {
        // GetCompanyContainerSAS
        string GetCompanyContainerSas(string siren);

        // GetShareAccountingDocumentContainerSAS
        string GetDocumentContainerSas(string siren, string refPiece, Guid periodId);

        // ActivateCompany
        bool ActivateCompany(string organizationSiren, JObject linkupCompany);

        // GetCountries
        JArray GetCountries();

        // GetCompanyIdBySiren
        Guid GetCompanyIdBySiren(string siren);
    }
}
