/*
 * Records lettering outcomes in one set of counters with a flat list of rejected entries, and
 * renders them as French text. LetteringReport.AddDetail sorts each result by success and action.
 * Each failure is wrapped in LetteringRejectedDetails, whose ToString formats the rejected line
 * and logs technical failures. Status derives from the counters the same way TradingAccountReport
 * does, with no error list involved.
 */
using System;
using System.Collections.Generic;
using System.Text;
using CalneLia.Core.CloudConnector.Model.IntegrationReport.IntegrationResult.Lettering;
using CalneLia.Core.Log;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json;

namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting
{
	/// <summary>
	/// Keeps the whole failure so ToString can read its line, letter, action and exception; the
	/// base gets the letter as key and the failure message as reason.
	/// </summary>
	public class LetteringRejectedDetails : AbstractRejectedDetails
	{
		private readonly FailureLetteringExecuteResult Failure;

		public LetteringRejectedDetails(FailureLetteringExecuteResult failure) :
			base(failure.AccountLetter.Letter, failure.Message)
		{
			this.Failure = failure;
		}

		/// <summary>
		/// Only Add and Delete have labels; Update and any other action show as "Invalide".
		/// </summary>
		private String GetActionInFrench()
		{
			switch (Failure.Action)
			{
				case UpdateAction.Add:
					return "Ajout";
				case UpdateAction.Delete:
					return "Suppression";
				default:
					return "Invalide";
			}
		}

		public override String ToString(Boolean technical, ILogger logger)
		{
			// Business errors keep the failure message. Technical failures show users a generic
			// label, or in technical mode the exception type name, which is null when there is no
			// cause.
			String reason = this.Reason;

			if (!technical && !this.Failure.IsBusinessError)
			{
				reason = "Erreur technique";
			}
			else if (technical && !this.Failure.IsBusinessError)
			{
				reason = this.Failure.Cause?.GetType().ToString();
			}


			StringBuilder sb = new StringBuilder();

			sb.Append(GetActionInFrench() + " - ");
			// Only the day of the month is printed, e.g. 14 for any date on the 14th.
			sb.Append(String.Format("Jour:{0} | ", this.Failure.Ligne.DateTime.Day));
			sb.Append("Cpte:" + this.Failure.Ligne.AccountCode + " | ");
			sb.Append("Pièce:" + this.Failure.Ligne.Reference + " | ");
			sb.Append("Libellé:" + this.Failure.Ligne.Description + " | ");
			sb.Append("Commentaire:" + this.Failure.Ligne.Comment + " | ");
			sb.Append(String.Format("D:{0} | ", this.Failure.Ligne.Debit()));
			sb.Append(String.Format("C:{0} | ", this.Failure.Ligne.Credit()));
			sb.Append("Lettre:" + this.Failure.AccountLetter.Letter + " | ");
			sb.Append("Raison:" + reason);

			// Technical mode adds the line UUID, the exception and any inner exception on indented
			// lines below the summary.
			if (technical)
			{
				sb.Append(Environment.NewLine);
				sb.Append(String.Format("\t\t\t- Line UUID={0}", this.Failure.LineUuid));
				sb.Append(Environment.NewLine);

				sb.Append(String.Format("\t\t\t- Exception={0}", this.Failure.Cause));
				if (this.Failure.Cause?.InnerException != null)
				{
					sb.Append(Environment.NewLine);

					sb.Append(String.Format("\t\t\t- InnerException={0}", this.Failure.Cause.InnerException));
				}

				sb.Append(Environment.NewLine);
			}

			// Logging happens on every call, so rendering the same detail twice logs the failure
			// twice.
			if (!this.Failure.IsBusinessError)
			{
				logger.Error(this.Failure.ToString());
			}

			return sb.ToString();
		}
	}

	public class LetteringReport
	{
		/// <summary>
		/// A single counter set for all lettering, unlike the per-key dictionaries of the other
		/// reports.
		/// </summary>
		public readonly UpdateCounters Counters = new UpdateCounters();

		public readonly List<LetteringRejectedDetails> RejectedDetails = new List<LetteringRejectedDetails>();

		[JsonConverter(typeof(StringEnumConverter))]
		public IntegrationStatus Status
		{
			get
			{
				int totalSuccessCount = 0;
				int totalFailureCount = 0;
				// Counts are read only when the counters are not empty; otherwise both stay zero
				// and the result is NotProcessed.
				if (!this.IsEmpty())
				{
					totalSuccessCount = this.Counters.AddedCount + this.Counters.UpdatedCount + this.Counters.DeletedCount;
					totalFailureCount = this.Counters.RejectedCount;
				}

				if (totalFailureCount == 0 && totalSuccessCount == 0)
				{
					return IntegrationStatus.NotProcessed;
				}

				if (totalFailureCount == 0)
				{
					return IntegrationStatus.Integrated;
				}

				// Example: 2 added and 1 rejected gives Partial; 0 added and 1 rejected falls
				// through to Rejected.
				if (totalSuccessCount > 0)
				{
					return IntegrationStatus.Partial;
				}

				return IntegrationStatus.Rejected;
			}
		}
		
		public Boolean IsEmpty()
		{
			return this.Counters.IsEmpty();
		}
		
		public String ToString(Boolean technical, ILogger logger)
		{
			StringBuilder sb = new StringBuilder();

			// Nothing at all is written when the counters are empty.
			if (!this.IsEmpty())
			{
				sb.Append("*** Lettrage ***");
				sb.Append(Environment.NewLine);
				sb.Append(String.Format("\t- {0} lignes importées", this.Counters.AddedCount));
				sb.Append(Environment.NewLine);
				sb.Append(String.Format("\t- {0} lignes modifiées", this.Counters.UpdatedCount));
				sb.Append(Environment.NewLine);
				sb.Append(String.Format("\t- {0} lignes supprimées", this.Counters.DeletedCount));
				sb.Append(Environment.NewLine);
				sb.Append(String.Format("\t- {0} lignes rejetées", this.Counters.RejectedCount));
				sb.Append(Environment.NewLine);
				sb.Append(Environment.NewLine);

				if (this.RejectedDetails.Count > 0)
				{
					sb.Append("\tDetail des rejets :");
					sb.Append(Environment.NewLine);
					foreach (LetteringRejectedDetails details in this.RejectedDetails)
					{
						sb.Append("\t\t- " + details.ToString(technical, logger));
						sb.Append(Environment.NewLine);
					}

					sb.Append(Environment.NewLine);
				}
			}

			return sb.ToString();
		}

		/// <summary>
		/// Successes are counted by action, and an action other than Add, Delete or Update counts
		/// nowhere. Any non-success result is cast to FailureLetteringExecuteResult, so another
		/// subtype throws InvalidCastException.
		/// </summary>
		public void AddDetail(AbstractLetteringExecuteResult lineResult)
		{
			if (lineResult is SuccessLetteringExecuteResult)
			{
				if (lineResult.Action == UpdateAction.Add)
				{
					this.Counters.AddedCount++;
				}
				else if (lineResult.Action == UpdateAction.Delete)
				{
					this.Counters.DeletedCount++;
				}
				else if (lineResult.Action == UpdateAction.Update)
				{
					this.Counters.UpdatedCount++;
				}
			}
			else
			{
				this.Counters.RejectedCount++;
				
				this.RejectedDetails.Add(new LetteringRejectedDetails((FailureLetteringExecuteResult) lineResult));
			}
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
