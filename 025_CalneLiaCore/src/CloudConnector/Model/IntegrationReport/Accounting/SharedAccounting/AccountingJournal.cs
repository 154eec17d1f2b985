/*
 * Journal entry of the shared accounting payload, holding its code, name and journal type under
 * lower-case JSON names plus the common AccountingObject fields.
 */
using System;
using CalneLia.Core.Model.Accounting.Injector;

namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting.SharedAccounting
{
	public class AccountingJournal : AccountingObject
	{
		[Newtonsoft.Json.JsonProperty(PropertyName = "code")]
		public String Code { get; set; }

		[Newtonsoft.Json.JsonProperty(PropertyName = "name")]
		public String Name { get; set; }

		[Newtonsoft.Json.JsonProperty(PropertyName = "type")]
		public CalneLia.Core.Model.Accounting.AccountingJournalType Type { get; set; }
	}
}
