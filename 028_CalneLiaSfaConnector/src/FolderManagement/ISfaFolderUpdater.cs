/*
 * Contract for pushing a company role's data onto an ERM client, identified by tenant and client
 * id, through a sync context.
 */
using System;
using System.Threading.Tasks;
using System.Threading;
using CalneLia.Core.Model.Contact;

namespace CalneLia.SfaConnector.FolderManagement
{
    public interface ISfaFolderUpdater
    {
        Task UpdateErmClientFromContactAsync(Guid tenantId, Guid ermClientId, SfaFolderSyncContext syncContext, ICompanyRole company, CancellationToken cancellationToken = default(CancellationToken));
    }
}
