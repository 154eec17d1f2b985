/*
 * Feed wrapper that serializes a list of accounting objects with dollar-prefixed envelope fields.
 * Title and contract version are fixed, while kind, timestamp and resources come from the
 * constructor.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting.SharedAccounting
{
	public class AccountingFeed
	{
		/// <summary>
		/// Starts with an empty resource list so callers can add objects without creating one.
		/// </summary>
		public AccountingFeed(string resourceKind, DateTime updated) :
			this(resourceKind, updated, new List<AccountingObject>())
		{
		}

		public AccountingFeed(string resourceKind, DateTime updated, List<AccountingObject> resources)
		{
			this.ResourceKind = resourceKind;
			this.Updated = updated;
			this.Resources = resources;
		}


		[JsonProperty(PropertyName = "$title")]
		public string Title => "Fabrikam Ledger feed";

		[JsonProperty(PropertyName = "$updated")]
		public DateTime Updated { get; set; }

		[JsonProperty(PropertyName = "$resourceKind")]
		public string ResourceKind { get; set; }

		[JsonProperty(PropertyName = "$contractVersion")]
		public string ContractVersion => "2.0";

		[JsonProperty(PropertyName = "$resources")]
		public List<AccountingObject> Resources { get; set; }

	}
}
