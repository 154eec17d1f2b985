/*
 * Base for the outcome of a single entry line. It adds the line itself to the message held by the
 * element result base.
 */
using CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting.SharedAccounting;

namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.IntegrationResult.Entry
{
    public abstract class AbstractLineExecuteResult : AbstractBaseElementExecuteResult
    {
        public EntryLine Line { get; }

        protected AbstractLineExecuteResult(string message, EntryLine line) : base(message)
        {
            Line = line;
        }
    }
}
