/*
 * Contract for folder access keyed by ERM client, business id or company code: getting or creating
 * folders, checking user access, reading the ERM client, and syncing a folder in either direction.
 */
using CalneLia.BusinessCloud.Erm.Responses;
using CalneLia.BusinessCloud.Organisation.Response;
using CalneLia.Core.Model.Contact;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace CalneLia.SfaConnector.FolderManagement
{
    public interface ISfaFoldersRepository
    {
        Task<ICompanyRole> GetOrCreateFolderByErmClientIdAsync(Guid tenantId, Guid ermClientId, CancellationToken cancellationToken);

        Task<ICompanyRole> GetEntityByBusinessIdAsync(Guid businessId, CancellationToken cancellationToken);

        /// <summary>
        /// This member is synchronous, unlike the others, and takes the company code as a string.
        /// </summary>
        Guid GetErmClientIdByCompanyCode(string companyId);

        Task<bool> GetUserHasAccessToClientAsync(Guid tenantId, Guid clientId, Guid userId, CancellationToken cancellationToken);

        Task<GetClientByIdResponse> GetErmClientByIdAsync(Guid tenantId, Guid clientId, CancellationToken cancellationToken);

        /// <summary>
        /// The two sync members take the client id before the tenant id, the reverse of the other
        /// members. The inbound sync returns the role, while the outbound sync returns only a Task.
        /// </summary>
        Task<ICompanyRole> InboundSyncFolderAsync(Guid ermClientId, Guid tenantId, CancellationToken cancellationToken);

        Task OutboundSyncFolderAsync(Guid ermClientId, Guid tenantId, CancellationToken cancellationToken);
    }
}
