// Stands in for the ERM service client's models (CalneLia.BusinessCloud.Erm.Models).
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CalneLia.BusinessCloud.Erm.Models
{
    /// <summary>A reference to another record by id (types, locales, sub types).</summary>
    public class LinkedModel
    {
        public string Id { get; set; }
        public string Name { get; set; }
    }

    /// <summary>Base of the models that carry an id and a hash of their content.</summary>
    public abstract class HashableModel
    {
        public Guid Id { get; set; }

        /// <summary>SHA-256 of the model's JSON without its id, so a model built locally and the same
        /// one read back from the service give the same hash.</summary>
        public string ComputeHash()
        {
            var json = JObject.FromObject(this);
            json.Remove(nameof(Id));
            using (var sha = SHA256.Create())
            {
                var bytes = sha.ComputeHash(Encoding.UTF8.GetBytes(json.ToString(Formatting.None)));
                return BitConverter.ToString(bytes).Replace("-", string.Empty);
            }
        }
    }

    public class AddressModel : HashableModel
    {
        public ICollection<LinkedModel> AddressTypes { get; set; } = new List<LinkedModel>();
        public string Name { get; set; }
        public string AddressLine1 { get; set; }
        public string AddressLine2 { get; set; }
        public string PostCode { get; set; }
        public string City { get; set; }
        public string Province { get; set; }
        public string CountryCode { get; set; }
        public LinkedModel Locale { get; set; }
    }

    public class EmailAddressModel : HashableModel
    {
        public LinkedModel EmailType { get; set; }
        public string EmailAddress { get; set; }
        public bool IsMainEmail { get; set; }
    }

    public class PhoneNumberModel : HashableModel
    {
        public LinkedModel PhoneNumberType { get; set; }
        public string Number { get; set; }
        public bool IsMainNumber { get; set; }
    }

    public enum RegistrationNumberVerification
    {
        NotVerified,
        Verified
    }

    public class RegistrationNumberType
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public bool IsMainRegistrationNumberType { get; set; }
        public string ValidationRegEx { get; set; }
        public bool IsReferenceNumber { get; set; }
        public string UiHints { get; set; }
    }

    public class RegistrationNumberModel : HashableModel
    {
        public RegistrationNumberType RegistrationNumberType { get; set; }
        public RegistrationNumberVerification Verified { get; set; }
        public string RegistrationNumber { get; set; }
    }

    public class AdditionalRegistrationNumberModel : HashableModel
    {
        public LinkedModel RegistrationNumberType { get; set; }
        public string RegistrationNumber { get; set; }
    }

    public class IndustryCodeModel
    {
        public string IndustryCode { get; set; }
    }

    public class ExternalModel
    {
        public string Id { get; set; }
        public string Source { get; set; }
    }

    public class PersonModel
    {
        public string Title { get; set; }
        public string FirstNames { get; set; }
        public string LastNames { get; set; }
        public string KnownAs { get; set; }
        public DateTimeOffset? DateOfBirth { get; set; }
    }

    public class BusinessModel
    {
        public string TradingName { get; set; }
        public string BusinessName { get; set; }
        public string RegisteredName { get; set; }
        public DateTimeOffset? DateOfRegistration { get; set; }
        public DateTimeOffset? DateTradingCeased { get; set; }
        public DateTimeOffset? DateTradingCommenced { get; set; }
    }

    /// <summary>The client's own fields, without its addresses, phones, e-mails and numbers.</summary>
    public class ClientModel : HashableModel
    {
        public string Name { get; set; }
        public string ClientCode { get; set; }
        public string CountryCode { get; set; }
        public string CountryOfRegistration { get; set; }
        public string LocaleCode { get; set; }
        public string Website { get; set; }
        public PersonModel Person { get; set; }
        public BusinessModel Business { get; set; }
        public Guid? OrgServiceBusinessId { get; set; }
    }

    /// <summary>The sub type of a client as the service returns it.</summary>
    public class SubTypeModel
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
    }

}
