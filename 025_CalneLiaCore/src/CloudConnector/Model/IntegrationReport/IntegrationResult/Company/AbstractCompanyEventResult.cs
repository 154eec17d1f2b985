/*
 * Result of a company event, typed as CompanyEvent with an empty parts list. Group code, company
 * name and company code start as empty strings rather than null and can be set after construction.
 */
using CalneLia.Core.CloudConnector.Model.IntegrationReport.IntegrationResult.Event;

namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.IntegrationResult.Company
{
    public class AbstractCompanyEventResult : AbstractEventExecuteResult
    {
        public string GroupCode { get; set; } = string.Empty;
        public string CompanyName { get; set; } = string.Empty;
        public string CompanyCode { get; set; } = string.Empty;

        public AbstractCompanyEventResult(UpdateAction action, string message, bool success) : base(SharedAccountingEventType.CompanyEvent,
            message, action, success,
            null)
        {
        }
    }
}
