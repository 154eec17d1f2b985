/*
 * Read-only sync context holding an enabled flag plus business and tenant Guids.
 */
using System;

namespace CalneLia.Core.Services
{
    public interface ILedgerSyncContext
    {
        bool Enabled { get; }
        Guid BusinessId { get; }
        Guid TenantId { get; }
    }
}
