/*
 * Synchronizes accounting in two async calls. The first gets a sync context for a business Guid.
 * The second takes a sync context together with an accounting period, and both calls accept a
 * cancellation token.
 */
using CalneLia.Core.Model.Accounting;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace CalneLia.Core.Services
{
    public interface ILedgerService
    {
        Task<ILedgerSyncContext> GetSyncContextForActiveAsync(Guid businessId, CancellationToken cancellationToken);
        Task SyncAccountingFromActiveAsync(ILedgerSyncContext syncContext, IAccountingPeriod accountingPeriod, CancellationToken cancellationToken);
    }
}
