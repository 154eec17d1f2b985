/*
 * Combines the service and monitor contracts with eighteen read-only SbfStatisticsItem properties,
 * one per operation outcome. Get, GetIfNewer, GetObjectsByAllTags, Lock and Unlock each have an
 * attempt item plus a success item and a failure item. GetObjectsByAllTags also has an item for a
 * success that returned nothing, and Add and Delete have one item each.
 */
using Sage.Common.Tools.Services;
using Valdera.Kernel.Diagnostics;
using Valdera.Kernel.Diagnostics.MonitorService;

namespace Valdera.Kernel.Meta.AppFabric.MonitorService
{
	public interface ISbfAppFabricMonitorService : ISctService, ISbfMonitor
	{
		SbfStatisticsItem Get { get; }
		SbfStatisticsItem Add { get; }
		SbfStatisticsItem Delete { get; }
		SbfStatisticsItem SuccessfullGet { get; }
		SbfStatisticsItem FailedGet { get; }
		SbfStatisticsItem GetIfNewer { get; }
		SbfStatisticsItem SuccessfullGetIfNewer { get; }
		SbfStatisticsItem FailedGetIfNewer { get; }
		SbfStatisticsItem GetObjectsByAllTags { get; }
		SbfStatisticsItem SuccessfullGetObjectsByAllTags { get; }
		SbfStatisticsItem SuccessfullButEmptyGetObjectsByAllTags { get; }
		SbfStatisticsItem FailedGetObjectsByAllTags { get; }
		SbfStatisticsItem LockAttempts { get; }
		SbfStatisticsItem FailedLock { get; }
		SbfStatisticsItem SuccessfullLock { get; }
		SbfStatisticsItem UnlockAttempts { get; }
		SbfStatisticsItem FailedUnlock { get; }
		SbfStatisticsItem SuccessfullUnlock { get; }
	}
}
