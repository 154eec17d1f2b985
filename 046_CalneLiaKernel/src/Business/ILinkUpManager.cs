/*
 * Declares LinkUp operations: authentication and service token handling, company and collaborator
 * setup, and publishing or downloading accounting, pay, employee, document and DSN data, along
 * with online bank calls. Most data operations take a company siren string as their first
 * argument. Many return void and take an outputFile or inputFile path rather than returning
 * content. Bank and document-type calls return strings, and GetServiceStatus returns a
 * Newtonsoft.Json JObject.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using CalneLia.Core.CloudId;
using CalneLia.Kernel.Model.Site;

namespace CalneLia.Kernel.Business
{
    public interface ILinkUpManager
    {
        /// <summary>
        /// withControl defaults to true, so Authentication() with no argument is the same call as
        /// Authentication(true).
        /// </summary>
        IAuthorizationResult Authentication(bool withControl = true);
        IAuthorizationResult CheckAuthentication();
        /// <summary>
        /// The caller supplies the validator as a Func&lt;string, string, bool&gt;; it receives two
        /// strings and returns a bool.
        /// </summary>
        IAuthorizationResult ForceAuthenticationWithEmailValidation(Func<string, string, bool> emailConflictValidator);
        string GetInformationsCollaborator();
        string DownloadDocument(string operatingCompanySiren, string documentId, string outputFile);
        void ExportAccounting(string operatingCompanySiren, string accountingArchiveFile);
        void DownloadAccountingLines(string operatingCompanySiren, string outputFile);
        void ValidateAccountingLines(string operatingCompanySiren, string inputFile);
        void DownloadPayVariables(string operatingCompanySiren, DateTime startDate, DateTime endDate, string outputFile);
        bool PublishPayVariables(string operatingCompanySiren, string archiveFile);
        bool PublishPaySlip(string operatingCompanySiren, string enployeeId, DateTime paySlipDate, string paySlipFile);
        /// <summary>
        /// This overload adds an uploadGroupId string before the file, so callers pick an overload
        /// by whether they hold a group id.
        /// </summary>
        bool PublishPaySlip(string operatingCompanySiren, string enployeeId, DateTime paySlipDate, string uploadGroupId , string paySlipFile);
        bool PublishPaySlips(string operatingCompanySiren, DateTime paySlipDate, string paySlipFile);
        void ExportEmployees(string operatingCompanySiren, string inputFile);
        void DeleteEmployees(string operatingCompanySiren, string inputFile);
        void DownloadEmployees(string operatingCompanySiren, string outputFile);
        string CreateUploadGroup(string operatingCompanySiren);
        bool ActivateLinkUp(string organizationSiren);
        bool DesactivateLinkUp(string organizationSiren);
        void CloseUploadGroup(string operatingCompanySiren, string groupId);
        void Initialize();
        string GetServiceUrl();
        string GetPricingConditionsUrl();
        int GetCompanyId(string siren);
        LinkUpCompanyInformations GetCompanyInformations(string code);
        void ActivateCompany(LinkUpCompanyInformations companyInfos);
        List<LinkUpCollaborator> GetLinkUpCollaborators(bool iscomptacoll);
        bool CreateCompanyAdministrator(string organizationSiren, string lastname, string firstname, string email, string companyId);
        bool CreateCompanyCollaborators(string companyId, List<LinkUpCollaborator> collaborators);
        void SynchronizeContactsToLinkup();
        string OnLineBankPostTransaction(string siren, string postData);
        string OnLineBankStatus(string siren);
        string OnLineBankAccounts(string siren);
        /// <summary>
        /// Both dates are nullable and default to null, so OnLineBankGetTransactions(siren) passes
        /// neither date.
        /// </summary>
        string OnLineBankGetTransactions(string siren, DateTime? startDate = null, DateTime? endDate = null);
        JObject GetServiceStatus();
        SageIdToken ActivateService();
        bool DisconnectService();
        SageIdToken CheckService();
        /// <summary>
        /// Returns a TimeSpan duration, not a DateTime value.
        /// </summary>
        TimeSpan GetServiceRefreshTokenExpirationDate();
        string GetBearer();
        void GetOrganizationInformations(string siren, string outputFile);
        void GetDsnEvents(string outputFile);
        void DownloadDsnEvents(string siren, string outputFile);
        void AcquitDsnEvent(string eventId);
        bool IsLinkUpCollaborator();
        bool HasRootAdministrator();
        string GetRootAdministratorFullName();
        string GetRootAdministratorEmail();
        bool RemoveLinkUp();
        string GetCurrentUserCode();
        /// <summary>
        /// periodId is a Guid, while document and group identifiers in this interface are strings.
        /// </summary>
        string GetDocumentContainerSas(string siren, string refPiece, Guid periodId);
        string PublishDocument(string operatingCompanySiren, string uploadGroupId, string documentFile);
        string GetDocumentTypes(string operatingCompanySiren);
        void Disconnect();
        string CategorizeDocument(string opeSiren, string documentId, string category, string type, string mission);
        void DownloadSchemaForFields(string outputFile, string fields);
    }
}
