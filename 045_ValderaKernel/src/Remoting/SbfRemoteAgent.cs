/*
 * Serves remote clients from the server side. Every public service method opens a RemoteCall,
 * whose constructor runs EnterProcess and then SetContext, and whose Dispose runs LeaveProcess, so
 * each request runs with a principal, a logical thread id, a client source and a main manager
 * bound to the current thread. The main manager is kept per logical thread id, and that id
 * combines a per-client base id (upper 32 bits) with the client's own thread id. The operations
 * read objects from the main manager's cache and turn them into remote data, apply builder data
 * inside a transaction scope, query identities and manage sessions, observers and progress jobs.
 * Failures are logged and rethrown as plain exceptions that carry the message text, except in
 * SubmitTransaction, which returns them as errors. The static Register methods use Registerer to
 * open a TCP server channel on a fixed port, on the first free port of a range, or as a callback
 * channel, and can keep retrying on a separate thread.
 */
#region Using directives
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Threading;
using Sage.Common.Tools.Services;
using Valdera.Kernel.Core;
using Valdera.Kernel.Cluster;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Proxy;
using Valdera.Proxy.Main;
using Valdera.Kernel.Proxy.Observers;
using Valdera.Kernel.Security;
using Valdera.Kernel.Threading;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Expressions;
using System.Runtime.Remoting.Lifetime;
using LifetimeServices = System.Runtime.Remoting.Lifetime.LifetimeServices;
#endregion

namespace Valdera.Kernel.Remoting
{
	/// <summary>
	/// Base class for all remote agents.
	/// </summary>
	public abstract class SbfRemoteAgent : MarshalByRefObject, UbiRemoteService
	{
		#region Static definitions
		/// <summary>
		/// Registers the assembly resolver.
		/// </summary>
		static SbfRemoteAgent()
		{
			// A static constructor runs before the first instance is created or any static member
			// is used, so the resolver is in place before any agent code loads further assemblies.
			UbiAssemblyResolver.Register();
		}

		/// <summary>
		/// Registration states
		/// </summary>
		public enum RegistrationStateEnum
		{
			/// <summary>
			/// Registration Done
			/// </summary>
			Done , 
			/// <summary>
			/// Registration failed but should retry automatically soon
			/// </summary>
			Delayed , 
			/// <summary>
			/// Registration failed 
			/// </summary>
			Failed , 
		}

		/// <summary>
		/// Operations known within the remoting process
		/// </summary>
		internal protected enum RemoteOperationEnum
		{
			/// <summary>
			/// Application specific
			/// </summary>
			ApplicationSpecific = 0,
			/// <summary>
			/// Close main manager session
			/// </summary>
			CloseMainManagerSession = 1,
			/// <summary>
			/// Create a velnefen instance
			/// </summary>
			CreateInstance = 2,
			/// <summary>
			/// Get all client ids having an alive session
			/// </summary>
			GetAliveClientSessionsIds = 3,
			/// <summary>
			/// Get main manager session count
			/// </summary>
			GetAliveMainManagerSessionsCount = 4,
			/// <summary>
			/// Get cache display name
			/// </summary>
			GetCacheDisplayName = 5,
			/// <summary>
			/// Get cache infos
			/// </summary>
			GetCacheInfos = 6,
			/// <summary>
			/// Get final delta + object dictionary since start tick.
			/// </summary>
			GetChangeInfo = 7,
			/// <summary>
			/// Get client IP Address
			/// </summary>
			GetClientIPAddress = 8,
			/// <summary>
			/// Get the cluster instance
			/// </summary>
			GetClusterInstance = 9,
			/// <summary>
			/// Get velnefen data by remote key
			/// </summary>
			GetData = 10,
			/// <summary>
			/// Get velnefen data for a given set of remote keys
			/// </summary>
			GetDatas = 11,
			/// <summary>
			/// Get the value of the specified domain parameter
			/// </summary>
			GetDomainParameterValue = 12,
			/// <summary>
			/// Get identities by key and count
			/// </summary>
			GetIdentitiesByKeyAndCount = 13,
			/// <summary>
			/// Get identities by suchThat, sortedBy, distinctOn
			/// </summary>
			GetIdentitiesBySuchThat = 14,
			/// <summary>
			/// Get identities (serialized context)
			/// </summary>
			GetIdentitiesFromContext = 15,
			/// <summary>
			/// Get identities count
			/// </summary>
			GetIdentityCount = 16,
			/// <summary>
			/// Get whether cache is off line or not
			/// </summary>
			GetIsCacheOffLine = 17,
			/// <summary>
			/// Get remote interface info
			/// </summary>
			GetRemoteInterfaceInfo = 18,
			/// <summary>
			/// Has session
			/// </summary>
			HasMainManagerSession = 19,
			/// <summary>
			/// HeartBeat
			/// </summary>
			HeartBeat = 20,
			/// <summary>
			/// Is key valid
			/// </summary>
			IsKeyValid = 21,
			/// <summary>
			/// Open main manager session
			/// </summary>
			OpenMainManagerSession = 22,
			/// <summary>
			/// Submit transaction
			/// </summary>
			SubmitTransaction = 23 ,
			/// <summary>
			/// Register a factory observer
			/// </summary>
			RegisterFactoryObserver = 24 ,
			/// <summary>
			/// Unregister a factory observer
			/// </summary>
			UnregisterFactoryObserver = 25,	
			/// <summary>
			/// Get progress thread status
			/// </summary>
			GetProgressThreadStatus = 26 ,
			/// <summary>
			/// Cancel async job
			/// </summary>
			CancelAsyncJob = 27,
			// Names the applications' remote agents give their own operations
			ReadWrite = ApplicationSpecific, Get = ApplicationSpecific, Other = ApplicationSpecific, Execute = ApplicationSpecific, Velnefen = ApplicationSpecific, Rule = ApplicationSpecific, IsSafe = ApplicationSpecific, Invoke = ApplicationSpecific, RemoteMethod = ApplicationSpecific, ExecuteMethod = ApplicationSpecific, Query = ApplicationSpecific, EntityObjectAccess = ApplicationSpecific, Unspecified = ApplicationSpecific, ReadOnly = ApplicationSpecific, ExecutionService = ApplicationSpecific, Call = ApplicationSpecific, Read = ApplicationSpecific,
		}
		#endregion

		#region Fields
		/// <summary>
		/// Keyed by the sub-agent's runtime short type name, which is the name GetRemoteForRelay
		/// derives from a relay name. Registering a second agent with the same type name replaces
		/// the first.
		/// </summary>
		private readonly Dictionary<string, SbfRemoteAgent> _subAgentsByTypeName =
			new Dictionary<string, SbfRemoteAgent>();
		/// <summary>
		/// Resolved lazily by GetSessionsManager, and resolved again by InitSessionsManager
		/// whenever MainManager is set to a non-null value.
		/// </summary>
		private ISbfRemoteSessionsManagerService _sessionsManager;

		/// <summary>
		/// Assigned only by EnableMulticastSupport.
		/// </summary>
		private static SbfMulticastHelper _multiCastHelper;

		/// <summary>
		/// Created lazily under _lock by the ClientsManager getter. The MainManager setter replaces
		/// it with the manager returned by SbfRemoteClientsManager.GetClientsManager.
		/// </summary>
		private SbfRemoteClientsManager _remoteClientsManager;
		private readonly UbiLock _lock = new UbiLock();

		/// <summary>
		/// Static, so every agent in the process shares it. Each client id gets one allocated base
		/// id, which forms the upper 32 bits of the logical thread ids for all of that client's
		/// requests. Access is guarded by locking the dictionary itself.
		/// </summary>
		private static readonly Dictionary<Guid, long> _baseThreadIdsByClientId = new Dictionary<Guid, long>();

		/// <summary>
		/// Removing the entry means the client's next request allocates a fresh base id. This
		/// handler is attached only to clients managers created by the ClientsManager getter.
		/// </summary>
		private static void RemoteClientsManagerOnClientUnregistered(SbfBaseMainManager mainMng ,Guid clientId)
		{
			lock (_baseThreadIdsByClientId)
			{
				_baseThreadIdsByClientId.Remove(clientId);
			}
		}
		#endregion

		#region Construction/Destruction
		/// <summary>
		/// Constructor for SbfRemoteAgent
		/// Checks the lifetime management configuration
		/// </summary>
		protected SbfRemoteAgent()
		{
            // With the bypass on, InitializeLifetimeService returns null, so the lease check below
            // would not apply and is skipped.
            if (SbfRemotingConfigContainer.BypassLifetimeManagement)
            {
	            UbiLog.Warning("REMOTE_AGENT",
		            "The lifetime management is bypassed");
	            return;
            }

            // Each remote call extends the lease by RenewOnCallTime. If heartbeats come less often
            // than that, the lease can lapse between them. This mismatch is only logged;
            // construction still succeeds.
            var heartbeatSenderPeriodInMillis = SbfRelay.ComputePeriodInMillisOfHeartbeatSender(
            SbfRemotingConfigContainer.HeartbeatTimeOutInSeconds);

            if (heartbeatSenderPeriodInMillis > LifetimeServices.RenewOnCallTime.TotalMilliseconds)
            {
	            UbiLog.Warning("REMOTE_AGENT",
		            "The period of the heartbeat senders is greater than the renewall period of lifetime services" +
		            $" ({LifetimeServices.RenewOnCallTime.TotalSeconds} seconds)");
            }
		}

		#endregion

		#region Service Control Operations

		///<summary>
		/// Preload only the given parts object in parameter
		/// </summary>
		public UbiRemoteData[] PreloadProperties(UbiRemotingContext context, string interfaceName, UbiRemoteKey[] remoteKeys, UbiBitSet propertyBits)
		{
			// Tagged as GetDatas for EnterProcess and LeaveProcess. The result has one slot per
			// key, in the same order, and a slot is null when the cache has no object for that
			// key.
			using (var call = new RemoteCall(this, context, RemoteOperationEnum.GetDatas))
			{
				var results = new UbiRemoteData[remoteKeys.Length];
				// This lookup and cast run before the try, so a failure here reaches the caller
				// without being logged or wrapped by RemotingException.
				var factory = (UbiBaseObject.Factory)MainManagerObject.World.FindDomainByRemoteName(interfaceName);
				var preloadProperties = new List<UbiProperty>();
				// The selected properties are computed once and reused for every key. Example:
				// with four properties and bits {0,2}, only values[0] and values[2] are filled,
				// and values[1] and values[3] stay null.
				foreach (var property in factory.Properties)
				{
					if (propertyBits[property.ValueOffset])
					{
						preloadProperties.Add(property);
					}
				}

				try
				{
					for (var i = 0; i < remoteKeys.Length; i++)
					{
						var velnefenInstance = MainManagerObject.Cache.VelnefenLookupObject(remoteKeys[i]);

						if (velnefenInstance == null)
						{
							results[i] = null;
						}
						else
						{
							// Sized to all of the factory's properties so each value sits at its
							// ValueOffset, which is the layout the bit set indexes.
							var values = new object[factory.Properties.Length];
							foreach (var property in preloadProperties)
							{
								object value;
								// Raw-value domains are read through the instance's
								// GetPropertyValue. Other domains are read through the property's
								// GetInstanceValue. Both results then pass through
								// Domain.ToRemote.
								if (property.Domain is UbiVariant.RawValueDomain)
								{
									value = velnefenInstance.GetPropertyValue(property);
								}
								else
								{
									value = property.GetInstanceValue(velnefenInstance);
								}

								value = property.Domain.ToRemote(value);

								values[property.ValueOffset] = value;
							}
							// Each entry carries the instance's current transaction tick. The
							// final argument is always 0 here.
							results[i] = new UbiRemoteData(factory.Name, remoteKeys[i], values, velnefenInstance.VelnefenContext.TransactionTick, 0);
						}
					}
				}
				catch (Exception exception)
				{
					call.Exception = exception;
					// Recording the exception before throwing lets Dispose pass it to LeaveProcess
					// as the using block unwinds.
					throw RemotingException(context, exception);
				}
				return results;
			}
		}

		/// <summary>
		/// Start of service method 
		/// </summary>
		protected virtual void EnterProcess(RemoteOperationEnum remoteOperationKind)
		{
		}

		/// <summary>
		/// End of service method 
		/// </summary>
		protected virtual void LeaveProcess(RemoteOperationEnum remoteOperationKind, Exception exception)
		{
			// Removes this thread's entry from _mainManagerObjectByThreadId so the next request on
			// the same thread id does not inherit it. An override that skips base.LeaveProcess
			// leaves the entry in place.
			MainManager = null;
		}
        /// <summary>
        /// In .NET remoting, a null lifetime service gives the object an infinite lease. Otherwise
        /// the default lease applies, which the heartbeat keeps renewing.
        /// </summary>
        public override object InitializeLifetimeService()
        {
	        if (SbfRemotingConfigContainer.BypassLifetimeManagement)
	        {
		        return null;
	        }
            return base.InitializeLifetimeService();
        }

        /// <summary>
        /// Registers a sub Remote Agent to this agent. This allows agent to be spprted in a GetRemoteForRelay context.
        /// </summary>
        /// <param name="subAgent"></param>
        protected void RegisterSubRemoteAgent(SbfRemoteAgent subAgent)
		{
			// Indexer assignment, so no exception is thrown for duplicates; the newest
			// registration wins.
			_subAgentsByTypeName[subAgent.GetType().Name] = subAgent;
		}

		/// <summary>
		/// Returns the remote agent responsible for the given relayType.
		/// </summary>
		/// <param name="context"></param>
		/// <param name="relayTypeName"></param>
		/// <returns></returns>
		public virtual SbfRemoteAgent GetRemoteForRelay(UbiRemotingContext context, string relayTypeName)
		{
			// Every occurrence of "Relay" is replaced. Example: "OrderRelay" becomes
			// "OrderRemoteAgent". A name matching neither this agent nor a registered sub-agent
			// throws KeyNotFoundException from the indexer, outside any RemoteCall.
			var agentTypeName = relayTypeName.Replace("Relay", "RemoteAgent");
			if (agentTypeName == GetType().Name)
			{
				return this;
			}

			return _subAgentsByTypeName[agentTypeName];
		}

		/// <summary>
		/// Remote agent user heartbeat to notify proxy active
		/// </summary>
		/// <param name="context">remoting context</param>
		public void Heartbeat(UbiRemotingContext context)
		{
			// The empty body is intended. The RemoteCall sets the context, which refreshes the
			// client's timestamp in ClientsManager, and the incoming call itself renews the lease.
			using (new RemoteCall(this, context, RemoteOperationEnum.HeartBeat))
			{
			}
		}


		/// <summary>
		/// Lets clients read the server's configured timeout so they can size their own heartbeat
		/// period.
		/// </summary>
		public int ServerHeartbeatTimeOutInSeconds => SbfRemotingConfigContainer.HeartbeatTimeOutInSeconds;

		#region Sessions

		private void InitSessionsManager()
		{
			// A service registered in the container takes precedence. Only when none is registered
			// does the agent build its own manager bound to itself.
			_sessionsManager = SctServiceContainer.Instance.GetService<ISbfRemoteSessionsManagerService>();
			if (_sessionsManager == null)
			{
				_sessionsManager = new SbfRemoteSessionsManagerService(this);
			}
		}

		private ISbfRemoteSessionsManagerService GetSessionsManager()
		{
			if (_sessionsManager == null)
			{
				InitSessionsManager();
			}

			return _sessionsManager;
		}

		public bool HasMainManagerSession(UbiRemotingContext context, Guid clientId)
		{
			using (var call = new RemoteCall(this, context, RemoteOperationEnum.HasMainManagerSession))
			{
				try
				{
					// Sessions are looked up by the client id passed as an argument, not by the
					// caller's context.ClientId.
					return GetSessionsManager().HasMainManagerSession(clientId);
				}
				catch (Exception exception)
				{
					call.Exception = exception;
					throw RemotingException(context, exception);
				}
			}
		}

		public IEnumerable<Guid> GetAliveClientSessionsIds(UbiRemotingContext context)
		{
			using (var call = new RemoteCall(this, context, RemoteOperationEnum.GetAliveClientSessionsIds))
			{
				try
				{
					// Returns the manager's sequence as it is; it is not copied here.
					return GetSessionsManager().GetClientIds();
				}
				catch (Exception exception)
				{
					call.Exception = exception;
					throw RemotingException(context, exception);
				}
			}
		}

		#endregion

		/// <summary>
		/// The lazy getter binds a new manager to whatever MainManagerObject returns for the
		/// current thread id, which is null if no main manager was set for this thread.
		/// </summary>
		internal SbfRemoteClientsManager ClientsManager
		{
			get
			{
				lock (_lock)
				{
					if (_remoteClientsManager == null)
					{
						_remoteClientsManager = new SbfRemoteClientsManager(MainManagerObject);
						_remoteClientsManager.OnClientUnregistered += 
							RemoteClientsManagerOnClientUnregistered;
					}
					return _remoteClientsManager;
				}
			}
			// The private setter does not take _lock. Only the MainManager setter uses it.
			private set { _remoteClientsManager = value; }
		}

		/// <summary>
		/// Get the client IP address
		/// </summary>
		/// <returns></returns>
		public IPAddress GetClientIPAddress(UbiRemotingContext context, Guid clientId)
		{
			using (var call = new RemoteCall(this, context, RemoteOperationEnum.GetClientIPAddress))
			{
				try
				{
					// Fails with a wrapped exception if the clients manager throws for an unknown
					// client.
					return ClientsManager.GetClientIPAddress(clientId);
				}
				catch (Exception exception)
				{
					call.Exception = exception;
					throw RemotingException(context, exception);
				}
			}
		}

		public void OpenMainManagerSession(UbiRemotingContext context)
		{
			using (var call = new RemoteCall(this, context, RemoteOperationEnum.OpenMainManagerSession))
			{
				try
				{
					// The session is opened for the caller's own client id, taken from the
					// context.
					GetSessionsManager().OpenMainManagerSession(context.ClientId);
				}
				catch (Exception exception)
				{
					call.Exception = exception;
					throw RemotingException(context, exception);
				}
			}
		}

		public int GetAliveMainManagerSessionsCount(UbiRemotingContext context)
		{
			using (var call = new RemoteCall(this, context, RemoteOperationEnum.GetAliveMainManagerSessionsCount))
			{
				try
				{

					// Counts the sessions known to the sessions manager, whichever implementation
					// was resolved.
					return GetSessionsManager().GetMainManagerSessionsCount();
				}
				catch (Exception exception)
				{
					call.Exception = exception;
					throw RemotingException(context, exception);
				}
			}
		}

		public void CloseMainManagerSession(UbiRemotingContext context)
		{
			using (var call = new RemoteCall(this, context, RemoteOperationEnum.CloseMainManagerSession))
			{
				try
				{

					// Closes only the caller's own session, identified by context.ClientId.
					GetSessionsManager().CloseMainManagerSession(context.ClientId);
				}
				catch (Exception exception)
				{
					call.Exception = exception;
					throw RemotingException(context, exception);
				}
			}
		}

		/// <summary>
		/// Register a factory observer
		/// </summary>
		/// <param name="context"></param>
		/// <param name="factoryName"></param>
		/// <param name="callBack"></param>
		public void RegisterFactoryObserver(UbiRemotingContext context, string factoryName, SbfClientObserversManager.CallBack callBack)
		{
			using (var call = new RemoteCall(this, context, RemoteOperationEnum.RegisterFactoryObserver))
			{
				try
				{
					// Observers are stored per caller client id, so the same factory name and
					// callback from another client is a separate registration.
					ClientsManager.RegisterFactoryObserver(context.ClientId, factoryName, callBack);
				}
				catch (Exception exception)
				{
					call.Exception = exception;
					throw RemotingException(context, exception);
				}
			}
		}

		/// <summary>
		/// Unregister a factory observer
		/// </summary>
		/// <param name="context"></param>
		/// <param name="factoryName"></param>
		/// <param name="callBack"></param>
		public void UnregisterFactoryObserver(UbiRemotingContext context, string factoryName, SbfClientObserversManager.CallBack callBack)
		{
			// Uses the RegisterFactoryObserver operation kind, so EnterProcess and LeaveProcess
			// see this call under that kind.
			using (var call = new RemoteCall(this, context, RemoteOperationEnum.RegisterFactoryObserver))
			{
				try
				{
					ClientsManager.UnregisterFactoryObserver(context.ClientId, factoryName, callBack);
				}
				catch (Exception exception)
				{
					call.Exception = exception;
					throw RemotingException(context, exception);
				}
			}
		}

		/// <summary>
		/// This and the following three members bypass RemoteCall. They set no context, call
		/// neither EnterProcess nor LeaveProcess, and do not refresh the client's timestamp.
		/// </summary>
		public void RegisterCallbackProvider(Guid clientId, SbfClientCallbackProvider callbackProvider)
		{
			ClientsManager.RegisterCallbackProvider(clientId, callbackProvider);
		}

		/// <summary>
		/// When the current clients manager was created by the getter, its unregistration event
		/// also drops the client's base thread id.
		/// </summary>
		public void UnregisterClient(Guid clientId)
		{
			ClientsManager.UnregisterClient(clientId);
		}

		protected IEnumerable<Guid> GetAliveClientIds()
		{
			return ClientsManager.GetAliveClientIds();
		}

		protected SbfClientCallbackProvider GetCallbackProvider(Guid clientId)
		{
			return ClientsManager.GetCallbackProvider(clientId);
		}



		#endregion

		#region Service Operations

		/// <summary>
		/// Get whether cache is off line
		/// </summary>
		/// <param name="context"></param>
		/// <returns></returns>
		public bool GetIsCacheOffLine(UbiRemotingContext context)
		{
			using (var call = new RemoteCall(this, context, RemoteOperationEnum.GetIsCacheOffLine))
			{
				try
				{
					// Reads the cache of the main manager bound to this request's thread id by
					// SetContext.
					return MainManagerObject.Cache.IsOffLine;
				}
				catch (Exception exception)
				{
					call.Exception = exception;
					throw RemotingException(context, exception);
				}
			}
		}

		/// <summary>
		/// Remoting main manager
		/// </summary>
		public delegate SbfBaseMainManager MainManagerDelegate();

        /// <summary>
        /// Reads and writes both go through a dictionary keyed by UbiCurrentThread.ThreadId, so the
        /// value depends on the logical id that BeginRequest assigned. A thread id with no entry
        /// reads as null.
        /// </summary>
        public SbfBaseMainManager MainManagerObject
        {
            get
            {
                SbfBaseMainManager mainManager = null;
                lock (_mainManagerObjectByThreadId)
                {
                    _mainManagerObjectByThreadId.TryGetValue(UbiCurrentThread.ThreadId, out mainManager);
                }
                return mainManager;
            }
            private set
            {
                var newMng = value;
                // Setting null removes this thread id's entry, which is how LeaveProcess releases
                // the main manager.
                if (newMng == null)
                {
                    lock (_mainManagerObjectByThreadId)
                    {
                        _mainManagerObjectByThreadId.Remove(UbiCurrentThread.ThreadId);
                    }
                }
                else
                {
                    lock (_mainManagerObjectByThreadId)
                    {
                        var threadId = UbiCurrentThread.ThreadId;
                        if (_mainManagerObjectByThreadId.ContainsKey(threadId))
                        {
                            _mainManagerObjectByThreadId[threadId] = newMng;
                        }
                        else
                        {
                            _mainManagerObjectByThreadId.Add(threadId, newMng);
                        }
                    }
                }
            }
        }

        /// <summary>
		/// Current main manager
		/// </summary>
		public SbfBaseMainManager MainManager
        {
	        get { return MainManagerObject; }
	        // A non-null value is stored first, and the steps below then read it back through
	        // MainManagerObject.
	        protected set
	        {
		        MainManagerObject = value;

		        if (MainManagerObject != null)
		        {
			        // Initializes the cache's change tracker, which GetChangeInfo later reads
			        // from.
			        MainManagerObject.Cache.InitializeChangeTracker();
			        InitSessionsManager();
					// The shared manager returned here replaces any lazily created one. The
					// base-id cleanup handler is attached only in the ClientsManager getter, not
					// here.
					ClientsManager = SbfRemoteClientsManager.GetClientsManager(MainManagerObject);
		        }
	        }
        }
        /// <summary>
        /// Keys are logical thread ids of the form (baseId &lt;&lt; 32) + client thread id. Every
        /// access locks this dictionary.
        /// </summary>
        private Dictionary<long, SbfBaseMainManager> _mainManagerObjectByThreadId = new Dictionary<long, SbfBaseMainManager>();

		/// <summary>
		/// Resolve markers in collection
		/// </summary>
		/// <param name="col"></param>
		/// <returns></returns>
		protected UbiCollection ResolveMarkers(UbiCollection col)
		{
			// Resolves in place and returns the same instance so the call can be chained.
			col.ResolveAllMarkers();
			return col;
		}

		/// <summary>
		/// Resolve markers in list
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="list"></param>
		/// <returns></returns>
		protected UbiList<T> ResolveMarkers<T>(UbiList<T> list)
		{
			list.ResolveAllMarkers();
			return list;
		}

		/// <summary>
		/// Get velnefen object remote key
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		protected internal static UbiRemoteKey GetRemoteKey(UbiTransactable obj)
		{
			// Returns null for a null object instead of throwing.
			return obj?.RemoteKey;
		}

		/// <summary>
		/// Resolve remote key
		/// </summary>
		/// <param name="key"></param>
		/// <returns></returns>
		public UbiTransactable ResolveRemoteKey(UbiRemoteKey key)
		{
			if (key == null)
			{
				return null;
			}

			// Returns null when the cache has no object for the key.
			return MainManagerObject.Cache.VelnefenLookupObject(key);
		}

		/// <summary>
		/// Resolve remote collection
		/// </summary>
		/// <param name="remoteCollection"></param>
		/// <returns></returns>
		internal UbiCollection ResolveRemoteCollection(UbiRemoteCollection remoteCollection)
		{
			// Null input gives null output rather than an empty collection.
			if (remoteCollection == null)
			{
				return null;
			}

			var factory = MainManagerObject.World.FindDomainByRemoteName(remoteCollection.DomainName);
			var collection = factory.NewCollection();

			foreach (var value in remoteCollection.Values)
			{
				// Each value is converted by the domain's FromRemote with this agent, which gives
				// the conversion access to ResolveRemoteKey.
				var o = factory.FromRemote(this, value);
				collection.Add(o);
			}

			if (remoteCollection.SortStrings != null)
			{
				var sort = factory.ParseExpressions(remoteCollection.SortStrings);
				// The cast requires the domain to be a UbiBaseObject.Factory. A missing index name
				// is reported below as a UbiException that names the factory and the index.
				var index = ((UbiBaseObject.Factory)factory).GetIndexByName(remoteCollection.IndexName);
				if (index == null)
				{
					throw new UbiException("Could not resolve index " + factory.Name + "." + remoteCollection.IndexName);
				}
				collection.SetIndexInfo(index, sort, remoteCollection.SortBits, null);
			}

			// The collection is frozen before it is returned, after all values and any sort
			// information have been applied.
			return collection.Freeze();
		}
		#endregion

		#region Private helpers
		/// <summary>
		/// Start the remoting context
		/// </summary>
		/// <param name="context"></param>
		protected void BeginRequest(UbiRemotingContext context)
		{
			// Sets the principal, the logical thread id and the source access on the current
			// thread. The base id is allocated the first time a client is seen and reused
			// afterwards.
			UbiAccessControl.ThreadPrincipal = context.Identity;
			Int64 baseId;
			lock (_baseThreadIdsByClientId)
			{
				if (!_baseThreadIdsByClientId.TryGetValue(context.ClientId, out baseId))
				{
					baseId = UbiCurrentThread.AllocThreadId();
					_baseThreadIdsByClientId[context.ClientId] = baseId;
				}
			}
			// Example: base id 3 and client thread 7 give 3 * 4294967296 + 7 = 12884901895. Ids
			// from different clients stay distinct only while client thread ids stay below 2^32.
			UbiCurrentThread.ThreadId = (baseId << 32) + context.ThreadId;

			// The last argument passed to SourceAccess is always false here.
			UbiAccessControl.ThreadSourceAccess = new SourceAccess(context.ClientId, context.ClientIpAddress, false);
		}

		/// <summary>
		/// Set remoting context
		/// </summary>
		/// <param name="context"></param>
		/// <param name="mainManagerDelegate"></param>
		protected virtual void SetContext(UbiRemotingContext context, MainManagerDelegate mainManagerDelegate)
		{
			// BeginRequest has to run first, because the MainManager setter files the manager
			// under UbiCurrentThread.ThreadId and needs the new id.
			BeginRequest(context);
			// The delegate is called after the thread id changes, so it can depend on the
			// request's context.
			MainManager = mainManagerDelegate();
			if (ClientsManager != null)
			{
				// Every call that goes through SetContext refreshes the client's timestamp, and
				// this refresh is what Heartbeat relies on.
				ClientsManager.UpdateClientTimestamp(context);
			}
		}

		/// <summary>
		/// Set remoting context
		/// </summary>
		/// <param name="context"></param>
		protected virtual void SetContext(UbiRemotingContext context)
		{
			// MainManager is read before BeginRequest assigns the new id, so this looks up the
			// entry under the id this thread already had.
			var mainManager = MainManager;
			if (mainManager == null)
			{
				lock (_mainManagerObjectByThreadId)
				{
					// If this thread has no entry, this takes the manager stored for any other
					// thread id. Dictionary enumeration order is not defined, so which one is
					// taken is unspecified. An empty dictionary yields null, and the setter then
					// just removes the entry.
					mainManager = _mainManagerObjectByThreadId.Values.FirstOrDefault();
				}
			}
			SetContext(context, delegate { return mainManager; });
		}

		/// <summary>
		/// Computes the same logical id as BeginRequest without changing the current thread. This
		/// lets a client refer to one of its own server-side threads.
		/// </summary>
		private long GetThreadIdForClientThreadId(UbiRemotingContext context, long clientThreadId)
		{
			Int64 baseId;
			lock (_baseThreadIdsByClientId)
			{
				if (!_baseThreadIdsByClientId.TryGetValue(context.ClientId, out baseId))
				{
					baseId = UbiCurrentThread.AllocThreadId();
					_baseThreadIdsByClientId[context.ClientId] = baseId;
				}
			}
			return (baseId << 32) + clientThreadId;
		}

        /// <summary>
        /// Remoting helper class to factorize the remoting exception creation.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="ex"></param>
        /// <returns></returns>
        protected static Exception RemotingException(UbiRemotingContext context, Exception ex)
		{
			// The original exception is logged here. The returned exception carries only its full
			// message text and, when a context is given, the client id.
			UbiLog.Exception(ex);

			if (context == null)
			{
				return new Exception(@"Server error [" + UbiException.GetFullMessage(ex) + "]");
			}

			return new Exception(@"Server error [" + UbiException.GetFullMessage(ex) + "], clientId = '" + context.ClientId + "'");
		}

		#endregion

		/// <summary>
		/// Get information on the cache
		/// </summary>
		/// <param name="context"></param>
		/// <param name="cacheId">resulting cache identifier</param>
		/// <param name="cacheSessionId">resulting cache session identifier</param>
		/// <param name="isDataLayerBound">resulting true if cache is data layer bound, false otherwise</param>
		public void GetCacheInfos(UbiRemotingContext context, out string cacheId, out long cacheSessionId, out bool isDataLayerBound)
		{
			using (var call = new RemoteCall(this, context, RemoteOperationEnum.GetCacheInfos))
			{
				try
				{
					// All three out values come from the request's main manager. On an exception
					// the method throws, so no partial values are returned.
					cacheId = MainManagerObject.Cache.Id;
					cacheSessionId = MainManagerObject.Cache.SessionId;
					isDataLayerBound = MainManagerObject.IsBoundToDataLayer;
				}
				catch (Exception exception)
				{
					call.Exception = exception;
					throw RemotingException(context, exception);
				}
			}
		}

		/// <summary>
		/// Get the cache display name
		/// </summary>
		/// <param name="context"></param>
		/// <returns></returns>
		public string GetCacheDisplayName(UbiRemotingContext context)
		{
			using (var call = new RemoteCall(this, context, RemoteOperationEnum.GetCacheDisplayName))
			{
				try
				{
					return MainManagerObject.Cache.DisplayName;
				}
				catch (Exception exception)
				{
					call.Exception = exception;
					throw RemotingException(context, exception);
				}
			}
		}

		/// <summary>
		/// Retrieve a velnefen object from remote/proxy caches and data layer and return current server state for this key.
		/// </summary>
		/// <param name="context">origin cache</param>
		/// <param name="key">remote key</param>
		/// <param name="propertyBits">expected after update</param>
		/// <param name="tick">current client tick</param>
		public UbiRemoteData GetData(UbiRemotingContext context, UbiRemoteKey key, UbiBitSet propertyBits, long tick)
		{
			using (var call = new RemoteCall(this, context, RemoteOperationEnum.GetData))
			{
				try
				{
					// The lookup uses only the cache; a missing key yields null rather than an
					// error.
					var data = MainManagerObject.Cache.VelnefenLookupObject(key);
					if (data == null)
					{
						return null;
					}

					// The instance's context builds the data for the requested property bits,
					// relative to the client's tick.
					return data.VelnefenContext.GetRemoteData(propertyBits, tick);
				}
				catch (Exception exception)
				{
					call.Exception = exception;
					throw RemotingException(context, exception);
				}
			}
		}

		#region GetProxyObjectData
		private static UbiRemoteData GetRemoteData(UbiBaseObject velnefenInstance)
		{
			//we need to send all properties except "volatiles and primary key" to the proxy
			//to allow proxy to fully create the instance.
			//We need to take account to all properties configured in the proxy side.
			var propertyBits = UbiBitSet.Empty;
			// The result of each Union is assigned back to propertyBits, so the set grows by one
			// offset for each non-volatile property.
			foreach (var property in velnefenInstance.GetFactory().Properties)
			{
				if (!property.IsVolatile)
				{
					propertyBits = propertyBits.Union(property.ValueOffset);
				}
			}

			return velnefenInstance.VelnefenContext.GetRemoteData(propertyBits, -1);
		}
		#endregion

		/// <summary>
		/// Builds a new instance inside a transaction scope and returns remote data for it and for
		/// every other object the scope's mapping context marks as modified. No Commit is called on
		/// the scope in this method.
		/// </summary>
		public UbiRemoteData[] CreateInstance(UbiRemotingContext context, string interfaceName)
		{
			using (var call = new RemoteCall(this, context, RemoteOperationEnum.CreateInstance))
			{
				try
				{
					var factory = (UbiBaseObject.Factory)MainManagerObject.World.FindDomainByRemoteName(interfaceName);
					using (var trans = new UbiTransactionScope(MainManagerObject))
					{
						var proxyObject = factory.NewInstance(MainManagerObject);
						proxyObject.Init(MainManagerObject.Cache, null);

						// The array length is the modified-object count. The new instance goes in
						// slot 0, and the loop below skips it so it is not written twice.
						var datas = new UbiRemoteData[trans.Builder.MappingContext.ModifiedObjects.Count];
						var i = 0;
						datas[i++] = GetRemoteData(proxyObject);
						foreach (UbiBaseObject obj in trans.Builder.MappingContext.ModifiedObjects)
						{
							if (obj == proxyObject)
							{
								//we already did it
								continue;
							}

							datas[i++] = GetRemoteData(obj);
						}

						return datas;
					}
				}
				catch (Exception exception)
				{
					call.Exception = exception;
					throw RemotingException(context, exception);
				}
			}
		}

        /// <summary>
        /// Enforces that Update and Delete need an existing object, and that any other action
        /// (create) needs none. For a create the returned value is null.
        /// </summary>
        private UbiBaseObject LookupData(UbiRemoteBuilderData data)
		{
			var action = data.Action;
			var key = data.Key;
			var current = MainManagerObject.Cache.VelnefenLookupObject(key);
			if (action == UbiRemoteBuilderData.ActionEnum.Update || action == UbiRemoteBuilderData.ActionEnum.Delete)
			{
				if (current == null)
				{
					// cannot update or delete what does not exist
					throw new UbiException("cannot process object builder: object does not exist: " + key);
				}
			}
			else // create
			{
				if (current != null)
				{
					throw new UbiException("cannot process object builder: conflict with existing object: " + key);
				}
			}

			return current;
		}

		/// <summary>
		/// Applies one builder entry other than the first. Create and Update add an entry to keyMap
		/// mapping the submitted key to the instance; Delete adds nothing.
		/// </summary>
		private void AddBuilderDataWithTransactionScope(UbiRemoteBuilderData data, UbiHashtable keyMap, UbiTransactionScope scope)
		{
			var action = data.Action;
			var key = data.Key;
			var velnefenInstance = LookupData(data);

            if (action == UbiRemoteBuilderData.ActionEnum.Create)
            {                
                var factory = (UbiBaseObject.Factory)MainManagerObject.World.FindDomainByRemoteName(key.InterfaceName);
                velnefenInstance = factory.NewInstance(MainManagerObject);
                // For a create, the remote data is applied inside the init callback rather than
                // after Init returns.
                velnefenInstance.InitVelnefenInstance(MainManagerObject.Cache, null,
                    delegate (UbiBaseObject instance)
                    {
                        instance.VelnefenContext.SetRemoteData(this, data);
                    }, null
                );
                keyMap[key] = velnefenInstance;
                return;
            }

            if (action == UbiRemoteBuilderData.ActionEnum.Update)
            {
                // The clone is made through the scope's mapping context, so edits to it belong to
                // this transaction. The temporary SbfContext is disposed right after cloning.
                using (var context = SbfContext.FromScope(scope))
                {
                    velnefenInstance = (UbiBaseObject)((UbiCacheMappingContext)scope.Builder.MappingContext).Clone(context, velnefenInstance, true);
                }

                velnefenInstance.VelnefenContext.SetRemoteData(this, data);
                keyMap[key] = velnefenInstance;
                return;
            }
            // Reached only for Delete; LookupData has already ensured the object exists.
            velnefenInstance.Delete();
		}

		/// <summary>
		/// The caller guarantees data is non-empty. The first entry is handled inline, the rest
		/// through AddBuilderDataWithTransactionScope, and everything is committed together at the
		/// end.
		/// </summary>
		private void SubmitTransactionWithTransactionScope(UbiRemoteBuilderData[] data, UbiHashtable keyMap, UbiErrorContainer errors, bool acceptWarnings)
		{
			using (var scope = new UbiTransactionScope(MainManagerObject))
			{
				// Switched to remote mode before any builder entry is applied.
				scope.SetForRemoteOperations();

				var firstAction = data[0].Action;
				var firstKey = data[0].Key;

				// When the first entry is a create, LookupData returns null and a new instance is
				// built here. Its data is set after Init, unlike later creates, which set it in
				// the init callback.
				var firstVelnefenInstance = LookupData(data[0]);
				if (firstVelnefenInstance == null)
				{
					// The as cast yields null for an unknown name or a non-UbiBaseObject domain.
					// The next line then throws, and SubmitTransaction records that as an error.
					var factory = MainManagerObject.World.LookupDomainByRemoteName(firstKey.InterfaceName) as UbiBaseObject.Factory;
					firstVelnefenInstance = factory.NewInstance(MainManagerObject);
					firstVelnefenInstance.Init(MainManagerObject.Cache, null);
				}
				if (firstAction == UbiRemoteBuilderData.ActionEnum.Create || firstAction == UbiRemoteBuilderData.ActionEnum.Update)
				{
					if (firstAction == UbiRemoteBuilderData.ActionEnum.Update)
					{
						using (var context = SbfContext.FromScope(scope))
						{
							firstVelnefenInstance = (UbiBaseObject)((UbiCacheMappingContext)scope.Builder.MappingContext).Clone(context, firstVelnefenInstance, true);
						}
					}
					firstVelnefenInstance.VelnefenContext.SetRemoteData(this, data[0]);
					keyMap[data[0].Key] = firstVelnefenInstance;
				}
				else
				{
					firstVelnefenInstance.Delete();
				}


				// Starts at 1 because entry 0 was handled above.
				for (var i = 1; i < data.Length; i++)
				{
					AddBuilderDataWithTransactionScope(data[i], keyMap, scope);
				}

				// Commit results go into errors, with warnings accepted or not per acceptWarnings.
				// keyMap already holds the instances, whose keys GetKeyMap reads afterwards.
				scope.Commit(errors, acceptWarnings);
			}
		}

		/// <summary>
		/// Maps each submitted key to the instance's current key, keeping only those that changed.
		/// Transient keys always count as changed. Example: {T1 transient -&gt; instance now keyed
		/// K9, K5 -&gt; instance still K5} gives {T1 -&gt; K9}.
		/// </summary>
		private static UbiHashtable GetKeyMap(UbiHashtable objMap)
		{
			if (objMap.Count == 0) // no new instances at commit time, ok                          
			{
				return objMap; // that's typically the "update" case, and in that case we do not want to pickup any changes caused by validation methods.
			}

			var keyMap = new UbiHashtable();
			foreach (UbiRemoteKey oldKey in objMap.Keys)
			{
				var velnefenInstance = (UbiBaseObject)objMap[oldKey];
				var newKey = velnefenInstance.RemoteKey;
				var hasChanged = false;

				if (oldKey.IsTransient)
				{
					hasChanged = true;
				}
            else
            {
                if (!newKey.Equals(oldKey))
                {
                    hasChanged = true;
                }
            }


				if (hasChanged)
				{
					// this builder data will be updated                                    
					keyMap[oldKey] = newKey;
				}
			}
			return keyMap;
		}

		/// <summary>
		/// Unlike the other operations, this one does not throw. Any exception becomes an error
		/// entry, and the key map is still built from whatever entries were added before the
		/// failure.
		/// </summary>
		public UbiRemoteTransactionResult SubmitTransaction(UbiRemotingContext context, UbiRemoteBuilderData[] data, bool acceptWarnings)
		{
			var errors = new UbiErrorContainer();

			var objMap = new UbiHashtable();

			using (var call = new RemoteCall(this, context, RemoteOperationEnum.SubmitTransaction))
			{
				try
				{
					if (data.Length == 0)
					{
						// An empty submission returns at once without opening a transaction scope.
						return new UbiRemoteTransactionResult(errors, new UbiHashtable());
					}

					SubmitTransactionWithTransactionScope(data, objMap, errors, acceptWarnings);
				}
				catch (Exception exception)
				{
					call.Exception = exception;
					errors.AddError(exception.Message);
				}
			}

			// Runs after the RemoteCall has been disposed, so LeaveProcess has already cleared
			// this thread's main manager. GetKeyMap reads only the instances' own RemoteKey.
			return new UbiRemoteTransactionResult(errors, GetKeyMap(objMap));
		}

		/// <summary>
		/// Get the cluster instance
		/// </summary>
		/// <returns></returns>
		public SbfCluster GetClusterInstance(UbiRemotingContext context)
		{
			using (var call = new RemoteCall(this, context, RemoteOperationEnum.GetClusterInstance))
			{
				try
				{
					// A cluster is opened on every call; nothing is cached by the agent.
					return SbfClusterHelper.OpenCluster();
				}
				catch (Exception exception)
				{
					call.Exception = exception;
					throw RemotingException(context, exception);
				}
			}
		}

		/// <summary>
		/// Get identity count
		/// </summary>
		/// <param name="context">origin cache</param>
		/// <param name="interfaceName"></param>
		/// <returns></returns>
		public int GetIdentityCount(UbiRemotingContext context, string interfaceName)
		{
			using (var call = new RemoteCall(this, context, RemoteOperationEnum.GetIdentityCount))
			{
				try
				{
                    var factory = (UbiBaseObject.Factory)MainManagerObject.World.FindDomainByRemoteName(interfaceName);
					// The count comes from the main manager, not from the cache.
					return MainManagerObject.GetRowCount(factory);
				}
				catch (Exception exception)
				{
					call.Exception = exception;
					throw RemotingException(context, exception);
				}
			}
		}

		/// <summary>
		/// Return whether a given identity exists or not
		/// </summary>
		/// <param name="context"></param>
		/// <param name="key"></param>
		/// <returns></returns>
		public bool IsKeyValid(UbiRemotingContext context, UbiRemoteKey key)
		{
			using (var call = new RemoteCall(this, context, RemoteOperationEnum.IsKeyValid))
			{
				try
				{
                    var velnefenInstance = MainManagerObject.Cache.VelnefenLookupObject(key);
					// Only the presence of the object in the cache is tested.
					return velnefenInstance != null;
				}
				catch (Exception exception)
				{
					call.Exception = exception;
					throw RemotingException(context, exception);
				}
			}
		}

		/// <summary>
		/// Get identity set
		/// </summary>
		/// <param name="context">origin cache</param>
		/// <param name="interfaceName"></param>
		/// <param name="startKey"></param>
		/// <param name="count"></param>
		/// <param name="filter"></param>
		/// <returns></returns>
		public UbiRemoteCollection GetIdentities(UbiRemotingContext context, string interfaceName, UbiRemoteKey startKey, int count, string filter)
		{
			using (var call = new RemoteCall(this, context, RemoteOperationEnum.GetIdentitiesByKeyAndCount))
			{               
				try
				{
                    var factory = (UbiBaseObject.Factory)MainManagerObject.World.FindDomainByRemoteName(interfaceName);
                    // Only a null startKey is supported. Any other value throws, and the exception
                    // is wrapped like other failures.
                    if (startKey != null)
                    {
                        throw new Exception("NIY");
					}
					// The secondary key is preferred when the factory has one, and the primary key
					// is used otherwise.
					var index = factory.SecondaryKey ?? factory.PrimaryKey;

					return MainManagerObject.Cache.QueryInstances(factory, filter, count, index).ToRemoteCollection();
				}
				catch (Exception exception)
				{
					call.Exception = exception;
					throw RemotingException(context, exception);
				}
			}
		}

		/// <summary>
		/// Applies the filters in a fixed order: suchThat, then distinctOn, then sortedBy. Null or
		/// empty strings are skipped. The ref parameter hands the new collection back to the
		/// caller's variable.
		/// </summary>
		private static void ApplyFiltersToCollection(ref UbiCollection collection, string suchThat, string distinctOn, string sortedBy)
		{
			if (!String.IsNullOrEmpty(suchThat)) collection = collection.SuchThat(suchThat);
			if (!String.IsNullOrEmpty(distinctOn)) collection = collection.DistinctOn(distinctOn);
			if (!String.IsNullOrEmpty(sortedBy)) collection = (UbiCollection)collection.SortedBy(sortedBy);
		}

		/// <summary>
		/// Get identities from queryContext
		/// </summary>
		/// <param name="remotingContext"></param>
		/// <param name="serializableInfos"></param>
		/// <param name="unique">if query should be unique</param>
		/// <returns></returns>
		public UbiRemoteCollection GetIdentities(UbiRemotingContext remotingContext, SbfQueryContext.Serializable serializableInfos, bool unique)
		{
            using (var call = new RemoteCall(this, remotingContext, RemoteOperationEnum.GetIdentitiesFromContext))
			{
				try
				{
					// The serialized query is rebuilt against the current thread's main manager
					// before it is run.
					var queryContext = serializableInfos.ToQueryContext(MainManagerObject);
					var context = SbfContext.FromQueryContext(queryContext);
					var resultCollection = context.QueryContext.Query();

					return resultCollection.ToRemoteCollection();
				}
				catch (Exception exception)
				{
					call.Exception = exception;
					throw RemotingException(remotingContext, exception);
				}
			}
		}

		/// <summary>
		/// Get identity set
		/// </summary>
		/// <param name="context">origin cache</param>
		/// <param name="interfaceName"></param>
		/// <param name="suchThat"></param>
		/// <param name="sortedBy"></param>
		/// <param name="distinctOn"></param>
		/// <returns></returns>
		public UbiRemoteCollection GetIdentities(UbiRemotingContext context, string interfaceName, string suchThat, string sortedBy, string distinctOn)
		{
			using (var call = new RemoteCall(this, context, RemoteOperationEnum.GetIdentitiesBySuchThat))
			{
				try
				{
                    var factory = (UbiBaseObject.Factory)MainManagerObject.World.FindDomainByRemoteName(interfaceName);
					var index = factory.SecondaryKey ?? factory.PrimaryKey;

					// Queries the chosen index with an empty key array; the filters from the
					// arguments are applied afterwards.
					var resultCollection = MainManagerObject.Cache.QueryIndex(index, new object[0], true);
					// Arguments are passed in the helper's own order, which differs from this
					// method's parameter order.
					ApplyFiltersToCollection(ref resultCollection, suchThat, distinctOn, sortedBy);

					return resultCollection.ToRemoteCollection();

				}
				catch (Exception exception)
				{
					call.Exception = exception;
					throw RemotingException(context, exception);
				}
			}
		}

		/// <summary>
		/// GetChangeInfo
		/// </summary>
		/// <param name="context"></param>
		/// <param name="startTick"></param>
		/// <returns></returns>
		public UbiRemotingChangeInfo GetChangeInfo(UbiRemotingContext context,
			long startTick)
		{
			using (var call = new RemoteCall(this, context, RemoteOperationEnum.GetChangeInfo))
			{
				try
				{
					// Relies on the change tracker that the MainManager setter initialized.
					return MainManagerObject.Cache.GetChangeInfo(startTick);
				}
				catch (Exception exception)
				{
					call.Exception = exception;
					throw RemotingException(context, exception);
				}
			}
		}

		/// <summary>
		/// GetRemoteInterfaceInfo
		/// </summary>
		/// <param name="context"></param>
		/// <param name="interfaceName"></param>
		/// <returns></returns>
		public UbiRemoteInterfaceInfo GetRemoteInterfaceInfo(UbiRemotingContext context, string interfaceName)
		{
			using (var call = new RemoteCall(this, context, RemoteOperationEnum.GetRemoteInterfaceInfo))
			{
				try
				{
					// Builds a temporary instance with default values and returns its initial data
					// as a template for the interface. No transaction scope is opened here.
					var factory = (UbiBaseObject.Factory)MainManagerObject.World.FindDomainByRemoteName(interfaceName);
					var velnefenInstance = factory.NewInstance(MainManagerObject);
					velnefenInstance.Init(MainManagerObject.Cache, null);

					velnefenInstance.FillDefaultValues();
					return new UbiRemoteInterfaceInfo(velnefenInstance.VelnefenContext.GetInitialData());
				}
				catch (Exception exception)
				{
					call.Exception = exception;
					throw RemotingException(context, exception);
				}
			}
		}

		#region Registration
		/// <summary>
		/// Register remoting agent
		/// </summary>
		/// <param name="type"></param>
		/// <param name="port"></param>
		/// <param name="url"></param>
		/// <returns></returns>
		public static RegistrationStateEnum Register(Type type, int port, string url)
		{
			// Returns Done, Failed or Delayed, depending on whether the first attempt succeeded
			// and whether retrying is configured.
			return new Registerer(type, url, port).Start();
		}

		/// <summary>
		/// Regsiter remoting agent with a port range
		/// </summary>
		/// <param name="type"></param>
		/// <param name="portRange"></param>
		/// <param name="url"></param>
		/// <returns></returns>
		public static RegistrationStateEnum Register(Type type, string portRange, string url)
		{
			return new Registerer(type, url, portRange).Start();
		}

        /// <summary>
        /// An helper class used to manage the registration of remoting agent.
        /// </summary>
		private class Registerer
		{
			/// <summary>
			/// A value of -1 means no port is known yet. Range mode sets it to the first port that
			/// succeeds.
			/// </summary>
			private int _port;
			private readonly string _url;
			private readonly Type _type;
			private readonly int _rangePortStart;
			private readonly int _rangePortEnd;
			private readonly string _serverChannelName;
			private readonly SbfClientIpAddressInjectorSinkProvider _ipInjProvider;

			internal Registerer(Type type, string url, int port)
			{
				// The channel name is built from the given port, or from the range text in the
				// other constructor.
				_serverChannelName = @"tcp-server-" + port;
				_type = type;
				_url = url;
				_port = port;
				_rangePortStart = -1;
				_rangePortEnd = -1;
				_ipInjProvider = new SbfClientIpAddressInjectorSinkProvider();
			}

			internal Registerer(Type type, string url, string portRange)
			{
				_serverChannelName = @"tcp-server-" + portRange;
				_type = type;
				_url = url;
				// Starts from the configured range, and each part of "start-end" that parses
				// replaces its bound. Example: "9000-9010" gives 9000 and 9010, while "abc" keeps
				// the configured start.
				_rangePortStart = SbfRemotingConfigContainer.PortRangeStart;
				_rangePortEnd = SbfRemotingConfigContainer.PortRangeEnd;
				var ranges = portRange.Split('-');
				if (ranges.Length >= 1)
				{
					if (int.TryParse(ranges[0], out var result))
					{
						_rangePortStart = result;
					}
				}
				if (ranges.Length >= 2)
				{
					if (int.TryParse(ranges[1], out var result))
					{
						_rangePortEnd = result;

					}
				}

				// -1 sends TryOnce into its range branch.
				_port = -1;
				_ipInjProvider = new SbfClientIpAddressInjectorSinkProvider();
			}

			/// <summary>
			/// Tries one of three modes: a fixed port, the first free port of a range, or a
			/// callback channel when neither is set. Any failure is logged and reported as false.
			/// On success it logs that the service is ready and passes the port to the multicast
			/// helper.
			/// </summary>
			private bool TryOnce()
			{
				try
				{
					if (_port != -1)
                    {
						SbfRemotingHelper.AllocateTcpServerChannel(_type, _url, _port, _ipInjProvider,
							WellKnownObjectMode.Singleton);
                    }
					else if (_rangePortStart != -1 && _rangePortEnd != -1)
					{
						// The end bound is exclusive. Example: 9000-9010 tries ports 9000 to 9009
						// and keeps the first that allocates; failures on single ports are
						// swallowed.
						for (var p = _rangePortStart; p < _rangePortEnd; ++p)
						{
							try
							{
								SbfRemotingHelper.AllocateTcpServerChannel(_type, _url, p, _ipInjProvider,
									WellKnownObjectMode.Singleton);
								_port = p;
								break;
							}
							catch (Exception)
							{
								// ignored
							}
						}
						// Still -1 after the loop means every port failed. This throw reaches the
						// outer catch and is logged there like any other failure.
						if (_port == -1)
						{
							throw new UbiException("No port available in range " + _rangePortStart + "-" + _rangePortEnd);
						}
					}
					else
                    {
						SbfRemotingHelper.AllocateCallbackTcpServerChannel(_type, _url, _ipInjProvider,
							WellKnownObjectMode.Singleton);
					}
				}
				catch (Exception exception)
				{
					// Only the wording of the warning depends on whether a retry will follow.
					if (SbfRemotingConfigContainer.RegistrationLoopIfFail)
					{
						UbiLog.Warning("REMOTE_AGENT",
							"Remoting agent (" + _url + @"@" + _port +
							@") could not be registered, will re-try in " + SbfRemotingConfigContainer.RegistrationLoopPeriod
							+
							@" seconds, error was : " + UbiException.GetFullMessage(exception));
					}
					else
					{
						UbiLog.Warning("REMOTE_AGENT",
							"Remoting agent (" + _url + @"@" + _port + @") could not be registered, error was : " + UbiException.GetFullMessage(exception));
					}

					return false;
				}

				// Runs only after a channel was allocated.
				RegisterDomains();

				UbiLog.Info("REMOTE_AGENT", @"remoting service (" + _url + @"@" + _port + @") is ready to accept requests.");

				//Set the host port for multicast, will be used when a client will require 
				//multicast support.
				SbfMulticastHelper.Instance.MainHostPort = _port;

				return true;
			}

			/// <summary>
			/// The first attempt runs on the caller's thread. If it fails and looping is enabled,
			/// the caller gets Delayed at once while a new thread keeps retrying. The thread is
			/// created as a foreground thread, which is the default for Thread.
			/// </summary>
			internal RegistrationStateEnum Start()
			{
				if (TryOnce())
				{
					return RegistrationStateEnum.Done;
				}

				if (!SbfRemotingConfigContainer.RegistrationLoopIfFail)
				{
					return RegistrationStateEnum.Failed;
				}

				var thread = new Thread(RegistrationLoop)
				{
					Name = @"RemoteAgent registerer (" + _url + @"@" + _port + @")"
				};
				thread.Start();
				return RegistrationStateEnum.Delayed;
			}

			private static void RegisterDomains()
			{
				UbiDomain defaultDomain = null;
				defaultDomain = UbiRemoteBuilderData.ActionEnum.DefaultDomain;
			}

			/// <summary>
			/// Sleeps before each attempt, so the first retry comes one full period after the
			/// failed attempt. Example: a period of 30 gives 30000 ms. There is no limit on
			/// attempts.
			/// </summary>
			private void RegistrationLoop()
			{
				do
				{
					Thread.Sleep(SbfRemotingConfigContainer.RegistrationLoopPeriod * 1000);
				} while (!TryOnce());
			}
		}

		#endregion

		/// <summary>
		/// Get the value of a specified domain parameter
		/// </summary>
		/// <param name="context">remoting context</param>
		/// <param name="parameterName">parameter name. for example "DefaultOmToolItemIsVolatile"</param>
		/// <returns>value. Returned value will be -1 if parameter can't be found</returns>
		public int GetDomainParameterValue(UbiRemotingContext context, string parameterName)
		{
			using (var call = new RemoteCall(this, context, RemoteOperationEnum.GetDomainParameterValue))
			{
				try
				{
					// Returns what the cache reports, which the summary above gives as -1 for an
					// unknown name.
					return MainManagerObject.Cache.GetDomainParameterValue(parameterName);
				}
				catch (Exception exception)
				{
					call.Exception = exception;
					throw RemotingException(context, exception);
				}
			}
		}

		/// <summary>
		/// Get progress thread status
		/// </summary>
		/// <param name="context"></param>
		/// <param name="threadId"></param>
		/// <returns></returns>
		public UbiProgressThreadStatus GetProgressThreadStatus(UbiRemotingContext context, long threadId)
		{
			using (var call = new RemoteCall(this, context, RemoteOperationEnum.GetProgressThreadStatus))
			{
				try
				{
					// Converts the client's thread id with the same base id used in BeginRequest,
					// so the status found is the one for the job run under that client's request.
					var realThreadId = GetThreadIdForClientThreadId(context, threadId);
					var status = UbiProgressThread.GetProgressStatus(realThreadId);
					return status;
				}
				catch (Exception exception)
				{
					call.Exception = exception;
					throw RemotingException(context, exception);
				}
			}
		}

		/// <summary>
		/// Cancel async job.
		/// This action will write the status of the job as cancel requested.
		/// the job has to check regularly wether it was cancelled or not.
		/// </summary>
		/// <param name="context"></param>
		/// <param name="threadId"></param>
		public void CancelAsyncJob(UbiRemotingContext context, long threadId)
		{
			using (var call = new RemoteCall(this, context, RemoteOperationEnum.CancelAsyncJob))
			{
				try
				{
					// Same conversion as in GetProgressThreadStatus, so the cancel request targets
					// the thread id the job ran under.
					var realThreadId = GetThreadIdForClientThreadId(context, threadId);
					UbiProgressThread.UpdateProgressStatus(realThreadId, UbiProgressThreadStatus.JobStatusEnum.CancelRequested);
				}
				catch (Exception exception)
				{
					call.Exception = exception;
					throw RemotingException(context, exception);
				}
			}
		}

		public static void EnableMulticastSupport()
		{
			// Stores the singleton and starts its background thread. Registerer writes
			// MainHostPort into this same singleton.
			_multiCastHelper = SbfMulticastHelper.Instance;
			_multiCastHelper.InitBackgroundThread();
		}

		/// <summary>
		/// Agent Remote object agent helper class
		/// Use RAII
		/// </summary>
		protected class RemoteCall : IDisposable
		{
			private readonly SbfRemoteAgent _agent;
			private readonly RemoteOperationEnum _remoteOperationKind;
			private Exception _exception;
			private readonly UbiRemotingContext _remotingContext;

			/// <summary>
			/// Create a new remote call
			/// </summary>
			/// <param name="agent"></param>
			/// <param name="remotingContext"></param>
			/// <param name="remoteOperationKind">An application's own operation when not given</param>
			public RemoteCall(SbfRemoteAgent agent, UbiRemotingContext remotingContext, RemoteOperationEnum remoteOperationKind = RemoteOperationEnum.ApplicationSpecific)
			{
				// The agent, context and operation kind are kept so Dispose can report the same
				// operation to LeaveProcess.
				_agent = agent;
				_remotingContext = remotingContext;
				_remoteOperationKind = remoteOperationKind;

				// EnterProcess runs before SetContext, so an override sees the previous thread id
				// and main manager. If either call throws, the constructor fails, Dispose is never
				// reached and LeaveProcess is not called.
				_agent.EnterProcess(_remoteOperationKind);
				_agent.SetContext(remotingContext);
			}

			/// <summary>
			/// Set the remote call exception if any
			/// </summary>
			public Exception Exception
			{
				// Write-only; the value is read only by Dispose.
				set { _exception = value; }
			}

			/// <summary>
			/// Leave remoring context
			/// </summary>
			public void Dispose()
			{
				// LeaveProcess gets the recorded exception, or null when the call succeeded. In
				// the base class it releases the thread's main manager.
				_agent.LeaveProcess(_remoteOperationKind, _exception);
			}
		}
	}
}
