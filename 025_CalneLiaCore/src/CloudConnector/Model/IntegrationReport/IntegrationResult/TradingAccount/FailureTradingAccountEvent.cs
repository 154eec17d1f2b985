/*
 * Failed trading account update, always unsuccessful. It holds the trading account, an accounting
 * business error code and an optional exception. Any code other than None counts as a business
 * error, and None marks a failure of another kind.
 */
using System;
using CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting;
using CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting.SharedAccounting;

namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.IntegrationResult.TradingAccount
{
    public class FailureTradingAccountEvent : AbstractTradingAccountExecuteResult
    {
        public AccountingBusinessError BusinessError { get; }
        public bool IsBusinessError => BusinessError != AccountingBusinessError.None;
        public Exception Cause { get; }

        public FailureTradingAccountEvent(string message, UpdateAction action, Accounting.SharedAccounting.TradingAccount tradingAccount,
            AccountingBusinessError businessError, Exception cause) : base(
              message, action, false, tradingAccount)
        {
            BusinessError = businessError;
            Cause = cause;
        }

        /// <summary>
        /// Four lines: business error, trading account, action and cause. Each line but the last
        /// ends with a comma, and a null trading account or cause prints as an empty value.
        /// </summary>
        public override string ToString()
        {
            return "BusinessError = " + BusinessError + "," + Environment.NewLine +
                "TradingAccount = " + TradingAccount + "," + Environment.NewLine +
                "UpdateAction = " + Action + "," + Environment.NewLine +
                "Cause = " + Cause;
        }
    }
}
