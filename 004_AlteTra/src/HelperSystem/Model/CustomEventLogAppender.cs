/*
 * Stamps each event with site and user identifiers, then writes it to the event log.
 */
using log4net.Appender;
using log4net.Core;

namespace AlteTra.HelperSystem.Model
{
	public class CustomEventLogAppender : EventLogAppender
	{
		protected override void Append(LoggingEvent loggingEvent)
		{
			// Null identifiers fall back to "provisioning".
			loggingEvent.Properties["SiteId"] = (HelperSystemConfig.OnlineSiteId ?? "provisioning");
			loggingEvent.Properties["UserId"] = (HelperSystemConfig.OnlineUserId ?? "provisioning");
			base.Append(loggingEvent);
		}
	}
}
