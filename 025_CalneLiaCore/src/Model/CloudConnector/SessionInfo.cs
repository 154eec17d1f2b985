/*
 * Holds data about a session: its file, process id, optional HTTP port and whether it was already
 * running.
 */
using System.Xml.Serialization;

namespace CalneLia.Core.Model.CloudConnector
{
    public class SessionInfo
    {
        public string SessionFile { get; set; }
        public int SessionPid { get; set; }
        public int? SessionHttpPort { get; set; }
        public bool IsSessionAlreadyRunning { get; set; }
    }
}
