// Stands in for the ERM service client's requests (CalneLia.BusinessCloud.Erm.Requests).
using System.Collections.Generic;
using CalneLia.BusinessCloud.Erm.Models;

namespace CalneLia.BusinessCloud.Erm.Requests
{
    public class CreateClientRequest
    {
        public string Name { get; set; }
        public LinkedModel SubType { get; set; }
        public string ClientCode { get; set; }
        public string CountryCode { get; set; }
        public string CountryOfRegistration { get; set; }
        public string LocaleCode { get; set; }
        public string Website { get; set; }
        public PersonModel Person { get; set; }
        public BusinessModel Business { get; set; }
        public ExternalModel External { get; set; }
        public List<AddressModel> Addresses { get; set; } = new List<AddressModel>();
        public List<PhoneNumberModel> PhoneNumbers { get; set; } = new List<PhoneNumberModel>();
        public List<EmailAddressModel> EmailAddresses { get; set; } = new List<EmailAddressModel>();
        public List<AdditionalRegistrationNumberModel> AdditionalRegistrationNumbers { get; set; } = new List<AdditionalRegistrationNumberModel>();
        public List<IndustryCodeModel> IndustryCodes { get; set; } = new List<IndustryCodeModel>();
    }
}
