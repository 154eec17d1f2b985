/*
 * Writes log messages at or above MinPrio (Info by default) to the local Windows event log under
 * the source name given at construction. The source is created in the Application log the first
 * time it is missing. Any failure, such as missing rights to create the source, is swallowed and
 * the message is dropped.
 */
using System.Diagnostics;
using System.Web;

namespace LanvaFen.Tools.Web
{
    public sealed class EventLogWriter : ILogWriter
    {
        public EventLogWriter(string source)
        {
            MinPrio = LogPrio.Info;

            Source = source;
        }

        public string Source
        {
            get;
            private set;
        }

        public LogPrio MinPrio
        {
            get;
            set;
        }

        public void Write(object source, LogPrio prio, string message)
        {
            if (prio >= MinPrio)
            {
                try
                {
                    if (!EventLog.SourceExists(this.Source, "."))
                    {
                        EventLog.CreateEventSource(this.Source, "Application");
                    }

                    EventLog.WriteEntry(this.Source, message, ConvertEntryType(prio));
                }
                catch
                {
                }
            }
        }

        public void Flush()
        {
        }

        public void Close()
        {
        }

        /// <summary>
        /// Trace, Debug, Info and any unlisted priority map to Information. Error and Fatal both
        /// map to Error.
        /// </summary>
        private EventLogEntryType ConvertEntryType(LogPrio prio)
        {
            switch (prio)
            {
                case LogPrio.Trace:
                case LogPrio.Debug:
                case LogPrio.Info:
                    return EventLogEntryType.Information;

                case LogPrio.Error:
                case LogPrio.Fatal:
                    return EventLogEntryType.Error;

                case LogPrio.Warning:
                    return EventLogEntryType.Warning;

                default:
                    return EventLogEntryType.Information;
            }
        }
    }
}
