/*
 * Successful account update. It passes the message, action and account on with the success flag
 * set to true and keeps no error information.
 */
using CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting.SharedAccounting;

namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.IntegrationResult.Account
{
    public class SuccessAccountEvent : AbstractAccountExecuteResult
    {
        public SuccessAccountEvent(string message, UpdateAction action,
            Accounting.SharedAccounting.Account account) : base(message, action, true, account)
        {
        }
    }
}
