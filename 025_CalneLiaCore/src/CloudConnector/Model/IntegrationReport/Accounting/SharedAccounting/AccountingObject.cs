/*
 * Base fields shared by accounting payload objects, serialized under dollar-prefixed JSON names.
 * Also defines two small holders: a set of six feeds making up a period export, and a lettering
 * letter with the UUIDs of its lines.
 */
using System;
using CalneLia.Core.Model.Accounting;
using CalneLia.Core.Model.Accounting.Injector;
using Newtonsoft.Json;

namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting.SharedAccounting
{
	public class AccountingObject : IAccountingPayload
	{
		[JsonProperty(PropertyName = "$title")]
		public String Title { get; set; }

		[JsonProperty(PropertyName = "$updated")]
		public DateTime Updated { get; set; }

		[JsonProperty(PropertyName = "$uuid")]
		public Guid Uuid { get; set; }

		[JsonProperty(PropertyName = "$key")]
		public String Key { get; set; }

		[JsonProperty(PropertyName = "$etag")]
		public String Etag { get; set; }

		/// <summary>
		/// Excluded from JSON; virtual so derived objects can override it.
		/// </summary>
		[JsonIgnore]
		public virtual FinancialPeriod PeriodRoot { get; set; }
	}

	public class SharedAccountingPeriod
	{
		public AccountingFeed FinancialPeriodFeed { get; set; }

		public AccountingFeed OperatingCompanyFeed { get; set; }

		public AccountingFeed FinancialAccountJournalFeed { get; set; }

		public AccountingFeed FinancialAccountFeed { get; set; }

		public AccountingFeed TradingAccountFeed { get; set; }

		public AccountingFeed FinancialAccountJournalLineFeed { get; set; }
	}

	public class AccountLetter : IAccountingPayload
	{
		public String Letter { get; set; }

		/// <summary>
		/// Starts empty, so line UUIDs can be added without a null check.
		/// </summary>
		public System.Collections.Generic.List<Guid> UuidLines { get; set; } = new System.Collections.Generic.List<Guid>();
	}
}
