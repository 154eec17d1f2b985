/*
 * Base for the immutable outcome of applying one invoicing time line: the line, the action
 * attempted and a message, all fixed at construction.
 */
namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.Invoicing
{
    public abstract class AbstractTimeLineExecuteResult
    {
        public InvoicingTimeLine TimeLine { get; }
        public UpdateAction UpdateAction { get; }
        public string Message { get; }

        protected AbstractTimeLineExecuteResult(string message, InvoicingTimeLine timeLine, UpdateAction updateAction)
        {
            TimeLine = timeLine;
            Message = message;
            UpdateAction = updateAction;
        }
    }
}
