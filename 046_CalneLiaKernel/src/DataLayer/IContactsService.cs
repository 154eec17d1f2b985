/*
 * Extends the core contacts service with operations on contacts held as Newtonsoft JObject values.
 * It covers lookups by code, id, email or SolviVan, and readers for fields such as name, SIREN and
 * e-mail. It also covers updates, bulk deletions and clean-ups, and a LinkUp synchronisation.
 * Several readers are overloaded, with one form taking an identifier string and another taking a
 * contact JObject.
 */
using Newtonsoft.Json.Linq;
using CalneLia.Core.Model.Contact;
using CalneLia.Core.Services;
using CalneLia.Kernel.Model.Contact;
using System;
using System.Collections.Generic;

namespace CalneLia.Kernel.DataLayer
{
    /// <summary>
    /// Shares its simple name with the base interface in CalneLia.Core.Services, so code that
    /// imports both namespaces must qualify which one it means.
    /// </summary>
    public interface IContactsService : CalneLia.Core.Services.IContactsService
    {
        JObject GetCollaborator(string code);
        JObject GetCompany(string id);
        string GetSiren(string id);
        string GetSiren(JObject contact);
        bool IsCloudConnectorActivated(JObject contact);
        string GetEntityId(JObject contact);
        string CreateNewContactId();
        JObject GetPerson(JObject contact);
        void FlattenPerson(JObject contact);
        JToken GetProperty(JObject contact, string property);
        bool IsLinkUpCollaborator(string code);
        bool IsAdministrator(string code);
        bool IsAdministrator(JObject obj);
        bool IsLinkUpCollaborator(JObject role);
        JObject GetContact(string id);
        JObject GetLinkupOrganization();

        JObject GetRootAdministrator();

        /// <summary>
        /// The date parameter is optional and is null when the caller omits it.
        /// </summary>
        void AddOrUpdateContact(JObject contact, DateTime? date = null);
        bool DeleteRole(JObject role);
        bool DeletePerson(JObject person);
        JArray GetLinkUpCollaborators();
        string GetFullName(JObject contact);
        string GetCollaboratorCode(JObject contact);
        string GetPersonCollaboratorCode(JObject pers);
        string GetLastName(JObject contact);
        string GetFirstName(JObject contact);
        string GetPersonIdByCollaboCode(string collaboCode);
        void SynchronizeToLinkup();
        /// <summary>
        /// Returns both created objects together as a pair of JObjects.
        /// </summary>
        Tuple<JObject, JObject> CreateCompanyAdministratorContact(string organizationSiren, string lastname, string firstname, string email, string companyId);
        string GetOrgId(JObject contact);
        void RefreshCache();

        JObject GetPersonBySolviVan(string solvivan);
        JObject GetPersonByEmail(string email);
        string GetEmail(JObject pers);
        string GetSolviVan(JObject pers);
        void UpdateEmail(JObject pers, string email);
        void UpdateSolviVan(JObject pers, string solvivan);

        void UpdateLastSolviVanAccess(string name);
        void DeleteOrganizations();
        void DeleteCollaborators();
        void DeleteOperatingCompanies();
        void DeleteOperatingCompaniesCollaborators();
        void DeleteOperatingCompaniesAdministrators();
        string GetCompanies(string groupCode);
        JArray GetDossiersSharedAccountings();
        void EmptyDatabase();
        void CleanPersons();
        void CleanPersonsHistory();
        void RemoveRolesDuplicates();
        /// <summary>
        /// Takes the kernel's Model.Contact.CollaboratorRole list; the partial qualification
        /// selects that type by namespace.
        /// </summary>
        void RemoveRolesInconsistency(List<Model.Contact.CollaboratorRole> collaboratorRoles);

        void CheckCertifiedContacts();

        JArray CompactContactsHistory();

        void MigrateReceiptsCentersToSIE();

        /// <summary>
        /// Unlike the JSON-returning lookups, this returns typed ICollaboratorRole entries.
        /// </summary>
        List<ICollaboratorRole> GetActiveCollaborators();
    }
}
