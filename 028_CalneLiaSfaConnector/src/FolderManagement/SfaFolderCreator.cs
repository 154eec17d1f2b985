/*
 * Creates a new client folder as two linked records: a site dossier holding the user's entries and
 * fiscal values, and a company contact made of a person and a dossier role. A fresh institution id
 * ties them together, stored as the dossier's idContact and as the role's institution id. That id
 * is then passed to the contact updater, which fills the contact from the cloud client and returns
 * it.
 */
using System.Threading;
using System.Threading.Tasks;
using CalneLia.BusinessCloud.Erm.Responses;
using CalneLia.Core.Model.Contact;
using CalneLia.Core.Services;
using CalneLia.Kernel.Model.Contact;
using CalneLia.Kernel.Model.Dossier;
using CalneLia.Kernel.Model.Site;
using CalneLia.SfaConnector.Models;
using Newtonsoft.Json.Linq;

namespace CalneLia.SfaConnector.FolderManagement
{
    /// <summary>
    /// Creates the folder of a cloud client in the practice: the dossier of the site, with the name,
    /// group, SIRET and fiscal settings the user gave, and its company contact, then filled from the
    /// cloud client.
    /// </summary>
    internal class SfaFolderCreator : ISfaFolderCreator
    {
        private readonly IContactsService contactsService;
        private readonly ISfaContactUpdater contactUpdater;

        public SfaFolderCreator(IContactsService contactsService, ISfaContactUpdater contactUpdater)
        {
            this.contactsService = contactsService;
            this.contactUpdater = contactUpdater;
        }

        public Task<ICompanyRole> CreateFolderFromSfaAsync(GetClientByIdResponse client, ClientInfos clientInformation, FiscalInfos fiscalInformation, CancellationToken cancellationToken)
        {
            var institutionId = MongoEntity.CreateId();

            var dossier = new Dossier { Code = clientInformation.Code };
            dossier.InitValeurs();
            dossier.Valeurs["nom"] = clientInformation.Name;
            dossier.Valeurs["groupe"] = clientInformation.FolderGroup?.Name;
            dossier.Valeurs["siret"] = clientInformation.RegistrationNumber;
            dossier.Valeurs["categorie"] = clientInformation.Category;
            dossier.Valeurs["idContact"] = institutionId;
            // The fiscal settings are kept as values named after them.
            foreach (var property in typeof(FiscalInfos).GetProperties())
            {
                // Every public property of FiscalInfos is copied, so a property added there
                // becomes a dossier value of that name.
                dossier.Valeurs[property.Name] = property.GetValue(fiscalInformation);
            }
            SiteCoala.siteCoalaClass._LeSite().Dossiers.Add(dossier);

            // The person and the role each get their own new id, distinct from the institution id.
            var person = new JObject
            {
                { MongoEntity.IdKeyName, MongoEntity.CreateId() },
                { ContactRole.ClassKeyName, ContactPerson.ClassValue },
                { "raisonSociale", clientInformation.Name },
                { "nomDossier", clientInformation.Name },
                { "siret", clientInformation.RegistrationNumber }
            };
            // With group "Clients" and code "C001" the external id is "#Clients\C001"; with no
            // group it becomes "#\C001".
            var role = new JObject
            {
                { MongoEntity.IdKeyName, MongoEntity.CreateId() },
                { ContactRole.ClassKeyName, ContactRole.ClassValue },
                { ContactRole.TypeKeyName, ContactFactory.typeRoleNameDossier },
                { ContactRole.InstitutionIdKeyName, institutionId },
                // The external id is the folder's path, "#group\code".
                { ContactFactory.externalIdKeyName, "#" + clientInformation.FolderGroup?.Name + "\\" + clientInformation.Code }
            };
            // The contact must exist before the updater runs, because the updater looks the
            // company up by institution id and throws when none is found.
            contactsService.UpdateCompany(new CompanyRole(role, person));

            return contactUpdater.UpdateContactFromErmClientAsync(client, institutionId, true, cancellationToken);
        }
    }
}
