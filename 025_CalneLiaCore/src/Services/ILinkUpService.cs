/*
 * Client surface for a remote service, grouped into regions. The regions cover authentication and
 * bearer handling, administration URLs and company lookups by siren, resource downloads, company
 * activation, document and accounting file transfer, payroll publishing, and upload groups. Most
 * file-based calls write to an output file path or read from an input path instead of returning
 * content. The logger is supplied through a method rather than a property. Many calls take an
 * operating company siren as their first argument.
 */
using Newtonsoft.Json.Linq;
using CalneLia.Core.CloudConnector.LinkUp;
using CalneLia.Core.CloudId;
using CalneLia.Core.Log;
using CalneLia.Core.Model.CloudConnector.LinkUp;
using System;

namespace CalneLia.Core.Services
{
    public interface ILinkUpService
    {
        void SetLogger(ILogger logger);

        #region Authentication

        ILinkUpApiAuthenticationManager AuthenticationManager { get; }

        IAuthorizationResult Authentication();
        IAuthorizationResult CheckAuthentication();
        /// <summary>
        /// The caller supplies a predicate over two strings, which is used to settle e-mail
        /// conflicts during forced authentication.
        /// </summary>
        IAuthorizationResult ForceAuthenticationWithEmailValidation(Func<string, string, bool> emailConflictValidator);
        /// <summary>
        /// Returns the bearer as a plain string.
        /// </summary>
        string GetBearer();
        LinkUpUser GetCurrentUser();
        void DisconnectToken();

        #endregion

        #region Administration API

        string ServiceUrl { get; }
        string GetPricingConditionsUrl();
        /// <summary>
        /// Company data can be looked up by siren in three forms: an int id, a uuid string and a
        /// container SAS string.
        /// </summary>
        string GetCompanyDashboardUrl(int companyId);
        int GetCompanyId(string siren);
        string GetCompanyUuid(string siren);
        string GetCompanyContainerSAS(string siren);
        /// <summary>
        /// Getting the SAS for shared accounting documents also requires a piece reference and a
        /// period Guid.
        /// </summary>
        string GetShareAccountingDocumentContainerSAS(string siren, string refPiece, Guid periodId);
        #endregion

        #region Ressources
        /// <summary>
        /// These three methods write their result to the given output file instead of returning it.
        /// </summary>
        void GetOrganizationInformations(string siren, string outputFile);
        void GetDsnEvents(string outputFile);
        void DownloadDsnEvents(string siren, string outputFile);
        /// <summary>
        /// Takes an event id and returns a bool.
        /// </summary>
        bool AcquitDsnEvent(string eventId);
        JArray GetCountries();
        #endregion

        #region Company Administration

        /// <summary>
        /// Returns a Guid, whereas the method of the same name in ILocalLinkUpService returns only
        /// a bool.
        /// </summary>
        Guid ActivateCompany(string organizationSiren, JObject company);
        bool ActivateComptaCollaborative(string siren, JObject company, bool isActiv);
        bool CreateCompanyAdministrator(string orgSiren, JObject objMongo, bool isPme);

        #endregion

        #region Client file services (ged)

        /// <summary>
        /// Both methods write to the output file and also report the file extension through an out
        /// parameter.
        /// </summary>
        void DownloadDocument(string currentCollaboratorEmail, string operatingCompanySiren, string documentId, string outputFile, out string fileExtension);
        void DownloadDocumentThumbnail(string currentCollaboratorEmail, string operatingCompanySiren, string documentId, string outputFile, out string fileExtension);

        #endregion

        #region Account publishing services

        void ExportAccounting(string operatingCompanySiren, string accountingArchiveFile);

        #endregion

        #region HR accounting review services

        void DownloadAccountingLines(string operatingCompanySiren, string outputFile);
        void ValidateAccountingLines(string operatingCompanySiren, string inputFile);
        /// <summary>
        /// Adds a period string to choose which pay variables are downloaded.
        /// </summary>
        void DownloadPayVariables(string operatingCompanySiren, string period, string outputFile);

        #endregion

        #region HR publishing services

        void PublishPayVariables(string operatingCompanySiren, string archiveFile);
        /// <summary>
        /// Publishing a single payslip needs an employee id, a period and an upload group id; the
        /// batch form below needs only the period.
        /// </summary>
        void PublishPaySlip(string operatingCompanySiren, string enployeeId, string period, string uploadGroupId, string paySlipFile);
        void PublishPaySlips(string operatingCompanySiren, string period, string paySlipFile);
        void ExportEmployees(string operatingCompanySiren, string inputFile);
        void DeleteEmployees(string operatingCompanySiren, string inputFile);
        void DownloadEmployees(string operatingCompanySiren, string outputFile);

        #endregion

        #region Upload Group services

        /// <summary>
        /// Returns a string. CloseUploadGroup and PublishDocument each take an uploadGroupId string
        /// together with the siren.
        /// </summary>
        string CreateUploadGroup(string operatingCompanySiren);
        bool ActivateLinkUp(string organizationSiren);
        bool DesactivateLinkUp(string organizationSiren);
        void CloseUploadGroup(string operatingCompanySiren, string uploadGroupId);

        #endregion

        /// <summary>
        /// Banking calls choose their operation through a LinkUpServiceBanking value. The GET form
        /// takes optional start and end dates, both defaulting to null.
        /// </summary>
        string PostOnLineBank(String siren, LinkUpServiceBanking atype, string postData);
        string GetOnLineBank(String siren, LinkUpServiceBanking aType, DateTime? startDate = null, DateTime? endDate = null);
        /// <summary>
        /// Returns the timestamp as a double.
        /// </summary>
        double GetSynchronizationTimestamp(string id);
        void UpdateCountriesFile(string file);
        void UpdateLegalFormsFile(string outputFile);
        /// <summary>
        /// Sends raw bytes together with an etag and returns a string.
        /// </summary>
        string SynchronizeContacts(string id, byte[] data, string etag);
        string GetDirectoriesAndFiles(string siren, string email, string path);
        ILinkUpGedItem GetGedItem(string siren, string email, string path);

        string PublishDocument(string operatingCompanySiren, string uploadGroupId, string documentFile);
        string GetDocumentTypes(string operatingCompanySiren);
        /// <summary>
        /// Takes the operating company siren under a shorter parameter name, plus category, type
        /// and mission strings.
        /// </summary>
        string CategorizeDocument(string opeSiren, string documentId, string category, string type, string mission);

        string GetCloudIdAccountManagementUrl();
    }
}
