/*
 * Contract for sessions keyed by an auth0 string: start or register a session, test whether one
 * exists and return its info, or check whether it is ready.
 */
using CalneLia.SfaConnector.Models;

namespace CalneLia.SfaConnector
{
    /// <summary>
    /// Manage a MySage/SfA authenticated session
    /// </summary>
    public interface ISfaSessionService
    {
        bool IsSessionReady(string auth0);

        bool SessionExists(string auth0, out SfaSessionInfo sessionInfo);

        void StartSession(string auth0);

        void RegisterSession(string auth0, SfaSessionInfo sessionInfo);
    }
}
