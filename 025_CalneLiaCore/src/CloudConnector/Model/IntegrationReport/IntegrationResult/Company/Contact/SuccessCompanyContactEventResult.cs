/*
 * Successful contact event. The one-argument constructor uses an empty message and the other takes
 * one from the caller. Both set success to true.
 */
namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.IntegrationResult.Company.Contact
{
    public class SuccessCompanyContactEventResult : AbstractCompanyContactEventResult
    {
        public SuccessCompanyContactEventResult(UpdateAction action) : base(action, string.Empty, true)
        {
        }

        public SuccessCompanyContactEventResult(UpdateAction action, string message) : base(action, message, true)
        {
        }
    }
}
