/*
 * Result of one account update event. It fixes the event type to AccountUpdateEvent and passes no
 * parts, so the base substitutes an empty list. It keeps the account concerned, and its success
 * and failure subclasses set the success flag.
 */
using CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting.SharedAccounting;
using CalneLia.Core.CloudConnector.Model.IntegrationReport.IntegrationResult.Event;

namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.IntegrationResult.Account
{
    public class AbstractAccountExecuteResult : AbstractEventExecuteResult
    {
        public Accounting.SharedAccounting.Account Account { get; }

        public AbstractAccountExecuteResult(string message, UpdateAction action, bool success,
            Accounting.SharedAccounting.Account account) : base(SharedAccountingEventType.AccountUpdateEvent, message, action,
            success, null)
        {
            Account = account;
        }
    }
}
