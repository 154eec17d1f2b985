/*
 * Describes a financial account as exchanged in JSON: identity, naming, type and lock fields, plus
 * a set of flat keys that carry party and address details. Because of MemberSerialization.OptIn,
 * Json.NET reads and writes only members marked with JsonProperty, so a new member needs the
 * attribute to take part.
 */
using Newtonsoft.Json;
using System.Xml.Serialization;
using CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting;


namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting.SharedAccounting
{
    [JsonObject(MemberSerialization.OptIn)]
    public class FinancialAccount : AccountingObject
    {
        [JsonProperty(PropertyName = "operatingCompanyReference")]
        public string OperatingCompanyReference { get; set; }

        [JsonProperty(PropertyName = "account")]
        public string Account { get; set; }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "normalizedTradingAccountType")]
        public int NormalizedTradingAccountType { get; set; }

        /// <summary>
        /// This is a public field rather than a property, and Json.NET still binds it because it
        /// carries JsonProperty. Keys that contain dots, like this one, are matched as literal
        /// names, not as nested objects.
        /// </summary>
        [JsonProperty(PropertyName = "das.codeInsee")]
        public string CodeInsee;

        /// <summary>
        /// These integer flags keep the raw int from the payload, and nothing in this class
        /// interprets their values.
        /// </summary>
        [JsonProperty(PropertyName = "extras.lettrableAccount")]
        public int LettrableAccount { get; set; }

        [JsonProperty(PropertyName = "extras.withQuantities")]
        public int WithQuantities { get; set; }

        /// <summary>
        /// From and To are stored as plain strings, with no check that they form a valid range.
        /// </summary>
        [JsonProperty(PropertyName = "extras.collectiveAccount.from")]
        public string From { get; set; }

        [JsonProperty(PropertyName = "extras.collectiveAccount.to")]
        public string To { get; set; }

        [JsonProperty(PropertyName = "das.companyName")]
        public string CompanyName { get; set; }

        [JsonProperty(PropertyName = "das.name")]
        public string NameDas { get; set; }

        [JsonProperty(PropertyName = "das.firstName")]
        public string FirstName { get; set; }

        [JsonProperty(PropertyName = "das.profession")]
        public string Profession { get; set; }

        [JsonProperty(PropertyName = "das.adresseLine1")]
        public string AdressLine1 { get; set; }

        [JsonProperty(PropertyName = "das.adresseLine2")]
        public string AdressLine2 { get; set; }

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

        [JsonProperty(PropertyName = "cpt1")]
        public string Cpt1 { get; set; }

        [JsonProperty(PropertyName = "cpt2")]
        public string Cpt2 { get; set; }

        /// <summary>
        /// The property is non-nullable, so a payload without this key leaves it false.
        /// </summary>
        [JsonProperty(PropertyName = "locked")]
        public bool Locked { get; set; }
    }
}
