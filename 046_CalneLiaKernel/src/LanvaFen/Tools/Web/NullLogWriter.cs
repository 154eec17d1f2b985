/*
 * Log writer that throws every message away: Write, Flush and Close do nothing, and MinPrio only
 * stores a value. A shared Instance is provided.
 */
using System.Web;

namespace LanvaFen.Tools.Web
{
    public sealed class NullLogWriter : ILogWriter
    {
        public static readonly NullLogWriter Instance = new NullLogWriter();

        public void Write(object source, LogPrio prio, string message)
        {
        }

        public void Flush()
        {
        }

        public void Close()
        {
        }

        public LogPrio MinPrio
        {
            get;
            set;
        }
    }
}
