/*
 * Declares the contact store's service: lookup and update of entities, collaborators and
 * companies, either as typed roles or as raw Json.NET JObject and JArray documents. It also covers
 * duplicate maintenance, reference lists of activities, towns and ISO countries, and log writing.
 * Several lookups take the same key either as a string or as a Guid. Most maintenance and delete
 * operations report their outcome as a bool. ErrorMessage is exposed beside those bool results.
 */
using Newtonsoft.Json.Linq;
using CalneLia.Core.Model.Contact;
using System;
using System.Collections.Generic;


namespace CalneLia.Core.Services
{
    public interface IContactsService
    {
        /// <summary>
        /// Callers can both read and assign this property.
        /// </summary>
        string ErrorMessage
        {
            get;
            set;
        }

        List<IEntityRole> GetEntities(List<string> contactIds);
        void DeleteRolesCompany(string contactId, string codeCompany, string companyName);
        /// <summary>
        /// The contacts JSON is named by a path string rather than passed as content. The method
        /// returns a bool result.
        /// </summary>
        bool RestoreContactsRoleCompany(string companyCode, string companyName, string pathLogicalFileNameContactsJson);
        JArray GetCompanyRolesByInstitutionIdAndType(Guid institutionId, string roleType);
        /// <summary>
        /// These two overloads perform the same role lookup, keyed either by a contact id string or
        /// by an institution Guid. Both return a raw JSON array.
        /// </summary>
        JArray GetCompanyRoles(string contactId, string codeCompany, string companyName);
        JArray GetCompanyRoles(Guid institutionId, string codeCompany, string companyName);
        IEntityRole GetEntityById(string entityId);
        /// <summary>
        /// Each of these returns a single entity role, not a list.
        /// </summary>
        IEntityRole GetActivatedConnectorCloudEntity();
        IEntityRole GetActivatedLinkupEntity();
        void UpdateEntity(IEntityRole entity);

        /// <summary>
        /// Both methods have the same parameterless signature, so only the name separates their
        /// scope.
        /// </summary>
        List<ICollaboratorRole> GetCollaborators();
        List<ICollaboratorRole> GetAllEntitiesCollaborators();
        /// <summary>
        /// These are six single-result lookups, each keyed by a different identifier.
        /// </summary>
        ICollaboratorRole GetCollaboratorById(string collaboratorId);
        ICollaboratorRole GetCollaboratorByInternalId(string collaboratorInternalId);
        ICollaboratorRole GetCollaboratorByCode(string collaboratorCode);
        ICollaboratorRole GetCollaboratorByAuth0(string auth0);
        ICollaboratorRole GetCollaboratorByEmail(string email);
        ICollaboratorRole GetMainAdministratorCollaborator();

        /// <summary>
        /// There are four update paths: whole collaborator, role only, person only, and e-mail. The
        /// e-mail update takes the role and the new address separately.
        /// </summary>
        void UpdateCollaborator(ICollaboratorRole collaborator);
        void UpdateCollaboratorRole(ICollaboratorRole collaborator);
        void UpdateCollaboratorPerson(ICollaboratorPerson person);
        void UpdateCollaboratorEmail(ICollaboratorRole collaboratorRole, string email);

        void UpdateContact(ICompanyRole company);
        ILinkUpCollaboratorRole GetLinkUpCollaboratorRole(string institutionId, string collaboratorPersonId);

        List<ICompanyRecipients> GetEmailsContactCompanyByInstitutionId(string institutionId);
        JObject GetContact(string id);
        /// <summary>
        /// The JToken overload accepts any JSON value, including nested objects and arrays, where
        /// the other accepts only a string.
        /// </summary>
        void SetProperty(JObject contact, string property, string value);
        void SetProperty(JObject contact, string property, JToken value);
        /// <summary>
        /// Returns a JToken, so callers must convert it to the JSON type they expect.
        /// </summary>
        JToken GetProperty(JObject entity, string property);

        List<ICompanyRole> GetCompanies();
        List<ICompanyRole> GetCompaniesAndEntities();
        ICompanyRole GetCompanyById(string companyId);
        /// <summary>
        /// The institution id is accepted either as a string or as a Guid.
        /// </summary>
        ICompanyRole GetCompanyByInstitutionId(string institutionId);
        ICompanyRole GetCompanyByInstitutionId(Guid institutionId);
        ICompanyRole GetCompanyByErmClientId(Guid ermClientId);
        /// <summary>
        /// Although named for entities, this returns a company role, looked up by a business Guid.
        /// </summary>
        ICompanyRole GetEntityByBusinessId(Guid businessId);
        void UpdateCompany(ICompanyRole companyRole);
        void UpdateCompanyRole(ICompanyRole companyRole);
        /// <summary>
        /// Takes an entity role id and a business Guid, and returns an entity role.
        /// </summary>
        IEntityRole UpdateDefaultEntityWithBusinessId(string idEntityRole, Guid businessId);

        /// <summary>
        /// Returns a three-part tuple: an overall bool, the maintenance report, and a list of bool
        /// and duplicate-type pairs. The input maps string keys to string lists.
        /// </summary>
        Tuple<bool, IContactsMaintenanceReport, List<Tuple<bool, Model.Common.ContactsDuplicatedType.DuplicatedType>>> HaveDuplicatedContacts(Dictionary<string, List<string>> dicoEntitesCollaborators);
        /// <summary>
        /// Each of these maintenance steps takes the shared report and returns a bool, so several
        /// steps can run against one report.
        /// </summary>
        bool HaveDuplicatedPersonsCollaborator(IContactsMaintenanceReport report);
        bool ExportCollaborators(IContactsMaintenanceReport report);
        bool DeleteDuplicatedCollaborators(IContactsMaintenanceReport report);
        bool DeleteRolesCollaboratorFatherless(IContactsMaintenanceReport report);
        bool CheckCollaboratorsConsistency(IContactsMaintenanceReport report);
        bool HaveDuplicatedRolesEntity(IContactsMaintenanceReport report);
        bool HaveDuplicatedSirenEntity(IContactsMaintenanceReport report);
        /// <summary>
        /// Unlike the other checks, this method returns nothing; any outcome can only go through
        /// the report parameter.
        /// </summary>
        void CheckCollaborators(Dictionary<string, List<string>> collaboratorsCodes, IContactsMaintenanceReport report);

        /// <summary>
        /// Takes a request as a string and returns the response as a string.
        /// </summary>
        string ExecuteRequest(string request);

        List<IContactActivity> GetActivitiesCollection();
        List<IContactActivity> GetActivitiesByIndustryCode(string industryCode);
        List<IContactVille> GetVillesCollection();
        List<IContactPaysIso> GetPaysIsoCollection();
        List<IContactVille> GetVillesByCodePostal(string codePostal);


        /// <summary>
        /// Filters persons by role and postal code plus a social flag, and returns raw JSON
        /// objects.
        /// </summary>
        List<JObject> GetPersonList(string role, string codePostal, bool isSocial);
        void UpdateDossier(JObject pers, string variable, string value);
        JObject GetCompany(string id);
        JObject GetCompany(Guid id);
        JObject GetPerson(JObject contact);
        /// <summary>
        /// The date is optional and defaults to null.
        /// </summary>
        void AddOrUpdateContact(JObject contact, DateTime? date = null);
        string GetEntityId(JObject contact);
        bool DeleteRole(JObject role);
        bool DeletePerson(JObject person);

        string GetFileNameAdminCabinetReferenceLog();
        string GetDirectoryNameLocalContacts();
        /// <summary>
        /// Each log method takes five free-form string arguments. The longer overloads add a
        /// leading current-user code.
        /// </summary>
        bool WriteLog(string subDirectoryName, string fileNameLog, string arg1, string arg2, string arg3, string arg4, string arg5);
        bool WriteLog(string codeUserCurrent, string subDirectoryName, string fileNameLog, string arg1, string arg2, string arg3, string arg4, string arg5);
        bool WriteLogAdminCabinetReferenceLog(string arg1, string arg2, string arg3, string arg4, string arg5);
        bool WriteLogAdminCabinetReferenceLog(string codeUserCurrent, string arg1, string arg2, string arg3, string arg4, string arg5);

        /// <summary>
        /// The size parameter defaults to 10 when omitted.
        /// </summary>
        List<ICompanyRole> GetCompanies(List<string> contactIds, int size = 10);
        List<ICollaboratorRole> GetActiveCollaborators();
    }
}
