/*
 * Failed contact event, always unsuccessful, carrying a CRM business error code. IsBusinessError
 * is true for any code other than None. Unlike the accounting failures, it keeps no exception.
 */
using CalneLia.Core.CloudConnector.Model.IntegrationReport.Crm;
namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.IntegrationResult.Company.Contact
{
    public class FailureCompanyContactEventResult : AbstractCompanyContactEventResult
    {
        public CrmBusinessError BusinessError { get; }

        public bool IsBusinessError => BusinessError != CrmBusinessError.None;

        public FailureCompanyContactEventResult(UpdateAction action, CrmBusinessError businessError,
            string message) : base(action, message, false)
        {
            BusinessError = businessError;
        }
    }
}
