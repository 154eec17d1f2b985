/*
 * Formats a rejected trading account creation as a French sentence, picking the reason shown by
 * error kind and technical mode, and logs failures that are not business errors.
 */
using System;
using System.Text;
using CalneLia.Core.CloudConnector.Model.IntegrationReport.IntegrationResult.TradingAccount;
using CalneLia.Core.Log;

namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting
{
	public class TradingAccountRejectedDetails : AbstractRejectedDetails
	{
		public readonly FailureTradingAccountEvent Failure;

		public TradingAccountRejectedDetails(FailureTradingAccountEvent failure) :
			base(failure.TradingAccount.ShortName, failure.Message)
		{
			this.Failure = failure;
		}

		public override String ToString(Boolean technical, ILogger logger)
		{
			String reason = this.Reason;

			// Business errors show the failure message. Otherwise users see a generic label, and
			// technical mode shows the exception type name, or null when there is no cause.
			if (!technical && !this.Failure.IsBusinessError)
			{
				reason = "Erreur technique";
			}
			else if (technical && !this.Failure.IsBusinessError)
			{
				reason = this.Failure.Cause?.GetType().ToString();
			}

			StringBuilder sb = new StringBuilder();
			sb.Append("Création du compte Code: " + Failure.TradingAccount.ShortName + " - Label: " + Failure.TradingAccount.Name + " impossible car: " + reason);
			if (technical)
			{
				// The exception text follows the reason on the same line, with any inner exception
				// on the next.
				sb.Append(String.Format("\t\t- Exception={0}", this.Failure.Cause));
				if (this.Failure.Cause?.InnerException != null)
				{
					sb.Append(Environment.NewLine);

					sb.Append(String.Format("\t\t- InnerException={0}", this.Failure.Cause.InnerException));
				}

				sb.Append(Environment.NewLine);
			}

			// Logs on each call, so rendering the same detail twice logs twice.
			if (!this.Failure.IsBusinessError)
			{
				logger.Error(this.Failure.ToString());
			}

			return sb.ToString();
		}
	}
}
