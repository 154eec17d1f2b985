/*
 * Builds a per-journal summary of how accounting entry lines were integrated, and renders it as a
 * French text report or, through Json.NET, as JSON. Callers pass each line outcome to AddDetail
 * together with its event outcome. Lines are grouped by journal reference, and Counters and
 * RejectedDetails are filled under the same key. Errors is filled from outside this class. Status,
 * IsEmpty and ToString only read that shared state, so they reflect whatever lines have been added
 * so far.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using CalneLia.Core.CloudConnector.Model.IntegrationReport.IntegrationResult.Entry;
using CalneLia.Core.CloudConnector.Model.IntegrationReport.IntegrationResult.Event;
using CalneLia.Core.Log;

namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting
{
	public class JournalEntryReport
	{
		/// <summary>
		/// Keyed by journal reference, with an empty string standing for lines that have none;
		/// AddDetail creates an entry the first time a key is seen.
		/// </summary>
		public Dictionary<string, UpdateCounters> Counters { get; } = new Dictionary<string, UpdateCounters>();

		/// <summary>
		/// Uses the same keys as Counters; a key appears here only once at least one line under it
		/// has been rejected.
		/// </summary>
		public Dictionary<string, List<JournalEntryRejectedDetails>> RejectedDetails { get; } = new Dictionary<string, List<JournalEntryRejectedDetails>>();

		/// <summary>
		/// Free-text errors that this class never fills itself; they feed Status and the closing
		/// section of ToString.
		/// </summary>
		public List<string> Errors { get; } = new List<string>();

		/// <summary>
		/// Serialized as the enum name rather than its number. Added, updated and deleted counts
		/// across every journal are summed as successes, and rejected counts as failures.
		/// </summary>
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

				// Errors are not looked at here, so a report with no counted lines is NotProcessed
				// even when Errors holds entries.
				if (totalFailureCount == 0 && totalSuccessCount == 0)
				{
					return IntegrationStatus.NotProcessed;
				}

				// Example: 3 added, 0 rejected and one error skips this and lands on Partial
				// below.
				if (totalFailureCount == 0 && Errors.Count == 0)
				{
					return IntegrationStatus.Integrated;
				}

				if (totalSuccessCount > 0 || Errors.Count > 0)
				{
					return IntegrationStatus.Partial;
				}

				// Reached only with failures, no successes and no errors, e.g. 0 successes and 2
				// rejected.
				return IntegrationStatus.Rejected;
			}
		}

		/// <summary>
		/// Only counters are checked: true when there are none or every one reports empty,
		/// regardless of Errors and RejectedDetails.
		/// </summary>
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

		public void AddDetail(AbstractEventExecuteResult eventResult, AbstractLineExecuteResult lineResult)
		{
			// A null journal reference maps to the empty-string key, so all such lines share one
			// group.
			String lineStringKey = lineResult.Line.FinancialAccountJournalReference ?? String.Empty;
			// A failed event rejects the line whatever its own outcome, so it takes a separate
			// path that never counts a success.
			if (eventResult is FailureEventExecuteResult) // Global Error case
			{
				this.ProcessGlobalEventFailure(eventResult, lineResult);
				return;
			}

			if (!Counters.ContainsKey(lineStringKey))
			{
				Counters[lineStringKey] = new UpdateCounters();
			}
			UpdateCounters counters = Counters[lineStringKey];
			// The counter object is the one stored in Counters, so increments made by
			// ProcessLineResult show up in the report.
			this.ProcessLineResult(lineResult, ref counters);
		}

		/// <summary>
		/// Failure results count as rejected and get a detail entry; any other result is cast to
		/// SuccessLineExecuteResult, so a different subtype throws InvalidCastException.
		/// </summary>
		private void ProcessLineResult(AbstractLineExecuteResult lineResult, ref UpdateCounters counters)
		{
			if (lineResult is FailureLineExecuteResult)
			{
				counters.RejectedCount++;

				// Same key derivation as AddDetail, so the detail list lines up with the counter
				// just incremented.
				String failureLineJournalEntryReference = lineResult.Line.FinancialAccountJournalReference ?? String.Empty;
				if (!RejectedDetails.ContainsKey(failureLineJournalEntryReference))
				{
					RejectedDetails[failureLineJournalEntryReference] = new List<JournalEntryRejectedDetails>();
				}

				RejectedDetails[failureLineJournalEntryReference].Add(new JournalEntryRejectedDetails((FailureLineExecuteResult) lineResult));
				return;
			}

			switch (((SuccessLineExecuteResult) lineResult).Line.Status)
			{
				case SharedAccounting.LineStatus.Added:
					counters.AddedCount++;
					break;
				case SharedAccounting.LineStatus.Updated:
					counters.UpdatedCount++;
					break;
				case SharedAccounting.LineStatus.Deleted:
					counters.DeletedCount++;
					break;
				// UnTouched and Locked lines, and any status not listed, change no counter, so
				// they count as neither success nor failure.
				case SharedAccounting.LineStatus.UnTouched:
				case SharedAccounting.LineStatus.Locked:
					break;
			}
		}

		/// <summary>
		/// Counts the line as rejected under its journal key and records a detail. A line that
		/// already failed keeps its own failure, while a successful one is turned into a failure
		/// carrying the event message.
		/// </summary>
		private void ProcessGlobalEventFailure(AbstractEventExecuteResult eventResult, AbstractLineExecuteResult lineResult)
		{
			// Create the stringKey
			String lineStringKey = lineResult.Line.FinancialAccountJournalReference ?? String.Empty;
			// Create the specific counter if not exists
			if (!Counters.ContainsKey(lineStringKey))
			{
				Counters[lineStringKey] = new UpdateCounters();
			}

			// Update the specific counter to Rejected
			Counters[lineStringKey].RejectedCount++;

			FailureLineExecuteResult failureLineExecuteResult;
			if (lineResult is FailureLineExecuteResult)
			{
				failureLineExecuteResult = lineResult as FailureLineExecuteResult;
			}
			else
			{
				// Convert Success to Failure
				failureLineExecuteResult = this.ConvertLineSuccessToFailure(eventResult, (SuccessLineExecuteResult) lineResult);
			}

			// Create the specific rejected detail entries if not exists
			if (!RejectedDetails.ContainsKey(lineStringKey))
			{
				RejectedDetails[lineStringKey] = new List<JournalEntryRejectedDetails>();
			}

			RejectedDetails[lineStringKey].Add(new JournalEntryRejectedDetails(failureLineExecuteResult));
		}

		/// <summary>
		/// The new failure takes the event's message, keeps the original line and is classed as an
		/// EntryUnbalanced business error with no cause.
		/// </summary>
		private FailureLineExecuteResult ConvertLineSuccessToFailure(AbstractEventExecuteResult eventResult,
																	 SuccessLineExecuteResult successLineResult)
		{
			FailureLineExecuteResult failureLineExecuteResult = new FailureLineExecuteResult(eventResult.Message, 
																							 successLineResult.Line, 
																							 AccountingBusinessError.EntryUnbalanced,
																							 null);
			return failureLineExecuteResult;
		}

		/// <summary>
		/// Writes one block per journal with its four counts and that journal's rejected lines,
		/// then the Errors section. technical and logger are passed to each detail, which may log
		/// as it renders.
		/// </summary>
		public String ToString(Boolean technical, ILogger logger)
		{
			StringBuilder sb = new StringBuilder();

			if (Counters.Any())
			{
				foreach (KeyValuePair<string, UpdateCounters> pair in Counters)
				{
					String journalKey = pair.Key;
					sb.Append("*** Journal " + journalKey + " ***");
					sb.Append(Environment.NewLine);
					sb.Append(String.Format("\t- {0} lignes importées", pair.Value.AddedCount));
					sb.Append(Environment.NewLine);
					sb.Append(String.Format("\t- {0} lignes modifiées", pair.Value.UpdatedCount));
					sb.Append(Environment.NewLine);
					sb.Append(String.Format("\t- {0} lignes supprimées", pair.Value.DeletedCount));
					sb.Append(Environment.NewLine);
					sb.Append(String.Format("\t- {0} lignes rejetées", pair.Value.RejectedCount));
					sb.Append(Environment.NewLine);
					sb.Append(Environment.NewLine);

					// Rejected details are printed only under the journal whose counter is being
					// written; AddDetail fills both under the same key.
					if (RejectedDetails.ContainsKey(journalKey))
					{
						sb.Append("\tDétail des rejets :");
						sb.Append(Environment.NewLine);
						foreach (JournalEntryRejectedDetails details in RejectedDetails[journalKey])
						{
							sb.Append("\t\t- " + details.ToString(technical, logger));
							sb.Append(Environment.NewLine);
						}

						sb.Append(Environment.NewLine);
					}
				}
			}

			// Errors are printed after all journals and only when there is at least one.
			if (Errors.Any())
			{
				sb.Append("Détail des erreurs :");
				sb.Append(Environment.NewLine);
				foreach (String error in Errors)
				{
					sb.Append("\t- " + error);
					sb.Append(Environment.NewLine);
				}

				sb.Append(Environment.NewLine);
			}

			return sb.ToString();
		}

		/// <summary>
		/// Json.NET calls ShouldSerialize methods named after a property, so an empty
		/// RejectedDetails or Errors is left out of the JSON.
		/// </summary>
		public Boolean ShouldSerializeRejectedDetails()
		{
			return this.RejectedDetails.Count > 0;
		}

		public Boolean ShouldSerializeErrors()
		{
			return this.Errors.Count > 0;
		}
	}
}
