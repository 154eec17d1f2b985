/*
 * Result of a contact event tied to a company, typed as ContactEvent with an empty parts list.
 * Company id, company name and role type start as empty strings and can be set after construction.
 * The constructor takes the action before the message, unlike its base.
 */
using CalneLia.Core.CloudConnector.Model.IntegrationReport.IntegrationResult.Event;

namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.IntegrationResult.Company.Contact
{
    public class AbstractCompanyContactEventResult : AbstractEventExecuteResult
    {
        public string CompanyId { get; set; } = string.Empty;
        public string CompanyName { get; set; } = string.Empty;
        public string RoleType { get; set; } = string.Empty;

        public AbstractCompanyContactEventResult(UpdateAction action, string message, bool success) : base(SharedAccountingEventType.ContactEvent,
            message, action, success,
            null)
        {
        }
    }
}
