/*
 * Failed event whose parts are entry results. It hands everything to the generic failure event,
 * which sets success to false. It adds a journal code and an entry count, which the constructor
 * does not set, so they start as null and zero until assigned.
 */
using CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting;
using CalneLia.Core.CloudConnector.Model.IntegrationReport.IntegrationResult.Event;
using System;
using System.Collections.Generic;

namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.IntegrationResult.Entry
{
    public class FailureEventEntryExecuteResult : FailureEventExecuteResult
    {
        public string JournalCode { get; set; }
        public int EntriesCount { get; set; }

        public FailureEventEntryExecuteResult(SharedAccountingEventType eventType, string message, UpdateAction action,
            List<AbstractBaseElementExecuteResult> parts, AccountingBusinessError businessError,
            Exception cause) : base(eventType, message, action, parts, businessError, cause) 
        {

        }
    }
}
