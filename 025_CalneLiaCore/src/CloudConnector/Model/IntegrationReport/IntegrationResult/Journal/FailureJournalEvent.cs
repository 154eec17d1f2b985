/*
 * Failed journal update, always unsuccessful. It holds the journal, an accounting business error
 * code and an optional exception. A code of None means the failure is not a business rule
 * rejection.
 */
using System;
using CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting;
using CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting.SharedAccounting;
namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.IntegrationResult.Journal
{
    public class FailureJournalEvent : AbstractJournalExecuteResult
    {
        public AccountingBusinessError BusinessError { get; }
        public bool IsBusinessError => BusinessError != AccountingBusinessError.None;
        public Exception Cause { get; }

        public FailureJournalEvent(string message, UpdateAction action,
            AccountingJournal journal, AccountingBusinessError businessError,
            Exception cause) : base(
            message, action, false, journal)
        {
            BusinessError = businessError;
            Cause = cause;
        }

        /// <summary>
        /// Four lines: business error, journal, action and cause. Each line but the last ends with
        /// a comma, and a null journal or cause prints as an empty value.
        /// </summary>
        public override string ToString()
        {
            return "BusinessError = " + BusinessError + "," + Environment.NewLine +
                "Journal = " + Journal + "," + Environment.NewLine +
                "UpdateAction = " + Action + "," + Environment.NewLine +
                "Cause = " + Cause;
        }
    }
}
