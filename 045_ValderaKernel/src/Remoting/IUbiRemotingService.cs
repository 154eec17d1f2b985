/*
 * Declares a resolver that maps a UbiRemoteKey to an object, and UbiRemoteService, the operations
 * exposed over remoting. Almost every call takes a UbiRemotingContext first. The exceptions are
 * the heartbeat timeout property and the two client registration calls. The calls cover reads by
 * key, transactions, identity queries, sessions and heartbeats, factory observers, change tracking
 * and async jobs.
 */
using System;
using System.Collections.Generic;
using System.Net;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Cluster;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Proxy.Observers;
using Valdera.Kernel.Threading;

namespace Valdera.Kernel.Remoting
{
	public interface IUbiRemotingResolver
	{
		object Resolve(UbiRemoteKey key);
	}

	public interface UbiRemoteService
	{
        UbiRemoteData[] PreloadProperties(UbiRemotingContext context, string interfaceName, UbiRemoteKey[] remoteKeys, UbiBitSet propertyBits);
        string GetCacheDisplayName(UbiRemotingContext context);
        /// <summary>
        /// Returns three values through out parameters in a single call: the cache id, the session
        /// id and whether the cache is bound to a data layer.
        /// </summary>
        void GetCacheInfos(UbiRemotingContext context, out string cacheId, out long sessionId, out bool isDataLayerBound);
        /// <summary>
        /// The properties to read are chosen by a UbiBitSet. The tick is a long, the same type as
        /// the startTick passed to GetChangeInfo.
        /// </summary>
        UbiRemoteData GetData(UbiRemotingContext context, UbiRemoteKey key, UbiBitSet propertyBits, long tick);
        UbiRemoteTransactionResult SubmitTransaction(UbiRemotingContext context, UbiRemoteBuilderData[] data, bool acceptWarnings);
        int GetIdentityCount(UbiRemotingContext context, string interfaceName);
        bool IsKeyValid(UbiRemotingContext context, UbiRemoteKey key);
        /// <summary>
        /// The three overloads all return a UbiRemoteCollection. The first pages from a start key
        /// with a count and a filter string. The second takes such-that, sort and distinct strings.
        /// The third takes a serializable query context and a uniqueness flag.
        /// </summary>
        UbiRemoteCollection GetIdentities(UbiRemotingContext context, string interfaceName, UbiRemoteKey startKey, int count, string filter);
        UbiRemoteCollection GetIdentities(UbiRemotingContext remotingContext, string interfaceName, string suchThat, string sortedBy, string distinctOn);
        UbiRemoteCollection GetIdentities(UbiRemotingContext remotingContext, SbfQueryContext.Serializable queryContext, bool unique);
        bool GetIsCacheOffLine(UbiRemotingContext context);
        SbfRemoteAgent GetRemoteForRelay(UbiRemotingContext context, string relayTypeName);
        bool HasMainManagerSession(UbiRemotingContext context, Guid clientId);
        IPAddress GetClientIPAddress(UbiRemotingContext context, Guid clientId);
        IEnumerable<Guid> GetAliveClientSessionsIds(UbiRemotingContext context);
        int GetAliveMainManagerSessionsCount(UbiRemotingContext context);
        /// <summary>
        /// Opening and closing a session take only the context. HasMainManagerSession and
        /// GetClientIPAddress also take an explicit client Guid.
        /// </summary>
        void OpenMainManagerSession(UbiRemotingContext context);
        void CloseMainManagerSession(UbiRemotingContext context);
        void Heartbeat(UbiRemotingContext context);
		int ServerHeartbeatTimeOutInSeconds { get; }
        void RegisterFactoryObserver(UbiRemotingContext context, string factoryName, SbfClientObserversManager.CallBack callBack);
        void UnregisterFactoryObserver(UbiRemotingContext context, string factoryName, SbfClientObserversManager.CallBack callBack);
        /// <summary>
        /// Callback provider registration and UnregisterClient are keyed by client Guid alone, with
        /// no remoting context.
        /// </summary>
        void RegisterCallbackProvider(Guid clientId, SbfClientCallbackProvider callbackProvider);
        void UnregisterClient(Guid clientId);
        UbiRemotingChangeInfo GetChangeInfo(UbiRemotingContext context, long startTick);
        UbiRemoteInterfaceInfo GetRemoteInterfaceInfo(UbiRemotingContext context, string interfaceName);
		int GetDomainParameterValue(UbiRemotingContext context, string parameterName);
		UbiRemoteData[] CreateInstance(UbiRemotingContext context, string interfaceName);
        SbfCluster GetClusterInstance(UbiRemotingContext context);
        UbiProgressThreadStatus GetProgressThreadStatus(UbiRemotingContext context, long threadId);
        void CancelAsyncJob(UbiRemotingContext context, long threadId);
	}
}
