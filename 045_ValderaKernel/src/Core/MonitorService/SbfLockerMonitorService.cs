/*
 * Registers lock-related statistics items with the base monitor service under the name "Locks": a
 * total with success and failure items for local and distributed locks and unlocks, plus two
 * critical-section durations. Each success and failure item gets its total as Parent. Callers
 * update the items through the properties, and IsEnabled ties the service to the
 * MonitorLockRequests setting.
 */
using Valdera.Kernel.Diagnostics.MonitorService;
using Valdera.Kernel.Meta;

namespace Valdera.Kernel.Core.MonitorService
{
#pragma warning disable S101 // Types should be named in PascalCase
  internal class SbfLockerMonitorService : SbfAbstractMonitorService
#pragma warning restore S101 // Types should be named in PascalCase
  {
    /// <summary>
    /// Every item is created and registered here, total before success and failure, so the get-only
    /// properties are never null after construction.
    /// </summary>
    internal SbfLockerMonitorService() : base("Locks")
    {
      RegisterStatisticsItem(LocalLock = new SbfStatisticsItem("Lock local (total)"));
      RegisterStatisticsItem(SuccessfullLocalLock = new SbfStatisticsItem("Lock local (success)"));
      RegisterStatisticsItem(FailedLocalLock = new SbfStatisticsItem("Lock local (failed)"));
      SuccessfullLocalLock.Parent = LocalLock;
      FailedLocalLock.Parent = LocalLock;

      RegisterStatisticsItem(DistributedLock = new SbfStatisticsItem("Lock distr (total)"));
      RegisterStatisticsItem(SuccessfullDistributedLock = new SbfStatisticsItem("Lock distr (success)"));
      RegisterStatisticsItem(FailedDistributedLock = new SbfStatisticsItem("Lock distr (failed)"));
      SuccessfullDistributedLock.Parent = DistributedLock;
      FailedDistributedLock.Parent = DistributedLock;

      RegisterStatisticsItem(LocalUnlock = new SbfStatisticsItem("Unlock local (total)"));
      RegisterStatisticsItem(SuccessfullLocalUnlock = new SbfStatisticsItem("Unlock local (success)"));
      RegisterStatisticsItem(FailedLocalUnlock = new SbfStatisticsItem("Unlock local (failed)"));
      SuccessfullLocalUnlock.Parent = LocalUnlock;
      FailedLocalUnlock.Parent = LocalUnlock;

      RegisterStatisticsItem(DistributedUnlock = new SbfStatisticsItem("Unlock distr (total)"));
      RegisterStatisticsItem(SuccessfullDistributedUnlock = new SbfStatisticsItem("Unlock distr (success)"));
      RegisterStatisticsItem(FailedDistributedUnlock = new SbfStatisticsItem("Unlock distr (failed)"));
      SuccessfullDistributedUnlock.Parent = DistributedUnlock;
      FailedDistributedUnlock.Parent = DistributedUnlock;

      // These two have no parent and no success or failure split.
      RegisterStatisticsItem(LocalCriticalSectionDuration = new SbfStatisticsItem("Local critical section"));
      RegisterStatisticsItem(DistributedCriticalSectionDuration = new SbfStatisticsItem("Distr critical section"));
    }

    public SbfStatisticsItem LocalLock { get; }

    public SbfStatisticsItem SuccessfullLocalLock { get; }

    public SbfStatisticsItem FailedLocalLock { get; }

    public SbfStatisticsItem DistributedLock { get; }

    public SbfStatisticsItem SuccessfullDistributedLock { get; }

    public SbfStatisticsItem FailedDistributedLock { get; }

    public SbfStatisticsItem LocalUnlock { get; }

    public SbfStatisticsItem SuccessfullLocalUnlock { get; }

    public SbfStatisticsItem FailedLocalUnlock { get; }

    public SbfStatisticsItem DistributedUnlock { get; }

    public SbfStatisticsItem SuccessfullDistributedUnlock { get; }

    public SbfStatisticsItem FailedDistributedUnlock { get; }

    /// <summary>
    /// Unlike the other items these have internal setters, so code in this assembly can swap the
    /// item; a replacement is not registered by this class.
    /// </summary>
    public SbfStatisticsItem LocalCriticalSectionDuration { get; internal set; }

    public SbfStatisticsItem DistributedCriticalSectionDuration { get; internal set; }

    /// <summary>
    /// Evaluated on every access rather than captured at construction.
    /// </summary>
    protected override bool IsEnabled => SbfCacheConfigContainer.MonitorLockRequests;
  }
}
