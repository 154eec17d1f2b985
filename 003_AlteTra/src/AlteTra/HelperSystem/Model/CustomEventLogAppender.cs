/*
 * An event log appender that adds SiteId and UserId properties from HelperSystemConfig to each
 * logging event, using "provisioning" for either one when it is null. It then writes the event
 * through the base EventLogAppender.
 */
using log4net.Appender;
using log4net.Core;
using AlteTra.HelperSystem.Model;
using log4net.Util;

namespace AlteTra.HelperSystem.Model
{
    /// <summary>
    /// Classe pour la gestion des logs
    /// </summary>
    public class CustomEventLogAppender : EventLogAppender
    {
        protected override void Append(LoggingEvent loggingEvent)
        {
            //Récupère les infos persos.
            ((ReadOnlyPropertiesDictionary)loggingEvent.Properties)["SiteId"] = HelperSystemConfig.OnlineSiteId ?? "provisioning";
            ((ReadOnlyPropertiesDictionary)loggingEvent.Properties)["UserId"] = HelperSystemConfig.OnlineUserId ?? "provisioning";
            base.Append(loggingEvent);
        }
    }
}
