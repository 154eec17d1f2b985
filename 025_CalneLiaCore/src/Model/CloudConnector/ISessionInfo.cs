/*
 * Session details: the session file, the process id, an optional HTTP port, and whether a session
 * is already running.
 */
namespace CalneLia.Core.Model.CloudConnector
{
    public interface ISessionInfo
    {
        string SessionFile { get; set; }

        int SessionPid { get; set; }

        int? SessionHttpPort { get; set; }
        
        bool IsSessionAlreadyRunning { get; set; }
    }
}
