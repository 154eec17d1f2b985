/*
 * Describes one rejected account creation for the accounting integration report and renders it as
 * one French report line. The reason shown depends on whether the failure is a business error and
 * whether technical output is asked for. Technical output also adds the exception and any inner
 * exception.
 */
using CalneLia.Core.CloudConnector.Model.IntegrationReport.IntegrationResult.Account;
using CalneLia.Core.Log;
using System;
using System.Text;

namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting
{
    public class AccountRejectedDetails : AbstractRejectedDetails
    {
        public FailureAccountEvent Failure { get; }

        public AccountRejectedDetails(FailureAccountEvent failure) : base(failure.Account.ShortName, failure.Message)
        {
            Failure = failure;
        }

        public override string ToString(bool technical, ILogger logger)
        {
            string reason = Reason;
            // Non-business failures hide their message. Plain output shows a generic label, and
            // technical output shows the exception type name, or null when there is no cause.
            if (!technical && !Failure.IsBusinessError)
            {
                reason = "Erreur technique";
            }
            else if (technical && !Failure.IsBusinessError)
            {
                reason = Failure.Cause?.GetType().ToString();
            }
            StringBuilder builder = new StringBuilder();
            builder.Append("Création du compte Code: " + Failure.Account.ShortName + " - Label: " + Failure.Account.Name + " impossible car: " + reason);
            if (technical)
            {
                builder.Append($"\t\t- Exception={Failure.Cause}");
                if (Failure.Cause?.InnerException != null)
                {
                    builder.Append(System.Environment.NewLine);
                    builder.Append($"\t\t- InnerException={Failure.Cause.InnerException}");
                }
                builder.Append(System.Environment.NewLine);
            }
            // This logs on every call, whatever the technical flag, so rendering the same detail
            // twice logs it twice.
            if (!Failure.IsBusinessError)
            {
                logger.Error(Failure.ToString());
            }
            return builder.ToString();
        }
    }
}
