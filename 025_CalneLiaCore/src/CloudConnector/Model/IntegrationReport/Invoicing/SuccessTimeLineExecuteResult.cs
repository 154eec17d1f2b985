/*
 * Successful outcome of applying a time line, whose message is always "OK".
 */
namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.Invoicing
{
    public class SuccessTimeLineExecuteResult : AbstractTimeLineExecuteResult
    {
        public SuccessTimeLineExecuteResult(InvoicingTimeLine timeLine, UpdateAction updateAction) : base("OK", timeLine, updateAction)
        {

        }
    }
}
