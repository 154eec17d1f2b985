/*
 * Keeps one LedgerPeriodSyncContext per period code for a business and tenant, creates each one on
 * first request and disposes them all together. Without a tenant id the context is marked disabled
 * and uses Guid.Empty.
 */
using CalneLia.Core.Model.Accounting;
using CalneLia.Core.Services;
using System;
using System.Collections.Concurrent;

namespace CalneLia.SfaConnector
{
    internal class LedgerSyncContext : ILedgerSyncContext, IDisposable
    {
        private readonly ConcurrentDictionary<string, LedgerPeriodSyncContext> periodContexts = new ConcurrentDictionary<string, LedgerPeriodSyncContext>();


        public LedgerSyncContext(Guid businessId, Guid? tenantId)
        {
            Enabled = tenantId != null;
            BusinessId = businessId;
            TenantId = tenantId ?? Guid.Empty;
        }

        public bool Enabled { get; }

        public Guid BusinessId { get; }

        public Guid TenantId { get; }

        public Guid FinancialYearId { get; private set; }

        public void SetFinancialYearContext(Guid financialYearId)
        {
            FinancialYearId = financialYearId;
        }

        public LedgerPeriodSyncContext TryAdd(IAccountingPeriod period)
        {
            // The financial year id is captured when a period context is created, so
            // SetFinancialYearContext must come before TryAdd. Contexts created earlier keep the
            // old value. Creation throws for null, read-only or locked periods.
            return periodContexts.GetOrAdd(period.PeriodCode, s => new LedgerPeriodSyncContext(period, BusinessId, TenantId, FinancialYearId));
        }

        public void Dispose()
        {
            foreach (var context in periodContexts.Values)
            {
                context.Dispose();
            }
            periodContexts.Clear();
        }
    }
}
