/*
 * Contract for a per-client store of sync contexts: look one up, store one from an ERM client
 * response, and check whether a client needs updating given its update time.
 */
using CalneLia.BusinessCloud.Erm.Responses;
using System;

namespace CalneLia.SfaConnector.FolderManagement
{
    internal interface ISfaFoldersSyncContext
    {
        bool TryGet(Guid clientId, out SfaFolderSyncContext syncContext);

        void AddOrUpdate(GetClientByIdResponse client);

        bool NeedUpdate(Guid clientId, DateTimeOffset? updatedAt);
    }
}
