/*
 * Copies data from a cloud ERM client or organisation business onto the practice contact found by
 * institution id, saves it through the contacts service, and returns the contact re-read after
 * saving. ERM updates cover the names, a parsed street address, a checked SIRET, other addresses
 * and phones as JSON, and the ERM id. The organisation update covers the name, SIRET and address.
 * A missing contact throws, returns false or returns null, depending on the method.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CalneLia.BusinessCloud.Erm.Responses;
using CalneLia.BusinessCloud.Organisation.Response;
using CalneLia.Core.Model.Contact;
using CalneLia.Core.Services;
using CalneLia.SfaConnector.Exceptions;
using CalneLia.SfaConnector.Models;
using Newtonsoft.Json;

namespace CalneLia.SfaConnector.FolderManagement
{
    /// <summary>
    /// Writes what the cloud holds about a client or a business into the matching contact of the practice.
    /// </summary>
    internal class SfaContactUpdater : ISfaContactUpdater
    {
        /// <summary>
        /// Type id that marks which additional registration number is the SIRET.
        /// </summary>
        private const string SiretTypeId = "02fdb001-877f-f964-c069-506b8de8bf2e";

        private readonly IContactsService contactsService;

        public SfaContactUpdater(IContactsService contactsService)
        {
            this.contactsService = contactsService;
        }

        public Task<ICompanyRole> UpdateContactFromErmClientAsync(GetClientByIdResponse client, string idEtablissement, bool isContactCreation, CancellationToken cancellationToken)
        {
            // Unlike the other update methods, a missing contact here is an error and throws.
            var company = contactsService.GetCompanyByInstitutionId(idEtablissement)
                          ?? throw new SfaContactNotFoundException($"No contact for institution {idEtablissement}");
            var person = company.CompanyPerson;

            person.DossierName = client.Name;
            // The display name prefers the business trading name and falls back to the client name
            // when there is no business or no trading name.
            person.Name = client.Business?.TradingName ?? client.Name;

            var mainAddress = client.MainAddress;
            if (mainAddress != null)
            {
                // The first address line is split into houseNumber, bister and street; a non-null
                // bister is written in front of the street, separated by a space.
                var (houseNumber, bister, street) = GeErmAddressConverter.TryExtractAddressValues(mainAddress.AddressLine1);
                person.AddressNumber = houseNumber?.ToString();
                person.Address1 = bister == null ? street : $"{bister} {street}";
                person.Address2 = mainAddress.AddressLine2;
                person.ZipCode = mainAddress.PostCode;
                person.City = mainAddress.City;
            }

            var siret = client.AdditionalRegistrationNumbers?.FirstOrDefault(r => r.RegistrationNumberType?.Id == SiretTypeId)?.RegistrationNumber;
            // Only a SIRET the converter accepts overwrites the stored one; otherwise the previous
            // value stays.
            if (GeErmSiretConverter.TryGetValidSiret(siret, out var validSiret))
            {
                person.Siret = validSiret;
            }

            // With no other addresses or phones the JSON is "null", which replaces earlier values.
            person.OtherAddressesJson = JsonConvert.SerializeObject(client.OtherAddresses?.SelectMany(OtherAddress.From).ToList());
            person.OtherPhonesJson = JsonConvert.SerializeObject(client.OtherPhoneNumberses?.Select(OtherTelephone.From).ToList());

            company.ErmId = client.Id;
            contactsService.UpdateCompany(company);

            // The contact is read again so the caller gets the saved state.
            return Task.FromResult(contactsService.GetCompanyByInstitutionId(idEtablissement));
        }

        public Task<bool> UpdateErmClientIdAsync(Guid idEtablissement, Guid ermId)
        {
            var company = contactsService.GetCompanyByInstitutionId(idEtablissement);
            if (company == null)
            {
                // A missing contact yields false, and nothing is saved.
                return Task.FromResult(false);
            }

            company.ErmId = ermId;
            contactsService.UpdateCompanyRole(company);
            return Task.FromResult(true);
        }

        public Task<ICompanyRole> UpdateEntityFromOrganisationClientAsync(string idEtablissement, GetBusinessByIdResponse business, GetMainBusinessAddressResponse businessAddress, CancellationToken cancellationToken)
        {
            var entity = contactsService.GetCompanyByInstitutionId(idEtablissement);
            if (entity == null)
            {
                return Task.FromResult<ICompanyRole>(null);
            }

            // Each part is optional: a null business or address leaves those fields unchanged, but
            // the contact is still saved and re-read.
            if (business != null)
            {
                entity.CompanyPerson.Name = business.Name;
                if (GeErmSiretConverter.TryGetValidSiret(business.RegistrationNumber, out var siret))
                {
                    entity.CompanyPerson.Siret = siret;
                }
            }

            if (businessAddress != null)
            {
                entity.CompanyPerson.Address1 = businessAddress.Line1;
                entity.CompanyPerson.Address2 = businessAddress.Line2;
                entity.CompanyPerson.ZipCode = businessAddress.PostCode;
                entity.CompanyPerson.City = businessAddress.City;
            }

            contactsService.UpdateCompany(entity);
            return Task.FromResult(contactsService.GetCompanyByInstitutionId(idEtablissement));
        }

        public Task<IEntityRole> UpdateDefaultEntityOnActivation(string idEntityRole, Guid orgBusinessId, CancellationToken cancellationToken)
        {
            return Task.FromResult(contactsService.UpdateDefaultEntityWithBusinessId(idEntityRole, orgBusinessId));
        }
    }
}
