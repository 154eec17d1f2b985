/*
 * Wraps a list of financial periods in a feed envelope whose JSON keys start with $. The
 * constructor stores the given kind, update time and list, keeping a reference to the caller's
 * list rather than a copy. Title and contract version are fixed getter-only values, written on
 * output and skipped on input.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting.SharedAccounting
{
    public class FinancialPeriodFeed
    {
        public FinancialPeriodFeed(string resourceKind, DateTime updated, List<FinancialPeriod> resources)
        {
            this.ResourceKind = resourceKind;
            this.Updated = updated;
            this.Resources = resources;
        }

        [JsonProperty(PropertyName = "$title")]
        public string Title {
            get
            {
                return "Sage Experts-Comptables feed";
            }
        }

        [JsonProperty(PropertyName = "$updated")]
        public DateTime Updated { get; set; }

        [JsonProperty(PropertyName = "$resourceKind")]
        public string ResourceKind { get; set; }

        [JsonProperty(PropertyName = "$contractVersion")]
        public string ContractVersion
        {
            get
            {
                return "2.0";
            }
        }

        [JsonProperty(PropertyName = "$resources")]
        public List<FinancialPeriod> Resources { get; set; }
    }
}
