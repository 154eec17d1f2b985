/*
 * Contract for looking up a collaborator by auth0 string and email, with an optional cancellation
 * token.
 */
using CalneLia.Core.Model.Site;
using System.Threading;
using System.Threading.Tasks;

namespace CalneLia.SfaConnector
{
    internal interface IUsersRepository
    {
        Task<ICollaborator> GetCollaboratorByAuth0Async(string auth0, string email, CancellationToken cancellationToken = default(CancellationToken));
    }
}
