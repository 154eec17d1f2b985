/*
 * Successful trading account update. It forwards the message, action and trading account with the
 * success flag set to true.
 */
using CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting.SharedAccounting;

namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.IntegrationResult.TradingAccount
{
    public class SuccessTradingAccountEvent : AbstractTradingAccountExecuteResult
    {
        public SuccessTradingAccountEvent(string message, UpdateAction action,
            Accounting.SharedAccounting.TradingAccount tradingAccount) : base(message, action, true, tradingAccount)
        {
        }
    }
}
