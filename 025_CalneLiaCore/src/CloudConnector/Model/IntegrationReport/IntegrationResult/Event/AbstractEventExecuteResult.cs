/*
 * Common base for event results for accounts, journals, trading accounts, companies, contacts and
 * generic events. It holds the event type, update action, success flag, message, and the
 * per-element results that make up the event. Only Success is read-only; the other members are
 * public fields.
 */
using CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting;
using System;
using System.Collections.Generic;

namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.IntegrationResult.Event
{
    public abstract class AbstractEventExecuteResult
    {
        public SharedAccountingEventType EventType;
        public UpdateAction Action;
        public bool Success { get; }
        public string Message;
        public List<AbstractBaseElementExecuteResult> Parts;

        protected AbstractEventExecuteResult(SharedAccountingEventType eventType, string message, UpdateAction action,
           bool success, List<AbstractBaseElementExecuteResult> parts)
        {
            Message = message;
            Action = action;
            EventType = eventType;
            // A null parts list is replaced by an empty one, so Parts can be enumerated straight
            // after construction.
            Parts = parts ?? new List<AbstractBaseElementExecuteResult>();
            Success = success;
        }
    }
}
