/*
 * Successful company event, with an empty message by default or a caller-supplied one. Success is
 * always true.
 */
namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.IntegrationResult.Company
{
    public class SuccessCompanyEventResult : AbstractCompanyEventResult
    {
        public SuccessCompanyEventResult(UpdateAction action) : base(action, string.Empty, true)
        {
        }

        public SuccessCompanyEventResult(UpdateAction action, string message) : base(action, message, true)
        {
        }
    }
}
