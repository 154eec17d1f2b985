/*
 * Failed event with its parts and success forced to false. It adds an accounting business error
 * code and an optional exception. IsBusinessError is true for any code other than None, so None
 * marks a failure that is not a business rule rejection.
 */
using CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting;
using System;
using System.Collections.Generic;

namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.IntegrationResult.Event
{
    public class FailureEventExecuteResult : AbstractEventExecuteResult
    {
        public AccountingBusinessError BusinessError { get; }
        public bool IsBusinessError => BusinessError != AccountingBusinessError.None;
        public Exception Cause { get; }

        public FailureEventExecuteResult(SharedAccountingEventType eventType, string message, UpdateAction action,
            List<AbstractBaseElementExecuteResult> parts, AccountingBusinessError businessError,
            Exception cause) : base(
            eventType, message, action, false, parts)
        {
            BusinessError = businessError;
            Cause = cause;
        }
    }
}
