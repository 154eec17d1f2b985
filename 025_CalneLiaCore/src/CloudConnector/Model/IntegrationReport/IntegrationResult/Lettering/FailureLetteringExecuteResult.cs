/*
 * Failed lettering of a line. It adds an accounting business error code and an optional exception
 * to the line, letter, action and UUID. IsBusinessError is true for any code but None, so None
 * marks a failure that is not a business rule rejection.
 */
using System;
using CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting;
using CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting.SharedAccounting;
using CalneLia.Core.Model.Accounting;

namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.IntegrationResult.Lettering
{
    public class FailureLetteringExecuteResult : AbstractLetteringExecuteResult
    {
        public AccountingBusinessError BusinessError { get; }
        public bool IsBusinessError => BusinessError != AccountingBusinessError.None;
        public Exception Cause { get; }

        public FailureLetteringExecuteResult(string message, AccountLetter accountLetter, IAccountingLine letteringLine,
              UpdateAction action, Guid lineUuid, AccountingBusinessError businessError,
            Exception cause) : base(
              message, accountLetter, letteringLine, action, lineUuid)
        {
            BusinessError = businessError;
            Cause = cause;
        }

        /// <summary>
        /// Prints business error, line, letter and cause, each separated by a comma and a new line.
        /// The UUID and the action are not printed, and a null line or cause shows as empty.
        /// </summary>
        public override string ToString()
        {
            return "BusinessError = " + BusinessError + "," + Environment.NewLine +
                "Line = " + Ligne + "," + Environment.NewLine +
                "AccountLetter = " + AccountLetter + "," + Environment.NewLine +
                "Cause = " + Cause;
        }
    }
}
