/*
 * Successful event with its parts. The first constructor fixes the message to "OK" and the second
 * takes one from the caller. A null parts list becomes empty in the base.
 */
using System.Collections.Generic;

namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.IntegrationResult.Event
{
    public class SuccessEventExecuteResult : AbstractEventExecuteResult
    {
        public SuccessEventExecuteResult(SharedAccountingEventType eventType,
            UpdateAction action, List<AbstractBaseElementExecuteResult> parts) : base(eventType, "OK", action, true,
            parts)
        {
        }

        public SuccessEventExecuteResult(SharedAccountingEventType eventType, string message,
            UpdateAction action, List<AbstractBaseElementExecuteResult> parts) : base(eventType, message, action, true,
            parts)
        {
        }
    }
}
