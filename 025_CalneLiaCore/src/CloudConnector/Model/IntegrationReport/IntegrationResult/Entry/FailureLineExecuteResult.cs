/*
 * Failed entry line. It keeps the line, an accounting business error code and an optional
 * exception next to the message. Any code other than None is a business error, and None signals a
 * failure of another kind.
 */
using CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting;
using CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting.SharedAccounting;
using System;

namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.IntegrationResult.Entry
{
    public class FailureLineExecuteResult : AbstractLineExecuteResult
    {
        public bool IsBusinessError => BusinessError != AccountingBusinessError.None;
        public AccountingBusinessError BusinessError { get; }
        public Exception Cause { get; }

        public FailureLineExecuteResult(string message, EntryLine line, AccountingBusinessError businessError,
            Exception cause) : base(message, line)
        {
            BusinessError = businessError;
            Cause = cause;
        }

        /// <summary>
        /// Three lines: business error, line and cause. A null line or cause prints as an empty
        /// value.
        /// </summary>
        public override string ToString()
        {
            return "BusinessError = " + BusinessError + "," + Environment.NewLine + "Line = " + Line + "," +
                   Environment.NewLine + "Cause = " + Cause;
        }
    }
}
