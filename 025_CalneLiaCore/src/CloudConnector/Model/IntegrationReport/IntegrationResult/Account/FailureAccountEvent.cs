/*
 * Failed account update, always marked unsuccessful. It records the account, an accounting
 * business error code and an optional exception. A code other than None marks a business rule
 * rejection, and None marks a failure of another kind.
 */
using System;
using CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting;
using CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting.SharedAccounting;

namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.IntegrationResult.Account
{
    public class FailureAccountEvent : AbstractAccountExecuteResult
    {
        public AccountingBusinessError BusinessError { get; }
        public bool IsBusinessError => BusinessError != AccountingBusinessError.None;
        public Exception Cause { get; }

        public FailureAccountEvent(string message, UpdateAction action, Accounting.SharedAccounting.Account account,
            AccountingBusinessError businessError, Exception cause) : base(
              message, action, false, account)
        {
            BusinessError = businessError;
            Cause = cause;
        }

        /// <summary>
        /// Four lines: business error, account, action and cause. Every line but the last ends with
        /// a comma, and a null account or cause prints as an empty value.
        /// </summary>
        public override string ToString()
        {
            return "BusinessError = " + BusinessError + "," + Environment.NewLine +
                "Account = " + Account + "," + Environment.NewLine +
                "UpdateAction = " + Action + "," + Environment.NewLine +
                "Cause = " + Cause;
        }
    }
}
