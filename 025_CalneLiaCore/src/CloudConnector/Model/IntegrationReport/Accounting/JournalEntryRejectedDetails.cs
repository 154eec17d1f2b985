/*
 * Describes one rejected journal line and renders it as a single French line listing action, date,
 * account, document, description, comment, debit, credit and reason. The reason follows the same
 * business and technical rules as the account variant, except that business errors always show the
 * failure message. Technical output adds the line UUID and, when there is a cause, the exception
 * with its inner exception. Non-business failures are also logged.
 */
using CalneLia.Core.CloudConnector.Model.IntegrationReport.IntegrationResult.Entry;
using CalneLia.Core.Log;
using System;
using System.Text;
using static CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting.SharedAccounting.LineStatus;

namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting
{
    public class JournalEntryRejectedDetails : AbstractRejectedDetails
    {
        private readonly FailureLineExecuteResult Failure;

        /// <summary>
        /// The line's original document reference becomes the base identifier, and the failure
        /// message becomes the base reason.
        /// </summary>
        public JournalEntryRejectedDetails(FailureLineExecuteResult failure) : base(failure.Line.OriginalDocumentReference, failure.Message)
        {
            Failure = failure;
        }

        /// <summary>
        /// Maps the line status to a French action word, and any status other than Added, Updated
        /// or Deleted shows as Invalide.
        /// </summary>
        private string GetActionInFrench()
        {
            switch (Failure.Line.Status)
            {
                case Added:
                    return "Ajout";
                case Updated:
                    return "Modification";
                case Deleted:
                    return "Suppression";
                default:
                    return "Invalide";
            }
        }

        public override string ToString(bool technical, ILogger logger)
        {
            string reason = Reason;
            if (!technical && !Failure.IsBusinessError)
            {
                reason = "Erreur technique";
            }
            else if (technical && !Failure.IsBusinessError)
            {
                reason = Failure.Cause?.GetType().ToString();
            }
            else if (Failure.IsBusinessError)
            {
                reason = Failure.Message;
            }
            StringBuilder builder = new StringBuilder();
            builder.Append(this.GetActionInFrench() + " - ");
            // Day, month and year are printed as plain numbers, with no zero padding.
            builder.Append($"Date: {Failure.Line.Date.Day}/{Failure.Line.Date.Month}/{Failure.Line.Date.Year} | ");
            builder.Append("Cpte: " + Failure.Line.FinancialAccountReference + " | ");
            builder.Append("Pièce: " + Failure.Line.OriginalDocumentReference + " | ");
            builder.Append("Libellé: " + Failure.Line.Description + " | ");
            builder.Append("Commentaire: " + Failure.Line.Comment + " | ");
            builder.Append($"D: {Failure.Line.Debit} | ");
            builder.Append($"C: {Failure.Line.Credit} | ");
            builder.Append("Raison: " + reason);
            if (technical)
            {
                builder.Append(System.Environment.NewLine);
                builder.Append($"\t\t\t- Line UUID={Failure.Line.Uuid}");
                builder.Append(System.Environment.NewLine);
                // The UUID is always printed in technical mode, but the exception lines appear
                // only when a cause exists.
                if (Failure?.Cause != null)
                {
                    builder.Append($"\t\t\t- Exception={Failure.Cause}");
                    if (Failure.Cause?.InnerException != null)
                    {
                        builder.Append(System.Environment.NewLine);
                        builder.Append($"\t\t\t- InnerException={Failure.Cause.InnerException}");
                    }
                    builder.Append(System.Environment.NewLine);
                }
            }
            // Non-business failures are logged on every call, so each rendering logs once more.
            if (!Failure.IsBusinessError)
            {
                logger.Error(Failure.ToString());
            }
            return builder.ToString();
        }
    }
}
