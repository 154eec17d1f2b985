/*
 * Extends the base driver with cache operations. It handles regions per cache and object type,
 * keyed get, put and remove that each take a message string, tag queries, locks, sequences,
 * cluster control and heartbeat lookups. It also exposes timing settings and the monitor service
 * whose statistics items match these calls.
 */
using System;
using System.Collections.Generic;
using Valdera.Kernel.Meta;
using Valdera.Proxy.Main;
using Valdera.Kernel.Meta.AppFabric.MonitorService;
using Valdera.Kernel.Meta.AppFabric;

namespace Valdera.Kernel.Sql.Drivers.Interface
{
	public interface ISbfDriverForAppFabric : ISbfDriver
	{
		ISbfAppFabricMonitorService MonitorService { get; }
		string GetRegionName(UbiCache sbfCache, SbfAppFabricObjectTypeEnum objectType);
		string GetRegionName(string sbfCacheName, SbfAppFabricObjectTypeEnum objectType);
		void CreateRegions(string cacheName);
		void CreateRegion(string cacheName, SbfAppFabricObjectTypeEnum regionType);
		/// <summary>
		/// Lock returns an object that is passed as the lockHandle argument of Unlock. Both calls
		/// also take a lockIntent flag and a context message.
		/// </summary>
		object Lock(ISbfAppFabricLockable lockable, bool lockIntent, string contextMessage);
		void Unlock(ISbfAppFabricLockable lockable, object lockHandle, bool lockIntent, string contextMessage);
		/// <summary>
		/// Get returns the stored version through an out object. GetIfNewer takes a version by ref,
		/// so a caller can pass the value from an earlier Get and may have it replaced.
		/// </summary>
		TYPE_Instance Get<TYPE_Instance>(string regionName, string key, out object version, string message) where TYPE_Instance : ISbfAppFabricSerializationInfo;
		object Put(string regionName, string key, ISbfAppFabricSerializationInfo serializableInfo, string message);
		/// <summary>
		/// This Put overload adds a timeout and tags. Tags are the inputs that GetObjectsByAllTags
		/// filters on.
		/// </summary>
		object Put(string regionName, string key, ISbfAppFabricSerializationInfo serializableInfo, TimeSpan timeout, IEnumerable<string> tags, string message);
		int VersionInfosTimeToLiveInMillis { get; }
		bool Remove(string regionName, string key, string message);
		TYPE_Instance GetIfNewer<TYPE_Instance>(string regionName, string key, ref object version, string message) where TYPE_Instance : ISbfAppFabricSerializationInfo;
		IEnumerable<KeyValuePair<string, object>> GetObjectsByAllTags(string regionName, IEnumerable<string> tags, string message);
		/// <summary>
		/// Returns a long and hands out a lock handle that PutAndUnlockSequence takes back.
		/// </summary>
		long GetAndLockSequence(UbiSequenceObject sequence, out object dataCacheLockHandle);
		void PutAndUnlockSequence(UbiSequenceObject sequence, object dataCacheLockHandle);
		int CacheResynchronizationPeriodInMillis { get; }
		int CacheLocksMinIntervalInMillis { get; }
		int ClassMapResynchronizationPeriodInMillis { get; }
		int SerializationSegmentSize { get; }
		bool InitCache(UbiCache sbfCache);
		void ClearAllLocks(string cacheName);
		string[] GetNameOfUsedCaches();
		object[] StartCacheCluster();
		object[] RestartCacheCluster();
		object[] StopCacheCluster();
		bool IsCacheClusterUp();
		object[] GetCacheInfos();
		void LogMessage(string message);
		System.DateTime? GetCacheLastHeartbeatUTCDateTime(UbiCache cache);
		System.DateTime? GetServerLastHeartbeatUTCDateTime();
		System.DateTime? GetServerLastHeartbeatUTCDateTime(long serverId);
        IDictionary<long, System.DateTime> GetAllLastHeartbeatUTCDateTime();
    }
}
