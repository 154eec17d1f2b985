/*
 * Holds the counters for distributed-cache calls under the monitor name "AppFabric". Get,
 * GetIfNewer, tag lookups, Lock and Unlock each have a total counter, and their success and
 * failure counters are made its children; tag lookups also have an "empty" child. Every counter is
 * created and registered in the constructor and exposed as a get-only property, so the set of
 * counters is fixed once the service is built. IsEnabled reports the cache configuration's
 * MonitorAppFabricRequests flag to the base service.
 */
using Valdera.Kernel.Diagnostics.MonitorService;

namespace Valdera.Kernel.Meta.AppFabric.MonitorService
{
  /// <summary>
  /// Counts the calls made to the distributed cache.
  /// </summary>
  internal class SbfAppFabricMonitorService : SbfAbstractMonitorService, ISbfAppFabricMonitorService
  {
    internal SbfAppFabricMonitorService() : base("AppFabric")
    {
      // Each assignment inside the call both sets the get-only property and registers the same
      // item, so the property and the registered item are one object. Items are registered in the
      // order written here.
      RegisterStatisticsItem(Get = new SbfStatisticsItem("Get (total)"));
      RegisterStatisticsItem(SuccessfullGet = new SbfStatisticsItem("Get (success)"));
      RegisterStatisticsItem(FailedGet = new SbfStatisticsItem("Get (failed)"));
      RegisterStatisticsItem(Add = new SbfStatisticsItem("Add"));
      RegisterStatisticsItem(Delete = new SbfStatisticsItem("Delete"));
      RegisterStatisticsItem(GetIfNewer = new SbfStatisticsItem("GetIfNewer (total)"));
      RegisterStatisticsItem(SuccessfullGetIfNewer = new SbfStatisticsItem("GetIfNewer (success)"));
      RegisterStatisticsItem(FailedGetIfNewer = new SbfStatisticsItem("GetIfNewer (failed)"));
      RegisterStatisticsItem(GetObjectsByAllTags = new SbfStatisticsItem("GetObjectsByAllTags (total)"));
      RegisterStatisticsItem(SuccessfullGetObjectsByAllTags = new SbfStatisticsItem("GetObjectsByAllTags (success)"));
      // Empty results get their own child next to success and failure, so a tag lookup that
      // succeeds but returns no objects is counted separately.
      RegisterStatisticsItem(SuccessfullButEmptyGetObjectsByAllTags = new SbfStatisticsItem("GetObjectsByAllTags (empty)"));
      RegisterStatisticsItem(FailedGetObjectsByAllTags = new SbfStatisticsItem("GetObjectsByAllTags (failed)"));
      RegisterStatisticsItem(LockAttempts = new SbfStatisticsItem("Lock (total)"));
      RegisterStatisticsItem(SuccessfullLock = new SbfStatisticsItem("Lock (success)"));
      RegisterStatisticsItem(FailedLock = new SbfStatisticsItem("Lock (failed)"));
      RegisterStatisticsItem(UnlockAttempts = new SbfStatisticsItem("Unlock (total)"));
      RegisterStatisticsItem(SuccessfullUnlock = new SbfStatisticsItem("Unlock (success)"));
      RegisterStatisticsItem(FailedUnlock = new SbfStatisticsItem("Unlock (failed)"));
      // The two serialization counters have no total counter and no parent.
      RegisterStatisticsItem(SerializationInstance = new SbfStatisticsItem("Serialization (instance)"));
      RegisterStatisticsItem(DeserializationInstance = new SbfStatisticsItem("Deserialization (instance)"));
      // Parents are linked only after every item has been registered. Add, Delete and the
      // serialization counters stay top-level.
      SuccessfullGet.Parent = Get;
      FailedGet.Parent = Get;
      SuccessfullGetIfNewer.Parent = GetIfNewer;
      FailedGetIfNewer.Parent = GetIfNewer;
      SuccessfullGetObjectsByAllTags.Parent = GetObjectsByAllTags;
      SuccessfullButEmptyGetObjectsByAllTags.Parent = GetObjectsByAllTags;
      FailedGetObjectsByAllTags.Parent = GetObjectsByAllTags;
      SuccessfullLock.Parent = LockAttempts;
      FailedLock.Parent = LockAttempts;
      SuccessfullUnlock.Parent = UnlockAttempts;
      FailedUnlock.Parent = UnlockAttempts;
    }

    public SbfStatisticsItem Get { get; }

    public SbfStatisticsItem SuccessfullGet { get; }

    public SbfStatisticsItem FailedGet { get; }

    public SbfStatisticsItem Add { get; }

    public SbfStatisticsItem Delete { get; }

    public SbfStatisticsItem GetIfNewer { get; }

    public SbfStatisticsItem SuccessfullGetIfNewer { get; }

    public SbfStatisticsItem FailedGetIfNewer { get; }

    public SbfStatisticsItem GetObjectsByAllTags { get; }

    public SbfStatisticsItem SuccessfullGetObjectsByAllTags { get; }

    public SbfStatisticsItem SuccessfullButEmptyGetObjectsByAllTags { get; }

    public SbfStatisticsItem FailedGetObjectsByAllTags { get; }

    public SbfStatisticsItem LockAttempts { get; }

    public SbfStatisticsItem SuccessfullLock { get; }

    public SbfStatisticsItem FailedLock { get; }

    public SbfStatisticsItem UnlockAttempts { get; }

    public SbfStatisticsItem SuccessfullUnlock { get; }

    public SbfStatisticsItem FailedUnlock { get; }

    public SbfStatisticsItem SerializationInstance { get; }

    public SbfStatisticsItem DeserializationInstance { get; }

    /// <summary>
    /// This is read on every access, so a change to the configuration flag takes effect without
    /// rebuilding this service.
    /// </summary>
    protected override bool IsEnabled => SbfCacheConfigContainer.MonitorAppFabricRequests;
  }
}
