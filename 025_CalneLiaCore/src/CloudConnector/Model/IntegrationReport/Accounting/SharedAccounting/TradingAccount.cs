/*
 * Defines a line status enum and a trading account record serialized with Newtonsoft.Json. Keys
 * are flat, so dotted names such as das.city or extras.withQuantities are literal keys, not nested
 * objects. The account points to its operating company by a reference string and carries a type,
 * flags, and das-prefixed identity and address fields.
 */
using Newtonsoft.Json;

namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting.SharedAccounting
{
    /// <summary>
    /// Explicit values 0 to 4 fix each status's number; UnTouched is the value an unset field
    /// holds.
    /// </summary>
    public enum LineStatus { UnTouched = 0, Added = 1, Updated = 2, Deleted = 3, Locked = 4 }

    public class TradingAccount : AccountingObject
    {
        /// <summary>
        /// Refers to an operating company by a reference string; nothing here checks that the
        /// company exists.
        /// </summary>
        [JsonProperty(PropertyName = "operatingCompanyReference")] 
        public string OperatingCompanyReference { get; set; }
        [JsonProperty(PropertyName = "shortName")] 
        public string ShortName { get; set; }
        [JsonProperty(PropertyName = "name")] 
        public string Name { get; set; }
        /// <summary>
        /// Both the original and the current account type are kept, so a type change shows up as a
        /// difference between the two.
        /// </summary>
        [JsonProperty(PropertyName = "originalTradingAccountType")]
        public string OriginalTradingAccountType { get; set; }
        [JsonProperty(PropertyName = "tradingAccountType")] 
        public string TradingAccountType { get; set; }
        [JsonProperty(PropertyName = "subsidiaryCollectiveAccountReference")] 
        public string SubsidiaryCollectiveAccountReference { get; set; }
        /// <summary>
        /// An int flag rather than a bool; a missing key leaves 0.
        /// </summary>
        [JsonProperty(PropertyName = "underSurveillance")]
        public int UnderSurveillance { get; set; }
        /// <summary>
        /// Nullable, unlike the other int flags, so a JSON null or a missing key yields null
        /// instead of 0 or an error.
        /// </summary>
        [JsonProperty(PropertyName = "extras.lettrableAccount")]
        public int? LettrableAccount { get; set; }
        [JsonProperty(PropertyName = "extras.withQuantities")]
        public int WithQuantities { get; set; }

        /// <summary>
        /// Identity and address fields under the das prefix, all plain strings with no format
        /// checks.
        /// </summary>
        [JsonProperty(PropertyName = "das.companyName")]
        public string CompanyName { get; set; }
        [JsonProperty(PropertyName = "das.name")]
        public string NameDas { get; set; }
        [JsonProperty(PropertyName = "das.firstName")]
        public string FirstName { get; set; }
        [JsonProperty(PropertyName = "das.profession")]
        public string Profession { get; set; }
        [JsonProperty(PropertyName = "das.adressLine1")]
        public string AdressLine1 { get; set; }
        [JsonProperty(PropertyName = "das.adressLine2")]
        public string AdressLine2 { get; set; }
        [JsonProperty(PropertyName = "das.adressLine3")]
        public string AdressLine3 { get; set; }
        [JsonProperty(PropertyName = "das.zipCode")]
        public string ZipCode { get; set; }
        [JsonProperty(PropertyName = "das.city")]
        public string City { get; set; }
        [JsonProperty(PropertyName = "das.office")]
        public string Office { get; set; }
        [JsonProperty(PropertyName = "das.country")]
        public string Country { get; set; }
        [JsonProperty(PropertyName = "das.siren")]
        public string Siren { get; set; }
        [JsonProperty(PropertyName = "das.siret")]
        public string Siret { get; set; }
        [JsonProperty(PropertyName = "das.email")]
        public string Email { get; set; }

        [JsonProperty(PropertyName = "cpt1")]
        public string Cpt1 { get; set; }
        [JsonProperty(PropertyName = "cpt2")]
        public string Cpt2 { get; set; }

        /// <summary>
        /// A bool; an absent key leaves false.
        /// </summary>
        [JsonProperty(PropertyName = "locked")]
        public bool Locked { get; set; }
        /// <summary>
        /// A public field, not a property. Newtonsoft.Json still maps it through the attribute, but
        /// code that reflects only over properties will not see it.
        /// </summary>
        [JsonProperty(PropertyName = "das.codeInsee")]
        public string CodeInsee;
    }
}
