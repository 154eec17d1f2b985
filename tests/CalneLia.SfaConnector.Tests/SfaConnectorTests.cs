/*
 * Checks two parts of the connector. The practice validator must accept a complete practice and
 * report one message per broken rule. The folder migrator must turn a company into a client in a
 * file-backed ERM store under a temporary folder, write the client's id back onto the contact, and
 * record the desktop product for that client in a file-backed client-management store. The
 * migration test seeds the ERM data with one address locale, mocks the contacts service for the
 * company and its industry code, and reads both stores back afterwards.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using CalneLia.BusinessCloud.ClientManagement;
using CalneLia.BusinessCloud.Common.IoC;
using CalneLia.BusinessCloud.Erm;
using CalneLia.BusinessCloud.Erm.Responses;
using CalneLia.Core.Log;
using CalneLia.Core.Model.Contact;
using CalneLia.Core.Services;
using CalneLia.MireVan.Services;
using CalneLia.MireVan.Services.Models;
using CalneLia.SfaConnector.FolderManagement;
using CalneLia.SfaConnector.Migration;
using CalneLia.SfaConnector.Migration.Folder;
using CalneLia.SfaConnector.Models;
using CalneLia.SfaConnector.Validators;
using Moq;
using Xunit;

namespace CalneLia.SfaConnector.Tests
{
    public class SfaConnectorTests
    {
        /// <summary>
        /// Every field the validator checks is filled, so each test can start from a valid practice
        /// and break only the fields under test.
        /// </summary>
        private static PracticeInfo ValidPractice() => new PracticeInfo
        {
            OctaveCode = "OCT123",
            Name = "Cabinet Martin",
            RegistrationNumber = "73282932000074",
            Address = new Address { HouseNumber = "12", TypeOfRoad = "rue des Lilas", City = "Lyon", PostCode = "69003" },
            Owner = new PracticeOwnerInfo { FirstName = "Anne", LastName = "Martin", Email = "anne.martin@example.org" },
            UserCreation = new UserCreationInfo { DefaultProfile = "Collaborateur" }
        };

        [Fact]
        public void Practice_registration_is_refused_for_a_bad_siret_or_a_missing_name()
        {
            var validator = new PracticeInfosValidator();
            Assert.True(validator.Validate(ValidPractice()).IsValid);

            var practice = ValidPractice();
            // Ten digits instead of fourteen break the length rule; with the empty name as well,
            // both error messages are expected from one validation.
            practice.RegistrationNumber = "7328293200";
            practice.Name = "";
            var errors = validator.Validate(practice).Errors.Select(e => e.ErrorMessage).ToList();

            Assert.Contains("Siret invalide : un siret doit être composé de 14 chiffres", errors);
            Assert.Contains("Nom requis", errors);
        }

        [Fact]
        public void Folder_migration_creates_the_cloud_client_and_links_it_to_the_folder()
        {
            var folder = Path.Combine(Path.GetTempPath(), "sfa-tests-" + Guid.NewGuid());
            var tenantId = Guid.NewGuid();
            var erm = new ErmClient(folder);
            var data = erm.Read(tenantId);
            // The ERM data already holds one address locale before any client is written.
            data.AddressLocales.Add(new AddressLocale { Id = Guid.NewGuid(), Name = "FR" });
            erm.Write(tenantId, data);
            var clientManagement = new ClientManagementClient(folder);

            var institutionId = Guid.NewGuid();
            var contact = new Mock<ICompanyRole>();
            // SetupProperty turns ErmId into a stored property, so the value the migrator assigns
            // can be read back at the end.
            contact.SetupProperty(c => c.ErmId);
            var contacts = new Mock<IContactsService>();
            contacts.Setup(c => c.GetCompanyByInstitutionId(institutionId)).Returns(contact.Object);
            // The industry code lookup returns one activity, matching the single industry code
            // expected on the client.
            contacts.Setup(c => c.GetActivitiesByIndustryCode("6920Z")).Returns(new System.Collections.Generic.List<IContactActivity> { Mock.Of<IContactActivity>() });

            // The SIRET is given with spaces and ends up on the client as the 14 digits without
            // them; the address number "3" and the street are joined into one address line.
            var company = new Company
            {
                Code = "DUPONT",
                DossierName = "Dupont SARL",
                Name = "Dupont",
                LegalPerson = "Personne morale",
                LegalForm = "S.A.R.L.",
                Siret = "732 829 320 00074",
                Ape = "6920Z",
                AddressNumber = "3",
                Adress1 = "avenue Foch",
                ZipCode = "75016",
                City = "Paris",
                IdEtablissement = institutionId,
                Contact = contact.Object
            };
            // The tracker is passed to the migrator and queried afterwards for the number of
            // processed folders.
            var tracker = new MigrationProgressContainer<MigrationData>();
            var migrator = new SfaFolderMigrator(Mock.Of<ILogger<VelnoVel>>(), new SfaContactUpdater(contacts.Object), Mock.Of<ICompaniesService>(),
                erm, clientManagement, tracker, contacts.Object, Mock.Of<ISfaFolderUpdater>(), new SfaFoldersSyncContext());
            var sfaInfo = new SfaInfo
            {
                ClientManagementProductInstance = new ProductInstanceInfo { TenantId = tenantId },
                DesktopProductInstance = new ProductInstanceInfo { ProductCode = "generation_experts" }
            };

            // Result blocks until the asynchronous migration ends; true means the single company
            // was migrated.
            Assert.True(migrator.MigrateFoldersAsync(sfaInfo, new[] { company }, CancellationToken.None).Result);

            var client = erm.Read(tenantId).Clients.Single();
            Assert.Equal("DUPONT", client.ClientCode);
            Assert.Equal("3 avenue Foch", client.MainAddress.AddressLine1);
            Assert.Equal("73282932000074", client.AdditionalRegistrationNumbers.Single().RegistrationNumber);
            Assert.Equal("6920Z", client.IndustryCodes.Single().IndustryCode);
            // The migrator writes the new client's id into the contact's ErmId, which links the
            // folder's contact to the cloud client.
            Assert.Equal(client.Id, contact.Object.ErmId);
            // The client-management store holds text per client id, and that text must contain the
            // desktop product code taken from SfaInfo.
            Assert.Contains("generation_experts", clientManagement.Read(tenantId)[client.Id]);
            Assert.Equal(1, tracker.GetProgress(MigrationData.Folders).Processed);
        }
    }
}
