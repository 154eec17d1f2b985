/*
 * Counts trading account creations per collective account and renders them as French text.
 * AddDetail builds a group key from the collective account reference and from whether that account
 * exists and is collective. It then makes sure a counter exists under that key. ProcessResult
 * rebuilds the same key and records the success, or the failure with its detail. Status, IsEmpty
 * and ToString read the two shared dictionaries, whose keys match.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CalneLia.Core.CloudConnector.Model.IntegrationReport.IntegrationResult.TradingAccount;
using CalneLia.Core.Log;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting
{
	public class TradingAccountReport
	{
		/// <summary>
		/// Keyed by the group labels built in AddDetail rather than by raw references.
		/// </summary>
		public Dictionary<string, UpdateCounters> Counters { get; set; } = new Dictionary<string, UpdateCounters>();

		/// <summary>
		/// Same keys as Counters, holding entries only for groups with at least one rejection.
		/// </summary>
		public Dictionary<string, List<TradingAccountRejectedDetails>> RejectedDetails { get; set; } = new Dictionary<string, List<TradingAccountRejectedDetails>>();

		[JsonConverter(typeof(StringEnumConverter))]
		public IntegrationStatus Status
		{
			get
			{
				Int32 totalSuccessCount = 0;
				Int32 totalFailureCount = 0;
				if (Counters.Any())
				{
					foreach (KeyValuePair<string, UpdateCounters> pair in Counters)
					{
						totalSuccessCount += pair.Value.AddedCount + pair.Value.UpdatedCount + pair.Value.DeletedCount;
						totalFailureCount += pair.Value.RejectedCount;
					}
				}

				// No counted lines gives NotProcessed, no failures gives Integrated, failures with
				// successes give Partial and failures alone give Rejected.
				if (totalFailureCount == 0 && totalSuccessCount == 0)
				{
					return IntegrationStatus.NotProcessed;
				}

				if (totalFailureCount == 0)
				{
					return IntegrationStatus.Integrated;
				}

				if (totalSuccessCount > 0)
				{
					return IntegrationStatus.Partial;
				}

				return IntegrationStatus.Rejected;
			}
		}

		public Boolean IsEmpty()
		{
			Boolean isEmpty = true;

			if (Counters.Any())
			{
				foreach (KeyValuePair<string, UpdateCounters> pair in Counters)
				{
					isEmpty = isEmpty && pair.Value.IsEmpty();
				}
			}

			return isEmpty;
		}

		/// <summary>
		/// existAccount takes precedence: a missing account gets the "absent" suffix, and
		/// isCollective is then ignored.
		/// </summary>
		public void AddDetail(AbstractTradingAccountExecuteResult result, Boolean existAccount, Boolean isCollective)
		{
			// A missing reference becomes the label "non renseigné". Example: reference 411000 for
			// an account that is present but not collective gives "411000 non collectif dans la
			// comptabilité".
			String stringKey =
				result.TradingAccount.SubsidiaryCollectiveAccountReference == null
					? "non renseigné"
					: result.TradingAccount.SubsidiaryCollectiveAccountReference;
			if (!existAccount)
			{
				stringKey += " absent dans la comptabilité";
			}
			else if (!isCollective)
			{
				stringKey += " non collectif dans la comptabilité";
			}

			if (!Counters.ContainsKey(stringKey))
			{
				Counters[stringKey] = new UpdateCounters();
			}

			// ProcessResult derives the key again and indexes Counters directly, so both
			// derivations must stay identical or that lookup throws KeyNotFoundException.
			this.ProcessResult(result, existAccount, isCollective);
		}

		/// <summary>
		/// Only creation is tracked: a success adds to AddedCount, and anything else counts as
		/// rejected with its detail stored under the same key.
		/// </summary>
		private void ProcessResult(AbstractTradingAccountExecuteResult result, Boolean existAccount, Boolean isCollective)
		{
			String stringKey =
				result.TradingAccount.SubsidiaryCollectiveAccountReference == null
					? "non renseigné"
					: result.TradingAccount.SubsidiaryCollectiveAccountReference;
			if (!existAccount)
			{
				stringKey += " absent dans la comptabilité";
			}
			else if (!isCollective)
			{
				stringKey += " non collectif dans la comptabilité";
			}

			if (result is SuccessTradingAccountEvent)
			{
				Counters[stringKey].AddedCount++;
			}
			else
			{
				Counters[stringKey].RejectedCount++;
				FailureTradingAccountEvent fail = result as FailureTradingAccountEvent;

				if (!RejectedDetails.ContainsKey(stringKey))
				{
					RejectedDetails[stringKey] = new List<TradingAccountRejectedDetails>();
				}

				RejectedDetails[stringKey].Add(new TradingAccountRejectedDetails(fail));
			}
		}

		/// <summary>
		/// Prints one block per collective group with its created and rejected counts, followed by
		/// that group's rejected details; updated and deleted counts are never written.
		/// </summary>
		public String ToString(Boolean technical, ILogger logger)
		{
			StringBuilder sb = new StringBuilder();

			if (this.Counters.Any())
			{
				foreach (KeyValuePair<string, UpdateCounters> item in Counters)
				{
					String accountStringKey = item.Key;
					sb.Append("*** Compte collectif " + accountStringKey + " ***");
					sb.Append(Environment.NewLine);
					sb.Append(String.Format("\t- {0} comptes de tiers créés", item.Value.AddedCount));
					sb.Append(Environment.NewLine);
					sb.Append(String.Format("\t- {0} comptes de tiers rejetés", item.Value.RejectedCount));
					sb.Append(Environment.NewLine);
					sb.Append(Environment.NewLine);

					if (RejectedDetails.ContainsKey(accountStringKey))
					{
						sb.Append("\tDetail des rejets :");
						sb.Append(Environment.NewLine);
						foreach (TradingAccountRejectedDetails details in RejectedDetails[accountStringKey])
						{
							sb.Append("\t\t- " + details.ToString(technical, logger));
							sb.Append(Environment.NewLine);
						}

						sb.Append(Environment.NewLine);
					}
				}
			}

			return sb.ToString();
		}

		/// <summary>
		/// Lets Json.NET omit RejectedDetails when it is empty.
		/// </summary>
		public Boolean ShouldSerializeRejectedDetails()
		{
			return this.RejectedDetails.Count > 0;
		}
	}
}
