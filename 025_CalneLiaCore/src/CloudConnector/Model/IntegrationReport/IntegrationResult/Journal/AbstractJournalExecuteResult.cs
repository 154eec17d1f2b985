/*
 * Result of one journal update, typed as JournalUpdateEvent with no parts, which the base turns
 * into an empty list. It keeps the journal concerned, and subclasses set the success flag.
 */
using CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting.SharedAccounting;
using CalneLia.Core.CloudConnector.Model.IntegrationReport.IntegrationResult.Event;

namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.IntegrationResult.Journal
{
    public class AbstractJournalExecuteResult : AbstractEventExecuteResult
    {
        public AccountingJournal Journal { get; }

        public AbstractJournalExecuteResult(string message, UpdateAction action, bool success,
            AccountingJournal journal) : base(SharedAccountingEventType.JournalUpdateEvent,
            message, action, success, null)
        {
            Journal = journal;
        }
    }
}
