/*
 * Records a time line that could not be applied, together with its business error code and an
 * optional cause exception.
 */
using System;

namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.Invoicing
{
    public class FailureTimeLineExecuteResult : AbstractTimeLineExecuteResult
    {
        /// <summary>
        /// True for every code except MysteriousError, so only the unknown-error case counts as
        /// non-business.
        /// </summary>
        public bool IsBusinessError
        {
            get
            {
                return BusinessError != InvoicingBusinessError.MysteriousError;
            }
        }

        public InvoicingBusinessError BusinessError { get; }

        public Exception Cause { get; }

        public FailureTimeLineExecuteResult(string message, InvoicingTimeLine timeLine, UpdateAction updateAction, InvoicingBusinessError businessError, Exception cause) : base(message, timeLine, updateAction)
        {
            BusinessError = businessError;
            Cause = cause;
        }
    }
}
