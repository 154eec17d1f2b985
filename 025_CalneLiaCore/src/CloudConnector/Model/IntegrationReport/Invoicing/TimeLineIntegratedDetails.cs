/*
 * Describes one successfully applied time line for the integration report. Its id is the time
 * line's Guid as text. ToString builds one French line: the action word, then the date, ids with
 * names, elapsed time, quantity and title, each closed by " | ".
 */
using System.Linq;
using System.Text;

namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.Invoicing
{
    public class TimeLineIntegratedDetails : AbstractIntegratedDetails
    {
        /// <summary>
        /// Dereferences success.TimeLine while building the base argument, so a null result or time
        /// line throws before any field is set.
        /// </summary>
        public TimeLineIntegratedDetails(SuccessTimeLineExecuteResult success) : base(success.TimeLine.Id.ToString())
        {
            Success = success;
        }

        public InvoicingBusinessError Code { get; set; }

        public SuccessTimeLineExecuteResult Success { get; }

        public override string ToString()
        {

            StringBuilder text = new StringBuilder();
            text.Append(GetActionInFrench() + " - ");
            // Day and month are not zero-padded, so day 5 of month 3 shows as 5/3/ followed by the
            // full year.
            text.Append($"{ConnectorConst.termDate} : {Success.TimeLine.Date.Day}/{Success.TimeLine.Date.Month}/{Success.TimeLine.Date.Year} | ");
            text.Append($"{ConnectorConst.termIdentifiantLigne} : {Success.TimeLine.Id} | ");
            text.Append($"{ConnectorConst.termIdentifiantActivite} : {Success.TimeLine.ActivityName} ({Success.TimeLine.ActivityId}) | ");
            text.Append($"{ConnectorConst.termIdentifiantCollaborateur} : {Success.TimeLine.EmployeeName} ({Success.TimeLine.EmployeeId}) | ");
            text.Append($"{ConnectorConst.termIdentifiantMission} : {Success.TimeLine.ProjectName} ({Success.TimeLine.ProjectId}) | ");
            text.Append($"{ConnectorConst.termTempsPasse} : {Success.TimeLine.Number} | ");
            text.Append($"{ConnectorConst.termQuantite} : {Success.TimeLine.Quantity} | ");
            text.Append($"Libellé : " + Success.TimeLine.Title + " | ");
            return text.ToString();
        }

        string GetActionInFrench()
        {
            // Add, Update and Delete map to Ajout, Modification and Suppression; any other value
            // gives Invalide.
            switch (Success.UpdateAction)
            {
                case UpdateAction.Add: return ConnectorConst.termAjoutUpdateAction;
                case UpdateAction.Update: return ConnectorConst.termModificationUpdateAction;
                case UpdateAction.Delete: return ConnectorConst.termSuppressionUpdateAction;
                default: return ConnectorConst.termInvalideUpdateAction;
            }
        }
    }
}
