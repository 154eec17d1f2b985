/*
 * Analytical allocation line with axis, code, amount and label, which also renders itself as a
 * compact colon-separated text.
 */
using System;
using CalneLia.Core.Model.Accounting;
using Newtonsoft.Json;

namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting.SharedAccounting
{
	public class AnalyticalSection : AccountingObject, IAnalyticalSection
	{
		[JsonProperty(PropertyName = "axe")]
		public String Axe { get; set; }

		[JsonProperty(PropertyName = "code")]
		public String Code { get; set; }

		[JsonProperty(PropertyName = "amount")]
		public Decimal Amount { get; set; }

		[JsonProperty(PropertyName = "label")]
		public String Label { get; set; }

		public override string ToString()
		{
			// Invariant culture with two decimals, e.g. axis A, code B and amount 12.5 give
			// "A:B:12.50" whatever the machine locale.
			return Axe + ":" + Code + ":" + Amount.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);
		}
	}
}
