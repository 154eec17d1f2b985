/*
 * Describes one rejected time line for the integration report. It is built from a failed time line
 * result and passes the line id and failure message to the rejected-details base. ToString builds
 * a single French line listing the action, date, ids, names, time, quantity, label and a reason.
 * The reason's wording depends on technical mode and on whether the failure is a business error.
 * In technical mode it appends the line UUID and exception details, and failures that are not
 * business errors are also logged.
 */
using CalneLia.Core.Log;
using System;
using System.Text;

namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.Invoicing
{
    public class TimeLineRejectedDetails: AbstractRejectedDetails
    {
        public InvoicingBusinessError Code { get; set; }
       
        public FailureTimeLineExecuteResult Failure { get; }

        /// <summary>
        /// The failure must not be null, since its time line id is read before the body runs.
        /// </summary>
        public TimeLineRejectedDetails(FailureTimeLineExecuteResult failure)
        : base(failure.TimeLine.Id.ToString(), failure.Message)
        {
            Failure = failure;
        }
       
        public override string ToString(bool technical, ILogger logger)
        {

            // The three branches cover every combination of flags, so the base reason is always
            // replaced. A business error shows the failure message. Any other failure shows a
            // generic label, or in technical mode the exception type name, which is empty when
            // there is no cause.
            var reason = Reason;

            if (!technical && !Failure.IsBusinessError)
                reason = "Erreur technique";
            else if (technical && !Failure.IsBusinessError)
                reason = Failure.Cause?.GetType().ToString();
            else if (Failure.IsBusinessError)
                reason = Failure.Message;

            var rapport = new StringBuilder();
            rapport.Append($"{GetActionInFrench()} - ");
            // Day, month and year are not zero padded, so single-digit days and months print as
            // one digit.
            rapport.Append($"{"Date"} : {Failure.TimeLine.Date.Day}/{Failure.TimeLine.Date.Month}/{Failure.TimeLine.Date.Year} | ");
            rapport.Append($"{"Identifiant de la ligne"} : {Failure.TimeLine.Id} | ");
            rapport.Append($"{"Identifiant de l'activité"} : {Failure.TimeLine.ActivityName} ({Failure.TimeLine.ActivityId}) | ");
            rapport.Append($"{"Identifiant du collaborateur"} : {Failure.TimeLine.EmployeeName} ({Failure.TimeLine.EmployeeId}) | ");
            rapport.Append($"{"Identifiant de la mission"} : {Failure.TimeLine.ProjectName} ({Failure.TimeLine.ProjectId}) | ");
            rapport.Append($"{"Temps passé"} : {Failure.TimeLine.Number} | ");
            rapport.Append($"{"Quantité"} : {Failure.TimeLine.Quantity} | ");
            rapport.Append($"Libellé : {Failure.TimeLine.Title} | ");
            rapport.Append($"Raison : {reason}");

            // Technical details follow on new lines, tab-indented under the reject entry. The
            // exception block appears only when a cause exists, and it includes the inner
            // exception when there is one.
            if (technical)
            {
                rapport.Append(Environment.NewLine);
                rapport.Append($"\t\t\t- Line UUID={Failure.TimeLine.Id}");
                rapport.Append(Environment.NewLine);

                if (Failure?.Cause != null)
                {
                    rapport.Append($"\t\t\t- Exception={Failure.Cause}");

                    if (Failure.Cause?.InnerException != null)
                    {
                        rapport.Append(Environment.NewLine);
                        rapport.Append($"\t\t\t- InnerException={Failure.Cause.InnerException}");
                    }
                    
                    rapport.Append(Environment.NewLine);
                }
            }

            // Failures that are not business errors are logged in both modes, each time this
            // method runs, so rendering the same reject twice logs it twice.
            if (!Failure.IsBusinessError)
                logger.Error(Failure.ToString());

            return rapport.ToString();
        }
        
        /// <summary>
        /// Any action other than Add, Update or Delete yields "Invalide".
        /// </summary>
        private string GetActionInFrench()
        {
            switch (Failure.UpdateAction)
            {
                case UpdateAction.Add:
                    return "Ajout";
                case UpdateAction.Update:
                    return "Modification";
                case UpdateAction.Delete:
                    return "Suppression";
                default:
                    return "Invalide";
            }
        }
    }
}
