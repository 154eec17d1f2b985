// Stands in for the ERM service client's responses (CalneLia.BusinessCloud.Erm.Responses).
using System;
using System.Collections.Generic;
using System.Linq;
using CalneLia.BusinessCloud.Erm.Models;

namespace CalneLia.BusinessCloud.Erm.Responses
{
    /// <summary>An address locale of the service; its name is the country code it serves.</summary>
    public class AddressLocale
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
    }

    public class CreateClientResponse
    {
        public Guid Id { get; set; }
    }

    /// <summary>A client with its related collections; UpdatedAt and CreatedAt are Unix epoch milliseconds.</summary>
    public class GetClientByIdResponse
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public string ClientCode { get; set; }
        public string RegistrationNumber { get; set; }
        public SubTypeModel SubType { get; set; }
        public string CountryCode { get; set; }
        public string CountryOfRegistration { get; set; }
        public string LocaleCode { get; set; }
        public string Website { get; set; }
        public PersonModel Person { get; set; }
        public BusinessModel Business { get; set; }
        public ExternalModel External { get; set; }
        public Guid? OrgServiceBusinessId { get; set; }
        public long CreatedAt { get; set; }
        public long? UpdatedAt { get; set; }
        public List<AddressModel> Addresses { get; set; } = new List<AddressModel>();
        public List<PhoneNumberModel> PhoneNumbers { get; set; } = new List<PhoneNumberModel>();
        public List<EmailAddressModel> EmailAddresses { get; set; } = new List<EmailAddressModel>();
        public List<AdditionalRegistrationNumberModel> AdditionalRegistrationNumbers { get; set; } = new List<AdditionalRegistrationNumberModel>();
        public List<IndustryCodeModel> IndustryCodes { get; set; } = new List<IndustryCodeModel>();

        private const string MainAddressType = "bdb20625-53dd-82d6-aed1-8c89c8f25877";

        /// <summary>The address whose types hold the main address type.</summary>
        public AddressModel MainAddress => Addresses?.FirstOrDefault(a => a.AddressTypes?.Any(t => t.Id == MainAddressType) == true);

        /// <summary>The addresses other than the main one.</summary>
        public IEnumerable<AddressModel> OtherAddresses => Addresses?.Where(a => a != MainAddress);

        public EmailAddressModel MainEmailAddress => EmailAddresses?.FirstOrDefault(e => e.IsMainEmail);

        public PhoneNumberModel MainPhoneNumber => PhoneNumbers?.FirstOrDefault(p => p.IsMainNumber);

        /// <summary>The phone numbers other than the main one.</summary>
        public IEnumerable<PhoneNumberModel> OtherPhoneNumberses => PhoneNumbers?.Where(p => !p.IsMainNumber);

        /// <summary>The client's own fields, as sent on an update.</summary>
        public ClientModel ToClientModel()
        {
            return new ClientModel
            {
                Id = Id,
                Name = Name,
                ClientCode = ClientCode,
                CountryCode = CountryCode,
                CountryOfRegistration = CountryOfRegistration,
                LocaleCode = LocaleCode,
                Website = Website,
                Person = Person,
                Business = Business,
                OrgServiceBusinessId = OrgServiceBusinessId
            };
        }
    }

    public class GetCustomerByIdResponse
    {
        public Guid Id { get; set; }
        public string CustomerCode { get; set; }
        public string Name { get; set; }
        public PersonModel Person { get; set; }
        public string PrimaryEmailAddress { get; set; }
        public List<AddressModel> Addresses { get; set; } = new List<AddressModel>();
    }

    public class GetSupplierByIdResponse
    {
        public Guid Id { get; set; }
        public string SupplierCode { get; set; }
        public string Name { get; set; }
        public PersonModel Person { get; set; }
        public string PrimaryEmailAddress { get; set; }
        public List<AddressModel> Addresses { get; set; } = new List<AddressModel>();
    }

    public class GetEmployeeByIdResponse
    {
        public Guid Id { get; set; }
        public string EmployeeCode { get; set; }
        public string Name { get; set; }
        public PersonModel Person { get; set; }
        public List<EmailAddressModel> EmailAddresses { get; set; } = new List<EmailAddressModel>();
        public List<AddressModel> Addresses { get; set; } = new List<AddressModel>();
    }
}

namespace CalneLia.BusinessCloud.Erm.Responses.Extensions
{
    using CalneLia.BusinessCloud.Erm.Responses;

    public static class AddressLocaleExtensions
    {
        /// <summary>The locale of a country code, else the French one, else none.</summary>
        public static AddressLocale GetByCountryCodeOrDefault(this IDictionary<string, AddressLocale> locales, string countryCode)
        {
            if (countryCode != null && locales.TryGetValue(countryCode, out var locale))
            {
                return locale;
            }

            return locales.TryGetValue("FR", out var fr) ? fr : null;
        }
    }
}
