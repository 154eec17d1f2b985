/*
 * Result of one trading account update, typed as TradingAccountUpdateEvent. It passes no parts, so
 * the base supplies an empty list, and it keeps the trading account concerned. Subclasses decide
 * the success flag.
 */
using CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting.SharedAccounting;
using CalneLia.Core.CloudConnector.Model.IntegrationReport.IntegrationResult.Event;

namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.IntegrationResult.TradingAccount
{
    public class AbstractTradingAccountExecuteResult : AbstractEventExecuteResult
    {
        public Accounting.SharedAccounting.TradingAccount TradingAccount { get; }

        public AbstractTradingAccountExecuteResult(string message, UpdateAction action, bool success,
            Accounting.SharedAccounting.TradingAccount tradingAccount) : base(SharedAccountingEventType.TradingAccountUpdateEvent, message,
            action, success, null)
        {
            TradingAccount = tradingAccount;
        }

    }
}
