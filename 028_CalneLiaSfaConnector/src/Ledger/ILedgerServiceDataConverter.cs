using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CalneLia.BusinessCloud.LedgerService.Responses;
using CalneLia.Core.Model.Accounting;
using CalneLia.Core.Model.Accounting.Injector;

namespace CalneLia.SfaConnector.Ledger
{
    internal interface ILedgerServiceDataConverter
    {
        /// <summary>Turns ledger entries, grouped by entry, into accounting update events not yet known to the period.</summary>
        Task<IEnumerable<IAccountingUpdateEvent<IAccountingPayload>>> ProcessAsync(LedgerPeriodSyncContext context, IEnumerable<IGrouping<Guid, LedgerEntryItem>> entries, CancellationToken cancellationToken);
    }
}
