/*
 * Successful journal update. It passes the message, action and journal on with the success flag
 * set to true.
 */
using CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting.SharedAccounting;
namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.IntegrationResult.Journal
{
    public class SuccessJournalEvent : AbstractJournalExecuteResult
    {
        public SuccessJournalEvent(string message, UpdateAction action,
            AccountingJournal journal) : base(message, action, true, journal)
        {
        }
    }
}
