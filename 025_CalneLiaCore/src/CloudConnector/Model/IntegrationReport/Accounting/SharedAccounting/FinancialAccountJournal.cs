/*
 * Describes an accounting journal as exchanged in JSON: its type codes, bank account, lock date,
 * document-length limit and list of forbidden accounts. There is no opt-in attribute, so Json.NET
 * applies its default member serialization and uses the names given in JsonProperty.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting.SharedAccounting
{
    public class FinancialAccountJournal : AccountingObject
    {
        [JsonProperty(PropertyName = "operatingCompanyReference")]
        public string OperatingCompanyReference { get; set; }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "shortName")]
        public string ShortName { get; set; }

        [JsonProperty(PropertyName = "originalJournalType")]
        public string OriginalJournalType { get; set; }

        [JsonProperty(PropertyName = "normalizedJournalType")]
        public string NormalizedJournalType { get; set; }

        [JsonProperty(PropertyName = "bankAccount")]
        public string BankAccount { get; set; }

        /// <summary>
        /// The property binds through the key withoutPropagationDate, and null means that key was
        /// absent or null.
        /// </summary>
        [JsonProperty(PropertyName = "withoutPropagationDate")]
        public bool? WithoutPagationDate { get; set; }

        [JsonProperty(PropertyName = "withoutPropagationReference")]
        public bool? WithoutPropagationReference { get; set; }

        /// <summary>
        /// The property is not nullable, so a missing key leaves DateTime.MinValue.
        /// </summary>
        [JsonProperty(PropertyName = "lockEndDate")]
        public DateTime LockEndDate { get; set; }

        [JsonProperty(PropertyName = "accountingDocumentLength")]
        public int? AccountingDocumentLength { get; set; }

        [JsonProperty(PropertyName = "accountsForbidden")]
        public List<string> AccountsForbidden { get; set; }
    }
}
