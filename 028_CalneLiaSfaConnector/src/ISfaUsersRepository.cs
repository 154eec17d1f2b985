/*
 * Contract for getting collaborators from auth0, user id and email, creating them from
 * organisation service users when needed, and syncing an existing one.
 */
using CalneLia.Core.Model.Site;
using CalneLia.BusinessCloud.Organisation.Response;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace CalneLia.SfaConnector
{
    internal interface ISfaUsersRepository
    {
        Task<ICollaborator> GetOrCreateCollaboratorAsync(string auth0, Guid userId, string email, CancellationToken cancellationToken);

        /// <summary>
        /// This member is synchronous and returns nothing, so callers get no result back from the
        /// sync.
        /// </summary>
        void SyncCollaboratorIfRequired(string auth0, VelnoVelUser user);

        Task<ICollaborator> CreateCollaboratorAsync(VelnoVelUser orgServiceUser, CancellationToken cancellationToken);
    }
}
