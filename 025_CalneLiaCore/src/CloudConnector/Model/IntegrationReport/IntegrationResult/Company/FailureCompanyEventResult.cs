/*
 * Failed company event, marked unsuccessful, with a CRM business error code. A code of None means
 * no business rule was at fault. No exception is kept.
 */
using CalneLia.Core.CloudConnector.Model.IntegrationReport.Crm;
namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.IntegrationResult.Company
{
    public class FailureCompanyEventResult : AbstractCompanyEventResult
    {
        public CrmBusinessError BusinessError { get; }
        public bool IsBusinessError => BusinessError != CrmBusinessError.None;

        public FailureCompanyEventResult(UpdateAction action, CrmBusinessError businessError,
            string message) : base(action, message, false)
        {
            BusinessError = businessError;
        }
    }
}
