/*
 * Successful entry line, always carrying the message "OK" and the line it concerns.
 */
using CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting.SharedAccounting;

namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.IntegrationResult.Entry
{
    public class SuccessLineExecuteResult : AbstractLineExecuteResult
    {
        public SuccessLineExecuteResult(EntryLine line) : base("OK", line)
        {
        }
    }
}
