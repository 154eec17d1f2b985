/*
 * Authenticates a collaborator by auth0 id and user id, either synchronously or asynchronously,
 * and offers post-authentication steps. The async post-authentication can also create a user and
 * return the resulting collaborator.
 */
using CalneLia.Core.Model.Site;
using System.Threading;
using System.Threading.Tasks;

namespace CalneLia.Core.Services
{
    public interface ISfaAuthenticator
    {
        ICollaborator Authenticate(string auth0Id, string userId);
        void PostAuthentication();
        bool IsSubjectAuthenticated(string auth0Id);
        Task<ICollaborator> AuthenticateAsync(string auth0, string userId, CancellationToken cancellationToken);

        Task PostAuthenticationAsync(CancellationToken cancellationToken = default);
        Task<ICollaborator> PostAuthenticationCreateUserAsync(string auth0, CancellationToken cancellationToken = default);
    }
}
