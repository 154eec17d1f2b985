/*
 * Account entry of the shared accounting payload, serialized with the JSON names shortName and
 * name on top of the common AccountingObject fields.
 */
using System;
using Newtonsoft.Json;

namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting.SharedAccounting
{
	public class Account : AccountingObject
	{
		/// <summary>Represents Index | Compte </summary>
		[JsonProperty(PropertyName = "shortName")]
		public String ShortName { get; set; }

		/// <summary>Represents Libellé</summary>
		[JsonProperty(PropertyName = "name")]
		public String Name { get; set; }
	}
}
