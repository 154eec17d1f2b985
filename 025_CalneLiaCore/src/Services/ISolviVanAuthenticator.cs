/*
 * Parameterless authentication that returns a collaborator, plus a separate post-authentication
 * step.
 */
using CalneLia.Core.Model.Site;

namespace CalneLia.Core.Services
{
    public interface ISolviVanAuthenticator
    {
        ICollaborator Authenticate();
        void PostAuthentication();
    }
}
