/*
 * Client-side relay that turns remote keys from a cache server into local proxy objects over .NET
 * Remoting, and keeps them current. Calls all follow one pattern: CreateContext, then
 * AllocService, then the remote call, then FreeService in a finally block. That pattern also
 * drives the optional PerfCounter. Connect must run first: it reads the cache identity, links
 * sub-relays to whichever relay is bound to the data layer, and starts process-wide callback and
 * heartbeat machinery. After that, TrackRemoteChanges advances a shared tick and per-interface
 * change hashes, and NeedsRefresh, RefreshProxy and CombineBits use them to decide when and which
 * properties to fetch again.
 */
using System.Linq;
using System.Text;
using Sage.Common.Tools;
using Sage.Common.Tools.Services;
using Sage.Ssdp.Security.Client;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using Valdera.Kernel;
using Valdera.Kernel.Cluster;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Meta.Information;
using Valdera.Kernel.Proxy;
using Valdera.Kernel.Proxy.Observers;
using Valdera.Kernel.Remoting;
using Valdera.Kernel.Services;
using Valdera.Kernel.Threading;
using SbfServiceContainer = Valdera.Kernel.Meta.SbfServiceContainer;

namespace Valdera.Proxy.Main
{
	/// <summary>
	/// Besides resolving proxies, the relay serves as identity manager, remoting resolver
	/// (registered under its CacheId in Reconnect) and domain parameter source for the proxy world.
	/// </summary>
	public abstract class SbfRelay : UbiObject, IUbiIdentityManager, IUbiRemotingResolver, IUbiDomainParameterValueManager
	{
		public PerfCounter PerformanceCounter { get; private set; } = new();

		/// <summary>
		/// Static, so one callback provider serves every relay in the process; it is created once
		/// under _globalSyncRoot in Connect.
		/// </summary>
		private static SbfClientCallbackProvider _clientCallbackProvider;
		/// <summary>
		/// One heartbeat thread per process, started by the first relay to connect and bound to
		/// that relay.
		/// </summary>
		private static ServerHeartbeatThread _serverHeartbeatThread;
		/// <summary>
		/// Generated once in the static constructor and sent in every remoting context, so all
		/// relays in the process appear to the server as one client.
		/// </summary>
		private static readonly Guid _clientId;
		private static readonly object _globalSyncRoot;

		/// <summary>
		/// Set before the connection attempt, so a second call to Connect returns at once even if
		/// the first one threw.
		/// </summary>
		private bool _connectDone;
		private string _remoteUrl = "<undefined>";
		/// <summary>
		/// Direct-mapped proxy cache indexed by GetCacheIndex; each slot holds one proxy, and a new
		/// key with the same index overwrites it.
		/// </summary>
		private readonly UbiBaseObject[] _cachedProxyInstances;
		/// <summary>
		/// Pool of idle remoting proxies reused by AllocService and FreeService; it is never used
		/// when _remoteRef is set.
		/// </summary>
		private readonly UbiStack _servicePool;
		private UbiMainManager _mainManagerProxy;
		private string _displayName;
		private long _tick;
		/// <summary>
		/// Interface name to InterfaceTrackingInfo, rebuilt from server change info in
		/// TrackRemoteChanges and read by NeedsRefresh.
		/// </summary>
		private readonly UbiHashtable _trackingInfos;
		/// <summary>
		/// Boxed builder id to builder; an entry exists only while SubmitTransactionInternal runs,
		/// so GetBuilderProxy can find builders outside a transaction scope.
		/// </summary>
		private readonly UbiHashtable _builderMap;
		/// <summary>
		/// Property bits requested per factory, indexed by factory InternalId; _nextBits collects
		/// the next generation, which replaces this one in CombineBits.
		/// </summary>
		private UbiBitSet[] _currentBits;
		private UbiBitSet[] _nextBits;
		/// <summary>
		/// Per-factory count of CombineBits calls, used to decide when the bit generations swap.
		/// </summary>
		private readonly int[] _bitsTicks;
		/// <summary>
		/// Time of the last sync with the server, used to throttle non-mandatory TrackRemoteChanges
		/// calls.
		/// </summary>
		private UbiTimestamp _refreshStamp;
		private static TcpClientChannel _clientChannel;
		/// <summary>
		/// Shared remote object that a sub-relay gets from the main relay in InitRemoteRef; once it
		/// is set, every AllocService returns it.
		/// </summary>
		private UbiRemoteService _remoteRef;
		private SbfMulticastHelper _multiCastHelper;
		/// <summary>
		/// Reported by the server in GetCacheInfos; only the bound relay owns _tick and the
		/// tracking data, and other relays delegate to it.
		/// </summary>
		private bool _isBoundToDataLayer;
		/// <summary>
		/// Cached result of DataLayerBoundRelay; Connect on a bound relay sets it directly on each
		/// sub-relay.
		/// </summary>
		private SbfRelay _dataLayerBoundRelay;
		private IUbiInformationManager _informationManager;
		private SbfClientObserversManager _observersManager;
		
		internal int UNITTESTS_REFRESH_COUNT;
		internal int UNITTESTS_CREATE_CONTEXT_COUNT;
		internal int UNITTESTS_PRELOAD_SEGMENT_COUNT;
		internal int UNITTESTS_PRELOAD_COUNT;
		internal bool TraceRelayOperations;
		
		public abstract Type RemoteInterface { get; }
		
		/// <summary>
		/// Arrays indexed by factory InternalId are sized from the world's domain count, so each
		/// factory's InternalId must be below that count.
		/// </summary>
		protected SbfRelay(UbiBaseWorld world, string name)
		{
			_cachedProxyInstances = new UbiBaseObject[SbfCacheConfigContainer.ProxyCacheSize];
			_servicePool = new UbiStack();
			_trackingInfos = new UbiHashtable();
			_builderMap = new UbiHashtable();
			_refreshStamp = new UbiTimestamp();
			ProxyWorld = world;
			Name = name;
			
			var factoryCount = ProxyWorld.Domains.Count;
			_currentBits = new UbiBitSet[factoryCount];
			_nextBits = new UbiBitSet[factoryCount];
			_bitsTicks = new int[factoryCount];

			// Registering here is what lets RegisterSubRelay<T> on another relay find and reuse
			// this instance instead of creating a new one.
			var relayProviderService = SbfServiceContainer.Instance.GetService<ISbfRelayProviderService>();
			relayProviderService.RegisterRelay(this);
		}


		/// <summary>
		/// Sub-relays keyed by their concrete type; Connect, Reconnect and DataLayerBoundRelay walk
		/// their values.
		/// </summary>
		private readonly Dictionary<Type, SbfRelay> _subRelaysByType = new();


		/// <summary>
		/// Reuses the relay already registered with the provider service for RelayType, and calls
		/// creator only when none exists, so relays are shared across owners.
		/// </summary>
		protected RelayType RegisterSubRelay<RelayType>(RelayCreatorDelegate<RelayType> creator) where RelayType : SbfRelay
		{
			var relayProviderService = SbfServiceContainer.Instance.GetService<ISbfRelayProviderService>();
			var relay = relayProviderService.GetRelay<RelayType>();
			if (relay == null)
			{
				relay = creator();
			}

			// The indexer replaces any earlier entry for the same type, so registering twice keeps
			// the latest relay.
			_subRelaysByType[typeof(RelayType)] = relay;
			return relay;
		}

		[Obsolete("Use RegisterSubRelay(creator) instead")]
		protected void RegisterSubRelay(SbfRelay subRelay)
		{
			_subRelaysByType[subRelay.GetType()] = subRelay;
		}
		
		
		/// <summary>
		/// A request for this relay's own type, or for any base type it derives from, returns this
		/// relay itself; any other type must have been registered.
		/// </summary>
		public SubRelayType GetSubRelay<SubRelayType>() where SubRelayType : SbfRelay
		{
			if (typeof(SubRelayType) == GetType())
			{
				return (SubRelayType)(object)this;
			}

			if (this is SubRelayType directMatch)
			{
				return directMatch;
			}
			
			// The dictionary indexer throws KeyNotFoundException when no sub-relay of this type
			// was registered.
			return (SubRelayType)_subRelaysByType[typeof(SubRelayType)];
		}


		/// <summary>
		/// Throws when the world provides no descriptor manager factory; otherwise it creates a
		/// descriptor manager bound to this relay.
		/// </summary>
		protected void EnablePolymorphicDomainsSupport()
		{
			if (ProxyWorld.DomainDescriptorManagerFactory == null)
			{
				throw new UbiException("Domain descriptors are disabled.");
			}

			DomainDescriptorManager =
				(UbiDomainDescriptorManager) ProxyWorld.DomainDescriptorManagerFactory.NewInstance(this, null);
		}


		/// <summary>
		/// Domain parameter values cached with the tick at which they were read.
		/// </summary>
		private readonly Dictionary<string, DomainParameterEntry> _domainParametersByName = new();
		internal IUbiDomainDescriptorManager DomainDescriptorManager { get; private set; }

		/// <summary>
		/// Created lazily on first access from the world's information manager factory.
		/// </summary>
		public IUbiInformationManager InformationManager
		{
			get 
			{
				if (_informationManager == null)
				{
					_informationManager = (UbiInformationManager) ProxyWorld.InformationManagerFactory.NewInstance(this, null);
				}

				return _informationManager;
			}
		}

		
		/// <summary>
		/// A relay not bound to the data layer reads the bound relay's tick, so all relays of one
		/// connection share one notion of current time.
		/// </summary>
		internal long CurrentTick => _isBoundToDataLayer ? _tick : DataLayerBoundRelay._tick;

		public string Name { get; }
		public UbiBaseWorld ProxyWorld { get; }

		public IUbiIdentityManager IdentityManager => this;

		internal string CacheId { get; private set; }

		/// <summary>
		/// Falls back to CacheId until Reconnect has read the cache's display name.
		/// </summary>
		public string DisplayName
		{
			get
			{
				return string.IsNullOrEmpty(_displayName) ? CacheId : _displayName;
			}
		}
		
		/// <exception cref="UbiException"/>
		public int GetDomainParameterValue(string parameterName)
		{
			// A cached value is used only while its tick equals CurrentTick; once
			// TrackRemoteChanges advances the tick, the next read goes to the server and the cache
			// entry is replaced.
			if (_domainParametersByName.TryGetValue(parameterName, out var localParameter) &&
			    localParameter.Tick == CurrentTick)
			{
				return localParameter.Value;
			}
			
			var remotingContext = CreateContext();
			var service = AllocService(RemoteOperationEnum.GetDomainParameterValue);
			try
			{
				var value = service.GetDomainParameterValue(remotingContext, parameterName);
				_domainParametersByName[parameterName] = new DomainParameterEntry(value, CurrentTick);
				return value;
			}
			finally
			{
				FreeService(service);
			}
		}
		
		public void ResetCounters()
		{
			// When monitoring is off, the existing counter object is kept and keeps its totals.
			if (!SbfProxyConfigContainer.MonitorClientPerformances)
			{
				return;
			}
			PerformanceCounter = new PerfCounter();
		}

        public void ForceResynchronizationWithServer()
		{
            // Mandatory tracking skips the RefreshMillis throttle, so the server is always
            // queried.
            TrackRemoteChanges(true);
        }

		/// <summary>
		/// Widens the requested bits with those recently requested for the same factory, so one
		/// round trip brings back properties likely to be read soon. Two generations are kept: a
		/// swap every tickCount calls drops bits not requested in the last period. For example,
		/// with 4 properties and a tick factor of 3, tickCount is 12, and every 12th call for that
		/// factory promotes _nextBits.
		/// </summary>
		private UbiBitSet CombineBits(UbiBaseObject.Factory factory, UbiProperty[] properties, UbiBitSet bits)
		{
			var factoryId = factory.InternalId;
			var tickCount = properties.Length * SbfProxyConfigContainer.TickFactor;

			ref var ticks = ref _bitsTicks[factoryId];
			// The pre-increment means the first swap happens on exactly the tickCount-th call. The
			// swap replaces the arrays for every factory, not only the one whose counter fired.
			if (++ticks % tickCount == 0)
			{
				if (SbfCacheConfigContainer.ProxyTraceEnabled)
				{
					UbiLog.Debug("proxy tick swap: factory=" + factory.Name + ", tick=" + _bitsTicks[factoryId]);
				}

				_currentBits = _nextBits;
				_nextBits = new UbiBitSet[_currentBits.Length];
			}

			// Returns the union of the current generation and the new bits; the new bits are also
			// added to the next generation, so they survive one swap.
			var currentBits = _currentBits[factoryId];
			var newBits = (currentBits == null) ? bits : currentBits.Union(bits);
			_currentBits[factoryId] = newBits;

			var nextBits = _nextBits[factoryId];
			_nextBits[factoryId] = (nextBits == null) ? bits : nextBits.Union(bits);
			return newBits;
		}
		
		/// <summary>
		/// Asks the server to create an instance of the interface and gets back one data record per
		/// created object. The first record is the requested object; the others belong to the same
		/// creation.
		/// </summary>
		public UbiBaseObject CreateInstance(UbiObjectBuilder builder, UbiInterface itf)
		{
			var context = CreateContext();
			var service = AllocService(RemoteOperationEnum.CreateInstance);
			UbiObjectBuilder newBuilder;
			// With no explicit builder, the builder of the current transaction scope is used;
			// outside any scope, creating a proxy is refused.
			if (builder == null)
			{
				var scope = UbiTransactionScope.GetScope(UbiMainManager);
				if (scope == null)
				{
					throw new UbiException("Invalid attempt to create a proxy outside of builder: " + itf.Name);
				}
				newBuilder = scope.Builder;
			}
			else
			{
				newBuilder = builder;
			}
			try
			{
				var dataArray = service.CreateInstance(context, itf.Name);
				if (dataArray == null || dataArray.Length == 0)
				{
					throw new UbiException("Could not create an instance of " + itf.Name);
				}
				UbiBaseObject[] proxyArray = new UbiBaseObject[dataArray.Length];
				// Every proxy is created, initialised with its key and added to the builder before
				// any data is applied.
				for (int i = 0; i < dataArray.Length; i++)
				{
					UbiBaseObject.Factory aFactory = FindProxyFactory(dataArray[i].InterfaceName);
					UbiBaseObject proxy = aFactory.NewInstance(UbiMainManager);
					proxy.Init(this, dataArray[i].Key, newBuilder);
					newBuilder.Add(proxy);
					proxyArray[i] = proxy;
				}
				// Data is set from last to first, with all properties marked loaded
				// (UbiBitSet.Full).
				for (int i = dataArray.Length - 1; i >= 0; i--)
				{
					proxyArray[i].ProxyContext.SetProxyData(dataArray[i], UbiBitSet.Full);
				}
				return proxyArray[0];
			}
			finally
			{
				FreeService(service);
			}
		}

		/// <exception cref="SbfFatalException">if it fails to discover main host</exception>
		public bool DiscoverConnectionInfo(string serviceName)
		{
			// The host comes from multicast discovery; an empty result returns false without
			// changing the current URL.
			_multiCastHelper = SbfMulticastHelper.Instance;
			var host = _multiCastHelper.GetMainHost();
			if (string.IsNullOrEmpty(host))
			{
				return false;
			}
			var port = _multiCastHelper.GetMainHostPort();
			SetConnectionInfo(host, port, serviceName);
			return true;
		}

		public void SetConnectionInfo(string host, int port, string serviceName)
		{
            // The literal host "(auto)" switches to multicast discovery, and the port argument is
            // then ignored.
            if (host.Equals("(auto)"))
			{
				DiscoverConnectionInfo(serviceName);
				return;
			}
			_remoteUrl = "tcp://" + host + ":" + port + "/" + serviceName;
		}

		public abstract void SetConnectionInfo(string host);

		/// <summary>
		/// Empties every slot, so later lookups recreate proxies; Reconnect calls it when the cache
		/// identity changes.
		/// </summary>
		private void ResetLocalCache()
		{
			for (int i = 0; i < _cachedProxyInstances.Length; i++)
			{
				_cachedProxyInstances[i] = null;
			}
		}

		/// <summary>
		/// Asks the main relay's server for the remote object that serves this relay's concrete
		/// type name. After this call the sub-relay shares that object instead of pooling its own.
		/// </summary>
		private void InitRemoteRef(SbfRelay mainRelay)
		{
            UbiRemotingContext remoteContext = mainRelay.GetContext();
            UbiRemoteService service = mainRelay.AllocService();
            try
			{
                _remoteRef = service.GetRemoteForRelay(remoteContext, GetType().Name);
            }
			finally
			{
                mainRelay.FreeService(service);
            }
        }

		/// <summary>
		/// Resolved lazily: this relay if it is bound, otherwise the first bound sub-relay. If none
		/// is bound, the field stays null and the search runs again on the next access.
		/// </summary>
		internal SbfRelay DataLayerBoundRelay
		{
			get
			{
				if (_dataLayerBoundRelay == null)
				{
					if (_isBoundToDataLayer)
					{
						_dataLayerBoundRelay = this;
					}
					else
					{
						foreach (var subRelay in _subRelaysByType.Values)
						{
							if (subRelay._isBoundToDataLayer)
							{
								_dataLayerBoundRelay = subRelay;
								break;
							}
						}
					}
				}
				return _dataLayerBoundRelay;
			}
		}

        /// <summary>
        /// Safe to call repeatedly; only the first call does work, and any failure is wrapped in
        /// SbfFatalException.
        /// </summary>
        public void Connect()
		{
			if (_connectDone)
			{
				return;
			}
			_connectDone = true;
			try
			{
				//First, setup the root stuff
				GetCacheInfos(out var cacheId, out var _, out _isBoundToDataLayer);
				((SbfBaseMainManager)UbiMainManager).IsBoundToDataLayer = _isBoundToDataLayer;
				// A bound relay becomes the tick and tracking owner for all its sub-relays before
				// they fetch their remote references.
				if (_isBoundToDataLayer)
				{
					foreach (var subRelay in _subRelaysByType.Values)
					{
						subRelay._dataLayerBoundRelay = this;
					}
				}

				foreach (var subRelay in _subRelaysByType.Values)
				{
					subRelay.InitRemoteRef(this);
				}
				
				// CacheId is null before the first connection, so this comparison is false on
				// first connect, and Reconnect always runs once to set CacheId, load the display
				// name and register the resolver.
				if (!cacheId.Equals(CacheId))
				{
					Reconnect(cacheId);
				}

				((SbfBaseMainManager)UbiMainManager).ProxyRelayIsConnected();
				
				// The sessions service is added only when none exists, so the first connected
				// relay serves sessions for the process.
				if (SbfProxyConfigContainer.UseRemoteSessions)
				{
					if (SctServiceContainer.Instance.GetService<ISbfRemoteSessionsManagerService>() == null)
					{
						SctServiceContainer.Instance.AddService<ISbfRemoteSessionsManagerService>(new SessionsManagerService(this));
					}
				}
				
				// Callback provider, heartbeat thread and observers are process-wide, so their
				// creation is serialised and happens once across all relays.
				lock (_globalSyncRoot)
				{
					if (SbfProxyConfigContainer.PublishCallback)
					{
						if (_clientCallbackProvider == null)
						{
							// The provider must exist before the channel is allocated, because
							// AllocateCallbackTcpServerChannel publishes its type, and before it
							// is registered with the server.
							_clientCallbackProvider = CreateCallbackProvider();
							int portNumber = AllocateCallbackTcpServerChannel();
							RegisterCallbackProvider();
							UbiLog.Info("REMOTING","Ready to receive callbacks on port " + portNumber);
						}
					}
					else
					{
						UbiLog.Info("REMOTING", "Not configured to receive callbacks.");
					}

					if (_serverHeartbeatThread == null)
					{
						UbiLog.Info("REMOTING","Remoting layer initialized, clientId '" + _clientId + "'");
						_serverHeartbeatThread = new ServerHeartbeatThread(this);
						_serverHeartbeatThread.Start();
					}

					if (SbfProxyConfigContainer.UseObservers)
					{
						ObserversManager.Connect(this);
					}
				}
				
				UbiLog.Info("REMOTING","Connected to cache '" + DisplayName + "' (cacheId = '" + CacheId + "'), type = " + GetType().FullName);
			}
			catch (Exception e)
			{
				throw new SbfFatalException(e, "Relay can't connect.\n" + e.Message);
			}
		}

		/// <summary>
		/// Created lazily from the main manager, so UbiMainManager must be set before observers are
		/// first used.
		/// </summary>
		internal SbfClientObserversManager ObserversManager
		{
			get
			{
				if (_observersManager == null)
				{
					_observersManager = new SbfClientObserversManager((SbfBaseMainManager)_mainManagerProxy);
				}
				return _observersManager;
			}
		}

        

        private static int AllocateCallbackTcpServerChannel()
		{
            // Publishes the provider type as a SingleCall object under a name built from ClientId,
            // so each callback gets a fresh provider instance. Returns the port in use.
            return SbfRemotingHelper.AllocateCallbackTcpServerChannel(
                _clientCallbackProvider.GetType(), 
                "CallBack_" + ClientId, 
                WellKnownObjectMode.SingleCall);
		}

		public virtual string RemoteUrl
		{
			get { return _remoteUrl; }
		}

		public UbiMainManager UbiMainManager
		{
			get { return _mainManagerProxy; }
			// May be set only once; a second assignment fails the assertion.
			set
			{
				UbiCore.Assert(_mainManagerProxy == null);
				_mainManagerProxy = value;
			}
		}

		protected virtual SbfClientCallbackProvider CreateCallbackProvider()
		{
			return new SbfClientCallbackProvider();
		}

		public static Guid ClientId
		{
			get { return _clientId; }
		}

		public void RegisterFactoryObserver(string factoryName)
		{
			var remotingContext = CreateContext();
			var service = AllocService(RemoteOperationEnum.RegisterFactoryObserver);
			try
			{
				// Passes the observers manager's global callback, so all factory notifications for
				// this relay arrive at one endpoint.
				service.RegisterFactoryObserver(remotingContext, factoryName, ObserversManager.GlobalCallBack);
			}
			finally
			{
				FreeService(service);
			}
		}
		
		public void UnregisterFactoryObserver(string factoryName)
		{
			var remotingContext = CreateContext();
			var service = AllocService(RemoteOperationEnum.UnregisterFactoryObserver);
			try
			{
				service.UnregisterFactoryObserver(remotingContext, factoryName, ObserversManager.GlobalCallBack);
			}
			finally
			{
				FreeService(service);
			}
		}

		

		private void RegisterCallbackProvider()
		{
			var service = AllocService(RemoteOperationEnum.RegisterCallbackProvider);
			try
			{
				// Registered under the process ClientId, so the server can route callbacks for any
				// relay of this process.
				service.RegisterCallbackProvider(_clientId, _clientCallbackProvider);
				UbiLog.Info("REMOTING","Callback provider registered to server");
			}
			finally
			{
				FreeService(service);
			}
		}

		/// <summary>
		/// Registers a TCP client channel only when none with that name exists, then builds a
		/// remoting proxy for RemoteInterface at RemoteUrl. Activator.GetObject does not contact
		/// the server, so connection errors surface on the first remote call.
		/// </summary>
		protected internal UbiRemoteService CreateService()
		{
			_clientChannel = new TcpClientChannel();
			if (ChannelServices.GetChannel(_clientChannel.ChannelName) == null)
			{
				ChannelServices.RegisterChannel(_clientChannel, false);
			}
			var remoteService = (UbiRemoteService) Activator.GetObject(RemoteInterface, RemoteUrl);
			if (remoteService == null)
			{
				throw new UbiException("cannot connect to service");
			}
			return remoteService;
		}

		protected internal UbiRemoteService AllocService()
		{
			// Returns the shared remote reference without touching the performance counter; only
			// the other overload starts an operation.
			return (_remoteRef != null) ? _remoteRef : AllocService(RemoteOperationEnum.ApplicationSpecific);
		}

		/// <summary>
		/// Every call must be paired with FreeService, usually in a finally block, because the
		/// performance counter keeps a stack of open operations.
		/// </summary>
		protected internal virtual UbiRemoteService AllocService(RemoteOperationEnum remoteOperationKind)
		{
			if (SbfProxyConfigContainer.MonitorClientPerformances)
			{
				PerformanceCounter.StartOperation(remoteOperationKind);
			}
			if (_remoteRef != null)
			{
				return _remoteRef;
			}
			lock (_servicePool.SyncRoot)
			{
				// Pops an idle proxy or creates one; the stack is locked because several threads
				// can call through the same relay.
				return (_servicePool.Count > 0) ? (UbiRemoteService) _servicePool.Pop() : CreateService();
			}
		}

		/// <summary>
		/// The shared remote reference is never pushed into the pool; any other service goes back
		/// for reuse.
		/// </summary>
		protected internal virtual void FreeService(UbiRemoteService service)
		{
			if (SbfProxyConfigContainer.MonitorClientPerformances)
			{
				PerformanceCounter.EndOperation();
			}
			if (service == _remoteRef)
			{
				return;
			}
			lock(_servicePool.SyncRoot)
			{
				_servicePool.Push(service);
			}
		}

        /// <summary>
        /// Drops pooled proxies, so the next AllocService creates fresh ones against the current
        /// RemoteUrl.
        /// </summary>
        protected internal void InvalidateServicePool()
		{
			lock (_servicePool.SyncRoot)
			{
				_servicePool.Clear();
			}
		}

		internal UbiBaseObject.Factory FindProxyFactory(string interfaceName)
		{
			return (UbiBaseObject.Factory) ProxyWorld.FindDomainByRemoteName(interfaceName);
		}

		/// <summary>
		/// Follows the ClonedFrom chain to the original instance, so callers always get the root
		/// object rather than a scope's clone.
		/// </summary>
		private static UbiBaseObject UncloneInstance(UbiBaseObject instance)
		{
			if (instance == null)
				return null;
			while( instance.Context.ClonedFrom != null )
				instance = instance.Context.ClonedFrom;
			return instance;
		}

		/// <summary>
		/// Same search order as GetProxy, but never creates a proxy or calls the server:
		/// transaction scopes from innermost outwards, stopping at an isolated scope, then the
		/// builder for keys with a BuilderId, then the cache slot, which counts only if it holds
		/// the same key.
		/// </summary>
		private UbiBaseObject LookupProxyInstance(UbiRemoteKey key)
		{
			if (key == null)
			{
				return null;
			}

			UbiBaseObject instance;
			var scope = UbiTransactionScope.GetScope(UbiMainManager);
			for (var testScope = scope; testScope != null; testScope = testScope.ParentScope)
			{
				var mappingContext = (UbiProxyMappingContext) testScope.Builder.MappingContext;
				instance = mappingContext.LookupProxy(key);
				if (instance != null)
				{
					return UncloneInstance(instance);
				}
				if (testScope.IsIsolated)
				{
					break;
				}
			}
			if (key.BuilderId != 0)
			{
				instance = GetBuilderProxy(key);
				if (instance != null)
				{
					return UncloneInstance(instance);
				}
			}
			int cacheIndex = GetCacheIndex(key);
			instance = _cachedProxyInstances[cacheIndex];
			if (instance != null && !instance.RemoteKey.Equals(key))
			{
				return null;
			}
			return instance;
		}

		/// <summary>
		/// Replaces each proxy that duplicates an already known instance with that instance, so one
		/// key maps to one object. Copying happens on first need: a read-only collection is made
		/// writeable once and frozen again at the end, a writeable one is changed in place, and an
		/// unchanged collection is returned as is.
		/// </summary>
		protected UbiCollection InternAll(UbiCollection col)
		{
			UbiCollection newCol = null;
			for (int i = 0; i < col.Count; i++)
			{
				var proxy = (UbiBaseObject) col[i];
				if (proxy != null)
				{
					var knownProxy = LookupProxyInstance(proxy.RemoteKey);
					if (knownProxy != null && knownProxy != proxy)
					{
						if (newCol == null)
						{
							newCol = (col.IsReadOnly) ? col.MakeWriteable() : col;
						}
						newCol[i] = knownProxy;
					}
				}
			}

			if (newCol == null)
			{
				return col;
			}
			if (col.IsReadOnly)
			{
				newCol = newCol.Freeze();
			}
			return newCol;
		}

		protected UbiList<T> InternAll<T>(UbiList<T> col)
		{
			return (UbiList<T>)InternAll((UbiCollection)col);
		}

		/// <summary>
		/// Resolves a key to a proxy and creates one on a cache miss. With verify, the server is
		/// asked whether the key exists before creating a proxy. A failed builder lookup forces
		/// verify on, because a key carrying a BuilderId without a matching builder proxy may not
		/// exist on the server.
		/// </summary>
		internal UbiBaseObject GetProxy(UbiRemoteKey key, bool verify)
		{
			if (key == null)
			{
				return null;
			}

			UbiBaseObject instance;
			var scope = UbiTransactionScope.GetScope(UbiMainManager);
			for (UbiTransactionScope testScope = scope; testScope != null; testScope = testScope.ParentScope)
			{
				var mappingContext = (UbiProxyMappingContext) testScope.Builder.MappingContext;
				instance = mappingContext.LookupProxy(key);
				if (instance != null)
				{
					return UncloneInstance(instance);
				}
				if (testScope.IsIsolated)
				{
					break;
				}
			}
			if (key.BuilderId != 0 && !verify)
			{
				instance = GetBuilderProxy(key);
				if (instance != null)
				{
					return UncloneInstance(instance);
				}
				verify = true;
			}
			int cacheIndex = GetCacheIndex(key);
			instance = _cachedProxyInstances[cacheIndex];
			// A miss is either an empty slot or a slot holding a proxy for another key that hashes
			// to the same index.
			if (instance == null || !instance.RemoteKey.Equals(key))
			{				
				if (verify && !IsKeyValid(key))
				{
					return null;
				}

				var aFactory = FindProxyFactory(key.InterfaceName);
				instance = aFactory.NewInstance(UbiMainManager);
				// A main manager provided for the root factory may own the proxy; in that case the
				// proxy is bound to that manager's relay instead of this one.
				var mainManagerProviderService = SbfServiceContainer.Instance.GetService<ISbfMainManagerProviderService>();
				var mainManagerProxy = (SbfBaseMainManager) mainManagerProviderService.GetMainManager(instance.World.RootFactory.Type, instance);
				if (mainManagerProxy == null)
				{
					instance.Init(this, key, null);
				}
				else
				{
					instance.Init(mainManagerProxy.ProxyContext.Relay, key, null);
				}
				// Proxies attached to a builder are kept out of the shared cache and are found
				// through the builder's mapping context instead.
				if (instance.ObjectBuilder == null)
				{
					_cachedProxyInstances[cacheIndex] = instance;
				}
			}
			if (instance != null)
			{
				// The proxy's own mapping context is checked first, then the current scope's; a
				// key that context reports as invalid yields null even for a cached proxy.
				var mappingContext = instance.ProxyContext.MappingContext;
				if (mappingContext == null && scope != null)
				{
					mappingContext = (UbiProxyMappingContext) scope.Builder.MappingContext;
				}
				if (mappingContext != null && !mappingContext.IsValid(key))
				{
					return null;
				}
			}
			return instance;
		}

		/// <summary>
		/// For example, a hash of -17 with a cache of 8 slots gives 17 % 8 = 1.
		/// </summary>
		private int GetCacheIndex(UbiRemoteKey key)
		{
			return Math.Abs(key.GetHashCode())%_cachedProxyInstances.Length;
		}

		public UbiBaseObject GetProxy(UbiRemoteKey key)
		{
			return GetProxy(key, false);
		}

		/// <exception cref="UbiException"/>
		public UbiBaseObject GetProxy(UbiInterface intf, object[] values)
		{
			return GetProxy(intf, values, 0);
		}

        /// <exception cref="UbiException"/>
        public UbiBaseObject GetProxy(UbiInterface intf, object[] values, int builderId)
		{
			// The identity string is built from the values by the interface, and builderId 0 marks
			// a key not tied to a builder.
			var key = new UbiRemoteKey(intf.Name, intf.FormatIdentity(values), builderId);
			return GetProxy(key, false);
		}

		public static UbiRemoteKey GetRemoteKey(UbiTransactable proxyInstance)
		{
			if (proxyInstance == null)
			{
				return null;
			}
			return ((UbiBaseObject) proxyInstance).RemoteKey;
		}

        /// <exception cref="UbiException"/>
        internal UbiCollection GetProxies(UbiRemoteCollection keys, int start, int count, bool forceRefresh)
		{
            // Materialises a slice [start, start + count) of the remote keys. Each key gets a
            // back-link to the remote collection and its position, which the internal
            // PreloadProperties later uses. Keys that do not resolve are skipped.
            var factory = FindProxyFactory(keys.DomainName);
			var remoteKeys = keys.Values;
			var proxyCol = factory.NewCollection();
			keys.IssuedCollection = proxyCol;
			for (int k = 0; k < count; k++)
            {
                var remoteKey = (UbiRemoteKey) remoteKeys[start + k];
                remoteKey.RemoteCollection = keys;
				remoteKey.IndexInIssuedCollection = k;
				var proxyInstance = GetProxy(remoteKey);
                if (proxyInstance != null)
                {
                   proxyCol.Add(proxyInstance);
                   if (forceRefresh)
                   {
	                   // A tick of -1 never equals CurrentTick, so NeedsRefresh with forceRelation
	                   // reports the proxy as stale.
	                   proxyInstance.ProxyContext.Tick = -1;
                   }
                }
            }
            // Sort information is attached only when the server sent sort strings; the index is
            // resolved by name and must exist.
            var sortStrings = keys.SortStrings;
            if (sortStrings != null)
            {
                var sortArray = factory.ParseExpressions(sortStrings);
                var effectiveIndex = FindIndexFromName(factory, keys.IndexName);
                proxyCol.SetIndexInfo(effectiveIndex, sortArray, keys.SortBits, keys.RestrictingValues);
            }
            return proxyCol;
		}

		public UbiCollection GetProxies(UbiRemoteCollection keys)
		{
			return GetProxies(keys, 0, keys.Count, false);
		}

		/// <summary>
		/// Typed forms of GetProxy and GetCollection: the proxy as its interface, the proxies as a
		/// list of the domain's element type.
		/// </summary>
		public T GetProxy<T>(UbiRemoteKey key) { return (T)(object)GetProxy(key); }

		public UbiList<T> GetCollection<T>(UbiRemoteCollection remoteCol) { return (UbiList<T>)GetCollection(remoteCol); }

		/// <exception cref="UbiException">problems in network communication</exception>
		public UbiCollection GetCollection(UbiRemoteCollection remoteCol)
		{
			// Same as GetProxies over the whole key array, without forcing a refresh.
			UbiDomain factory = ProxyWorld.FindDomainByRemoteName(remoteCol.DomainName);
			var remoteKeys = remoteCol.Values;
			var proxyCol = factory.NewCollection();
			remoteCol.IssuedCollection = proxyCol;
			for (int i = 0; i < remoteKeys.Length; i++)
			{
				var remoteKey = (UbiRemoteKey) remoteKeys[i];
				remoteKey.IndexInIssuedCollection = i;
				remoteKey.RemoteCollection = remoteCol;
				var proxyInstance = GetProxy(remoteKey);
				if (proxyInstance != null)
				{
					proxyCol.Add(proxyInstance);
				}
			}

			var sortStrings = remoteCol.SortStrings;
			if (sortStrings != null)
			{
				var expressionArray = factory.ParseExpressions(sortStrings);
				var effectiveIndex = FindIndexFromName((UbiBaseObject.Factory) factory, remoteCol.IndexName);
				proxyCol.SetIndexInfo(effectiveIndex, expressionArray, remoteCol.SortBits, remoteCol.RestrictingValues);
			}
			return proxyCol;
		}

		/// <summary>
		/// Throws instead of returning null, so a collection never gets sort information without
		/// its index.
		/// </summary>
		private UbiIndex FindIndexFromName(UbiBaseObject.Factory factory, string indexName)
		{
			UbiIndex index = factory.GetIndexByName(indexName);
			if (index != null)
			{
				return index;
			}
			throw new UbiException("Could not resolve index " + factory.Name + "." + indexName);
		}

		/// <exception cref="UbiException">problems in network communication</exception>
		public UbiCollection GetAllProxies(UbiInterface intf)
		{
			var remoteKeys = GetIdentities(intf, null, -1, null);
			return GetCollection(remoteKeys);
		}

		/// <exception cref="UbiException">problems in network communication</exception>
		internal UbiCollection GetProxies(UbiInterface intf, string suchThat, string sortedBy, string distinctOn)
		{
			var remoteKeys = GetIdentities(intf, suchThat, sortedBy, distinctOn);
			return GetCollection(remoteKeys);
		}

		/// <summary>
		/// A null builder removes the mapping; callers map before submitting and unmap in finally.
		/// </summary>
		private void MapBuilder(object key, UbiObjectBuilder builder)
		{
			lock (_builderMap.SyncRoot)
			{
				if (builder == null)
				{
					_builderMap.Remove(key);
				}
				else
				{
					_builderMap[key] = builder;
				}
			}
		}

		/// <summary>
		/// Inside a transaction scope, the scope's builder is used; otherwise the builder
		/// registered under the key's BuilderId, which exists only during
		/// SubmitTransactionInternal.
		/// </summary>
		private UbiBaseObject GetBuilderProxy(UbiRemoteKey key)
		{
			UbiObjectBuilder builder;
			var scope = UbiTransactionScope.GetScope(UbiMainManager);
			if (scope != null)
			{
				builder = scope.Builder;
			}
			else
			{
				lock (_builderMap.SyncRoot)
				{
					builder = (UbiObjectBuilder) _builderMap[UbiInteger.Box(key.BuilderId)];
				}
			}
			UbiCore.Assert(builder != null);
			var mappingContext = (UbiProxyMappingContext) builder.MappingContext;
			return mappingContext.LookupProxy(key);
		}

		public object Resolve(UbiRemoteKey key)
		{
			return GetProxy(key);
		}

		/// <summary>
		/// For example, a 60 second server timeout gives 60 * 1000 * 0.9 = 54000 ms between
		/// heartbeats.
		/// </summary>
		internal static int ComputePeriodInMillisOfHeartbeatSender(int serverHeartbeatTimeoutInSeconds)
		{
			// heartbeat must be sent before server timeout, use 90% of server heartbeat timeout
			return (int)(serverHeartbeatTimeoutInSeconds * 1000 * 0.9);
		}

		private int GetServerHeartbeatTimeOutInSeconds()
		{
			var service = AllocService(RemoteOperationEnum.GetServerHeartbeatTimeOut);
			try
			{
				return service.ServerHeartbeatTimeOutInSeconds;
			}
			finally
			{
				FreeService(service);
			}
		}

		/// <summary>
		/// Exceptions are logged and swallowed so the heartbeat thread keeps running after a failed
		/// beat.
		/// </summary>
		private void Heartbeat()
		{
			UbiRemotingContext remotingContext = GetContext();
			UbiRemoteService service = AllocService(RemoteOperationEnum.ServerHeartbeat);
			try
			{
				service.Heartbeat(remotingContext);
			}
			catch (Exception e)
			{
				UbiLog.Error(ServerHeartbeatThread.LOGGING_EVT, "Exception occurred while sending heartbeat to server " + UbiException.GetFullMessage(e));
				UbiLog.Exception(e);
			}
			finally
			{
				FreeService(service);
			}
		}

		private IEnumerable<Guid> GetClientIds()
		{
			var remotingContext = CreateContext();
			var service = AllocService(RemoteOperationEnum.GetAliveClientSessionsIds);
			try
			{
				return service.GetAliveClientSessionsIds(remotingContext);
			}
			finally
			{
				FreeService(service);
			}
		}
		
		private IPAddress GetClientIPAddress(Guid clientId)
		{
			var remotingContext = CreateContext();
			var service = AllocService(RemoteOperationEnum.GetClientIPAddress);
			try
			{
				return service.GetClientIPAddress(remotingContext, clientId);
			}
			finally
			{
				FreeService(service);
			}
		}

		private int GetAliveMainManagerSessionsCount()
		{
			var remotingContext = CreateContext();
			var service = AllocService(RemoteOperationEnum.GetAliveClientSessionsCount);
			try
			{
				return service.GetAliveMainManagerSessionsCount(remotingContext);
			}
			finally
			{
				FreeService(service);
			}
		}

		private bool HasMainManagerSession(Guid clientId)
		{
			var remotingContext = CreateContext();
			var service = AllocService(RemoteOperationEnum.HasMainManagerSession);
			try
			{
				return service.HasMainManagerSession(remotingContext, clientId);
			}
			finally
			{
				FreeService(service);
			}
		}

		/// <summary>
		/// Opens the session under the context's process-wide client id.
		/// </summary>
		private void OpenMainManagerSession()
		{
			var remotingContext = CreateContext();
			var service = AllocService(RemoteOperationEnum.OpenClientSession);
			try
			{
				service.OpenMainManagerSession(remotingContext);
			}
			finally
			{
				FreeService(service);
			}
		}

		private void CloseMainManagerSession()
		{
			var remotingContext = CreateContext();
			var service = AllocService(RemoteOperationEnum.CloseClientSession);
			try
			{
				service.CloseMainManagerSession(remotingContext);
			}
			finally
			{
				FreeService(service);
			}
		}

		/// <exception cref="UbiException">problems in network communication</exception>
		public bool IsOffLine
		{
			get
			{
				var remotingContext = CreateContext();
				var service = AllocService(RemoteOperationEnum.GetIsOffLine);
				try
				{
					return service.GetIsCacheOffLine(remotingContext);
				}
				finally
				{
					FreeService(service);
				}
			}
		}
		
		/// <summary>
		/// Sets ClientId again after GetContext, because GetContext is virtual and an override
		/// might build the context differently.
		/// </summary>
		protected internal UbiRemotingContext CreateContext()
		{
			if (TraceRelayOperations)
			{
				UNITTESTS_CREATE_CONTEXT_COUNT++;
			}
			var remotingContext = GetContext();
			remotingContext.ClientId = _clientId;
			return remotingContext;
		}
		
		protected internal virtual UbiRemotingContext GetContext()
		{
			return new UbiRemotingContext(_clientId);
		}

		/// <summary>
		/// Reuses the thread id stored in asyncState when it holds a long other than -1. Otherwise
		/// it allocates a new id and writes it back, so later calls with the same state share one
		/// server-side thread id. For example, null state allocates an id, say 42, and the next
		/// call with that state reuses 42.
		/// </summary>
		protected internal virtual UbiRemotingContext GetContextForAsync(ref object asyncState)
		{
			long threadId = -1;
			if(asyncState != null && asyncState is long && (long)asyncState != -1L)
			{
				threadId = (long)asyncState;
			}
			else
			{
				threadId = UbiCurrentThread.AllocThreadId();	// for each async op, will receive an unique thread id from the client
				asyncState = threadId;
			}
			return new UbiRemotingContext(_clientId, threadId);
		}
		
		private string GetCacheDisplayName()
		{
			var remotingContext = CreateContext();
			var service = AllocService(RemoteOperationEnum.GetCacheDisplayName);
			try
			{
				return service.GetCacheDisplayName(remotingContext);
			}
			finally
			{
				FreeService(service);
			}
		}

		/// <summary>
		/// Returns the cache's identity, session id and whether it is bound to the data layer;
		/// Connect relies on this being the first remote call.
		/// </summary>
		private void GetCacheInfos(out string cacheId, out long cacheSessionId, out bool isDataLayerBound)
		{
			var remotingContext = CreateContext();
			var service = AllocService(RemoteOperationEnum.GetCacheInfos);
			try
			{
				service.GetCacheInfos(remotingContext, out cacheId, out cacheSessionId, out isDataLayerBound);
			}
			catch(Exception e)
			{
				// A fatal server error that arrives wrapped in TargetInvocationException is
				// re-raised as SbfFatalException with the inner message; any other exception is
				// rethrown unchanged.
				if(e is System.Reflection.TargetInvocationException)
				{
					var baseException = e.InnerException as SbfFatalException;
					if(baseException != null)
					{
						throw new SbfFatalException(e, baseException.Message);
					}
				}
				throw;
			}
			finally
			{
				FreeService(service);
			}
		}
		
		/// <exception cref="UbiException">problems in network communication</exception>
		private bool IsKeyValid(UbiRemoteKey key)
		{
			var remotingContext = CreateContext();
			var service = AllocService(RemoteOperationEnum.IsKeyValid);
			try
			{
				return service.IsKeyValid(remotingContext, key);
			}
			finally
			{
				FreeService(service);
			}
		}
		
		/// <exception cref="UbiException">problems in network communication</exception>
		private UbiRemoteCollection GetIdentities(UbiInterface intf, UbiRemoteKey startKey, int max, string filter)
		{
			var remotingContext = CreateContext();
			var service = AllocService(RemoteOperationEnum.GetIdentities);
			try
			{
				return service.GetIdentities(remotingContext, intf.Name, startKey, max, filter);
			}
			finally
			{
				FreeService(service);
			}
		}

        private UbiRemoteCollection GetIdentities(UbiInterface intf, string suchThat, string sortedBy, string distinctOn)
		{
			var remotingContext = CreateContext();
			var service = AllocService(RemoteOperationEnum.GetIdentitiesSuchThat);
			try
			{
				return service.GetIdentities(remotingContext, intf.Name, suchThat, sortedBy, distinctOn);
			}
			finally
			{
				FreeService(service);
			}
		}		

		internal UbiRemoteCollection GetIdentities(UbiInterface intf, SbfQueryContext queryContext, bool unique)
		{
			var remotingContext = CreateContext();
			var service = AllocService(RemoteOperationEnum.GetIdentitiesFromContext);
			try
			{
				return service.GetIdentities(remotingContext, SbfQueryContext.Serializable.FromQueryContext(queryContext), unique);
			}
			finally
			{
				FreeService(service);
			}
		}

		/// <summary>
		/// Writes one character per bit up to GetLastIndex(true); for example, if that index is 2
		/// and bits 0 and 2 are set, the result is "[101]".
		/// </summary>
		private static string FormatBits(UbiBitSet bits)
		{
			var buffer = new StringBuilder("[");
			int lastIndex = bits.GetLastIndex(true);
			for (int i = 0; i <= lastIndex; i++)
			{
				buffer.Append(bits[i] ? "1" : "0");
			}
			buffer.Append("]");
			return buffer.ToString();
		}

		/// <summary>
		/// New proxies that belong to a scope are skipped, since they have no server data yet.
		/// </summary>
		internal void RefreshProxy(UbiBaseObject proxyInstance, UbiBitSet propertyBits, long tick)
		{
			if (proxyInstance.Context.ScopeToUse != null && proxyInstance.IsNew)
			{
				return;
			}

			if (TraceRelayOperations)
			{
				UNITTESTS_REFRESH_COUNT++;
			}
			var remotingContext = CreateContext();
			var service = AllocService(RemoteOperationEnum.RefreshProxy);
			try
			{
				// The fetch covers the widened bit set, not only the bits asked for.
				var combinedBits = CombineBits(proxyInstance.GetFactory(), proxyInstance.GetFactory().Properties, propertyBits);
				var differentBits = !combinedBits.Equals(propertyBits);
				if (SbfCacheConfigContainer.ProxyTraceEnabled)
				{
					UbiLog.Debug("refresh proxy: factory=" + proxyInstance.GetFactory().Name + ", bits=" + FormatBits(combinedBits));
				}

				// The proxy's tick is sent only when no bits were added; if the set was widened,
				// -1 is sent.
				var data = service.GetData(remotingContext, proxyInstance.RemoteKey, combinedBits, differentBits ? -1 : tick);
				proxyInstance.ProxyContext.SetProxyData(data, combinedBits);
				var context = proxyInstance.ProxyContext;
				// The clone's original receives the same data and tick, so both stay in step.
				if (context.ClonedFrom != null)
				{
					context.ClonedFrom.ProxyContext.SetProxyData(data, combinedBits);
					context.ClonedFrom.ProxyContext.Tick = CurrentTick;
				}
				context.Tick = CurrentTick;
			}
			finally
			{
				FreeService(service);
			}
		}

		/// <summary>
		/// Records the requested bits in the CombineBits history without a remote call, so the next
		/// refresh of any proxy of this factory also fetches them.
		/// </summary>
		internal void TouchProxy(UbiBaseObject proxyInstance, UbiBitSet propertyBits)
		{
			var combinedBits = CombineBits(proxyInstance.GetFactory(), proxyInstance.GetFactory().Properties, propertyBits);
			if (SbfCacheConfigContainer.ProxyTraceEnabled)
			{
				UbiLog.Debug("touch proxy: factory=" + proxyInstance.GetFactory().Name + ", bits=" + FormatBits(combinedBits));
			}
		}

		public UbiRemotingChangeInfo GetChangeInfo(long startTick)
		{
			var remotingContext = CreateContext();
			var service = AllocService(RemoteOperationEnum.GetChangeInfo);
			try
			{
				return service.GetChangeInfo(remotingContext, startTick);
			}
			finally
			{
				FreeService(service);
			}
		}

		/// <summary>
		/// The builder is mapped for the duration of the call so key lookups outside a scope can
		/// reach it. The server's key map then replaces temporary keys in the builder's mapping
		/// context.
		/// </summary>
		private void SubmitTransactionInternal(UbiObjectBuilder builder, UbiRemoteBuilderData[] data, UbiErrorContainer errorContainer, bool acceptWarnings)
		{
			var builderId = UbiInteger.Box(builder.Id);
			MapBuilder(builderId, builder);
			var remotingContext = CreateContext();
			var service = AllocService(RemoteOperationEnum.SubmitTransaction);
			try
			{
                var result = service.SubmitTransaction(remotingContext, data, acceptWarnings);
				errorContainer.CopyFrom(result.ErrorContainer);
				var mappingContext = (UbiProxyMappingContext) builder.MappingContext;
				mappingContext.FixKeys(result.KeyMap);
			}
			finally
			{
				FreeService(service);
				MapBuilder(builderId, null);
			}
		}

        /// <summary>
        /// Uses a verified lookup, so an unknown key costs a server round trip and returns false
        /// instead of a proxy.
        /// </summary>
        public bool IdentityExists(UbiInterface interf, string key)
		{
			var remoteKey = new UbiRemoteKey(interf.Name, key, 0);
			return GetProxy(remoteKey, true) != null;
		}

        public UbiTransactable GetIdentity(UbiInterface interf, object[] values)
		{
			return GetIdentity(interf, interf.FormatIdentity(values));
		}

        public UbiTransactable GetIdentity(UbiIndex primaryKey, object[] values)
        {
            UbiCore.Assert(primaryKey.IsPrimaryKey);
            return GetIdentity(primaryKey.DeclaringClass, values);
        }

        /// <summary>
        /// For an abstract interface that has no proxy under its own name, each subclass is tried
        /// recursively, depth first, and the first match wins.
        /// </summary>
        public UbiTransactable GetIdentity(UbiInterface interf, string key)
        {
			var remoteKey = new UbiRemoteKey(interf.Name, key, 0);
			UbiTransactable proxyInstance = GetProxy(remoteKey, true);
			if (proxyInstance != null)
			{
				return proxyInstance;
			}
			// look for subclasses
			if (interf.IsAbstract)
			{
				foreach (UbiInterface ci in interf.Subclasses)
				{
					if ((proxyInstance = GetIdentity(ci, key)) != null)
					{
						return proxyInstance;
					}
				}
			}
			return null;
		}

        /// <summary>
        /// Like GetIdentity but without the subclass search, and it throws when the key is unknown.
        /// </summary>
        public UbiTransactable FindIdentity(UbiInterface interf, string key)
        {
			var remoteKey = new UbiRemoteKey(interf.Name, key, 0);
			var proxyInstance = GetProxy(remoteKey, true);
			if (proxyInstance == null)
			{
			    throw new UbiException("Identity not found: " + key);
			}
			return proxyInstance;
		}

		public int GetIdentityCount(UbiInterface interf)
		{
			var remotingContext = CreateContext();
			var service = AllocService(RemoteOperationEnum.GetIdentityCount);
			try
			{
				return service.GetIdentityCount(remotingContext, interf.Name);
			}
			finally
			{
				FreeService(service);
			}
		}

        public string GetIdentityDescription(UbiInterface interf, string key)
        {
            var proxy = (UbiBaseObject) FindIdentity(interf, key);
            return proxy.FriendlyName;
        }

        public IUbiIdentityEnumerator GetIdentityEnumerator(UbiInterface interf)
        {
			var remoteKeys = GetIdentities(interf, null, -1, null);
			return new UbiProxyIdentityEnumerator(this, interf, remoteKeys);
		}

        public IUbiIdentityEnumerator GetIdentityEnumerator(UbiInterface interf, string suchThat, string sortedBy, string distinctOn, bool interactive)
        {
			var remoteKeys = GetIdentities(interf, suchThat, sortedBy, distinctOn);
			return new UbiProxyIdentityEnumerator(this, interf, remoteKeys);
		}

        public IUbiIdentityEnumerator GetIdentityEnumerator(UbiInterface interf, string startKey, int max, string filter)
        {

			var remoteKeys = GetIdentities(interf, new UbiRemoteKey(interf.Name, startKey, 0), max, filter);
			return new UbiProxyIdentityEnumerator(this, interf, remoteKeys);
		}
		
        public UbiObjectBuilder CreateBuilder(UbiInterface interf, UbiTransactable obj)
        {
			return interf.CreateBuilder(UbiMainManager, obj);
		}

        public UbiObjectBuilder CreateBuilder()
        {
			return new UbiObjectBuilder(UbiMainManager);
		}

		/// <summary>
		/// Deleted keys are cleared from the cache and created keys are cached before submitting.
		/// After the submit, a mandatory sync advances the tick so later reads see the committed
		/// changes.
		/// </summary>
		public bool SubmitTransaction(UbiObjectBuilder builder, UbiRemoteBuilderData[] data, UbiErrorContainer errorContainer, bool acceptWarnings)
		{
			foreach (var remoteInstance in data)
			{
				// turn back into a proxy because changes could have occurred
				if (remoteInstance.Action == UbiRemoteBuilderData.ActionEnum.Delete)
				{
					_cachedProxyInstances[GetCacheIndex(remoteInstance.Key)] = null;
				}
				else if (remoteInstance.Action == UbiRemoteBuilderData.ActionEnum.Create)
				{
					_cachedProxyInstances[GetCacheIndex(remoteInstance.Key)] = GetProxy(remoteInstance.Key);
				}
			}
			SubmitTransactionInternal(builder, data, errorContainer, acceptWarnings);
			TrackRemoteChanges(true);
			return errorContainer.IsAccepted(acceptWarnings);
		}

		public SbfCluster GetClusterInstance()
		{
			var remoteContext = CreateContext();
			var service = AllocService(RemoteOperationEnum.GetClusterInstance);
			try
			{
				var cluster = service.GetClusterInstance(remoteContext);
				return cluster;
			}
			finally
			{
				FreeService(service);
			}
		}

		public UbiBaseWorld Model => ProxyWorld;
		
		/// <summary>
		/// Locked because TrackRemoteChanges rebuilds entries while other threads read them.
		/// </summary>
		private InterfaceTrackingInfo GetTrackingInfo(string interfaceName)
		{
			lock (_trackingInfos.SyncRoot)
			{
				return (InterfaceTrackingInfo) _trackingInfos[interfaceName];
			}
		}

		/// <summary>
		/// Decides whether a proxy must be fetched again. Only the bound relay holds tracking data,
		/// so other relays delegate. New scope objects without a mapping context never refresh,
		/// forceRelation refreshes any proxy whose tick lags CurrentTick, an interface with no
		/// tracking info counts as current, and otherwise the proxy's tracking hash slot decides.
		/// </summary>
		internal bool NeedsRefresh(UbiBaseObject proxyInstance, bool forceRelation)
		{
			if (!_isBoundToDataLayer)
			{
				return DataLayerBoundRelay.NeedsRefresh(proxyInstance, forceRelation);
			}

			var context = proxyInstance.ProxyContext;
			if (context.MappingContext == null && context.ScopeToUse != null && context.IsNew)
			{
				return false;
			}
			if (forceRelation && context.Tick != CurrentTick)
			{
				return true;
			}
			var interfaceName = proxyInstance.RemoteKey.InterfaceName;
			var trackingInfo = GetTrackingInfo(interfaceName);
			if (trackingInfo == null)
			{
				return false;
			}
			var proxyTrackingHash = context.TrackingHash;
			var needsTrip = !trackingInfo.IsValid(proxyTrackingHash, context.Tick);
			if (needsTrip && SbfCacheConfigContainer.ProxyTraceEnabled)
			{
				UbiLog.Debug("proxy needs refresh: " + proxyInstance.RemoteKey + ", hash=" + proxyTrackingHash);
			}
			return needsTrip;
		}

		/// <summary>
		/// For example, {3, 7} gives "[3,7]" and null gives an empty string.
		/// </summary>
		private static string DebugIndices(int[] indices)
		{
			if (indices == null)
			{
				return "";
			}
			string result = "[";
			for (var i = 0; i < indices.Length; i++)
			{
				if (i > 0)
				{
					result += ",";
				}

				result += indices[i];
			}
			return result + "]";
		}

		/// <summary>
		/// Called with _trackingInfos locked. When the server's entry count differs from the local
		/// one, the info is rebuilt and every slot is stamped with newTick, since the old slot
		/// positions no longer line up.
		/// </summary>
		private void TrackInterfaceChanges(UbiRemotingChangeInfo.ClassInfo remoteInfo, long newTick)
		{
			string interfaceName = remoteInfo.InterfaceName;
			var trackingInfo = (InterfaceTrackingInfo) _trackingInfos[interfaceName];
			var indices = remoteInfo.ModifiedIndices;
			if (trackingInfo == null || trackingInfo.EntryCount != remoteInfo.EntryCount)
			{
				trackingInfo = new InterfaceTrackingInfo(remoteInfo.EntryCount);
				_trackingInfos[interfaceName] = trackingInfo;
				indices = null;
			}
			trackingInfo.Update(indices, newTick);
			if (SbfCacheConfigContainer.ProxyTraceEnabled)
			{
				UbiLog.Debug("changes detected: " + interfaceName + ", indices=" + DebugIndices(remoteInfo.ModifiedIndices));
			}
		}

        /// <summary>
        /// A proxy carrying a tick newer than the relay's forces a sync, after which the relay's
        /// tick must have caught up.
        /// </summary>
        internal void TrackTick(long proxyTick)
        {
            if (proxyTick > CurrentTick)
            {
                TrackRemoteChanges(true);
            }
            UbiCore.Assert(proxyTick <= CurrentTick);
        }

        private void Reconnect(string cacheId)
		{
            Reconnect(cacheId, true);
		}

        /// <summary>
        /// Only the outermost call manages the resolver registry; sub-relays follow with
        /// manageResolvers false, so only the main relay resolves keys for the cache id. The local
        /// cache is reset because proxies of the old cache are no longer valid.
        /// </summary>
        private void Reconnect(string cacheId, bool manageResolvers)
        {
			if (manageResolvers && CacheId != null)
			{
				UbiRemotingRegistry.UnregisterResolver(CacheId);
			}
			CacheId = cacheId;
			foreach (var subRelay in _subRelaysByType.Values)
			{
				subRelay.Reconnect(cacheId, false);
			}
            _displayName = GetCacheDisplayName();
			ResetLocalCache();

            if (manageResolvers)
			{
				UbiRemotingRegistry.RegisterResolver(CacheId, this);
			}
        }

		/// <summary>
		/// Pulls the changes made since CurrentTick and advances the tick. A non-mandatory call
		/// within RefreshMillis of the last sync does nothing.
		/// </summary>
		internal void TrackRemoteChanges(bool mandatory)
		{
			if (!_isBoundToDataLayer)
			{
				DataLayerBoundRelay.TrackRemoteChanges(mandatory);
				return;
			}
			var now = new UbiTimestamp();
			if (!mandatory && now.Millis < _refreshStamp.Millis + SbfProxyConfigContainer.RefreshMillis)
			{
				return;
			}
			var remoteInfo = GetChangeInfo(CurrentTick);
			long newTick = remoteInfo.CurrentTick;
			// A changed cache id means a new cache instance, so the relay reconnects instead of
			// applying per-class changes. The tick still moves to the server's value.
			if (!remoteInfo.CacheId.Equals(CacheId))
			{
				UbiLog.Info("REMOTING","CacheId changed, old id = '" + CacheId + "', new = '" + remoteInfo.CacheId + "'");
				Reconnect(remoteInfo.CacheId);
			}
			else
			{
				var remoteInfos = remoteInfo.ClassDetails;
				lock (_trackingInfos.SyncRoot)
				{
					for (var i = 0; i < remoteInfos.Length; i++)
					{
						TrackInterfaceChanges(remoteInfos[i], newTick);
					}
				}
			}
			// Written only after the change info is applied, so readers of CurrentTick never see
			// the new tick with old tracking data.
			_tick = newTick;
			_refreshStamp = now;
		}

		/// <exception cref="UbiException">problems in network communication</exception>
		public void PreloadProperties(UbiCollection collection, params UbiProperty[] propertiesToPreload)
		{
			if (TraceRelayOperations)
			{
				UNITTESTS_PRELOAD_COUNT++;
			}

			// The union of bit sets built from each property's ValueOffset selects which
			// properties the server returns.
			var bitsFacade = new UbiBitSet(0);
			foreach (var property in propertiesToPreload)
			{
				bitsFacade = bitsFacade.Union(new UbiBitSet(property.ValueOffset));
			}

			var remotingContext = CreateContext();
			var service = AllocService(RemoteOperationEnum.ManualPropertyPreload);
			try
			{
				int index = 0;
				bool done = false;
				// Sends the collection in segments of the configured size; for example, 250 items
				// with a segment size of 100 go as [0,100), [100,200) and [200,250), with done set
				// on the last one.
				while (!done)
				{
					int nextIndex = index + SbfProxyConfigContainer.RelayAutoPreloadPropertiesSegmentSize;
					if (nextIndex > collection.Count)
					{
						nextIndex = collection.Count;
						done = true;
					}
					var remoteKeys = new UbiRemoteKey[nextIndex - index];
					int keyIndex = 0;
					for (int i = index; i < nextIndex; i++)
					{
						var proxyInstance = (UbiBaseObject)collection[i];
						remoteKeys[keyIndex++] = proxyInstance.ProxyContext.RemoteKey;
					}
					if (TraceRelayOperations)
					{
						UNITTESTS_PRELOAD_SEGMENT_COUNT++;
					}
					
					var propertyValues = service.PreloadProperties(remotingContext, collection.ElementDomain.Name, remoteKeys, bitsFacade);
					
					// The server must return one data record per key, in key order, since results
					// are matched by position.
					UbiCore.Assert(propertyValues.Length == remoteKeys.Length);
					keyIndex = 0;
					for (int i = index; i < nextIndex; i++)
					{
						var proxyInstance = (UbiBaseObject)collection[i];
						proxyInstance.ProxyContext.SetProxyData(propertyValues[keyIndex], bitsFacade);
						if (proxyInstance.ProxyContext.ClonedFrom != null)
						{
							proxyInstance.ProxyContext.ClonedFrom.ProxyContext.SetProxyData(propertyValues[keyIndex], bitsFacade);
						}
						keyIndex++;
					}
					index = nextIndex;
				}
			}
			finally
			{
				FreeService(service);
			}
		}

		/// <summary>
		/// Preloads the given keys into an already issued collection. Each result is placed at the
		/// key's IndexInIssuedCollection. The domain name comes from the first key, so all keys
		/// must belong to one domain.
		/// </summary>
		internal void PreloadProperties(UbiCollection collection, UbiRemoteCollection remoteCol, UbiRemoteKey[] remoteKeys, UbiBitSet propertyBits)
		{
			// An empty key array returns before any context or service is allocated.
			if(remoteKeys.Length == 0)
			{
				return;
			}
			if (TraceRelayOperations)
			{
				UNITTESTS_PRELOAD_COUNT++;
			}
			var remotingContext = CreateContext();
			var service = AllocService(RemoteOperationEnum.AutoPropertyPreload);
			var domainName = remoteKeys[0].InterfaceName;
			try
			{
				if (TraceRelayOperations)
				{
					UNITTESTS_PRELOAD_SEGMENT_COUNT++;
				}
			
				UbiRemoteData[] remoteData = service.PreloadProperties(remotingContext, domainName, remoteKeys, propertyBits);
				for (var i=0; i < remoteKeys.Length; i++)
				{
					var remoteKey = remoteKeys[i];
					var proxyInstance = (UbiBaseObject)collection[remoteKey.IndexInIssuedCollection];
					if(proxyInstance != null)
					{
						proxyInstance.ProxyContext.SetProxyData(remoteData[i], propertyBits);
						if (proxyInstance.ProxyContext.ClonedFrom != null)
						{
							proxyInstance.ProxyContext.ClonedFrom.ProxyContext.SetProxyData(remoteData[i], propertyBits);
						}
					}
				}
			}
			finally
			{
				FreeService(service);
			}
        }
		
        static SbfRelay()
        {
			// Created once per process before any relay exists; every context and the callback
			// registration use this id.
			_clientId = SbfGuidFactory.NewGuid();
		    _globalSyncRoot = new object();

			// Touch these domains so that their assemblies are loaded in the AppDomain and the AssemblyResolver can resolve them:
			// an assembly might be missing from assemblies loaded by AssemblyResolver if there are no type initializer
			// to force it to load in AppDomain
			var defaultDomain = UbiError.SeverityEnum.DefaultDomain; //symbol error
			defaultDomain = UbiPropertyFilter.OpEnum.DefaultDomain; //preload
			UbiAssemblyResolver.Register();
        }

		internal void UnitTestsPurgeLocalCache()
		{
			ResetLocalCache();
		}

		/// <summary>
		/// Clears the instance's values and empties the factory's current bit generation, so the
		/// next refresh asks only for what is requested then.
		/// </summary>
		public void ClearInstance(UbiBaseObject instanceToClear)
		{
			instanceToClear.ProxyContext.ClearInternalValues();
			var factoryId = instanceToClear.GetFactory().InternalId;
			_currentBits[factoryId] = UbiBitSet.Empty;
		}

		internal UbiProgressThreadStatus GetProgressThreadStatus(long threadId)
		{
			var remotingContext = CreateContext();
			var service = AllocService(RemoteOperationEnum.GetProgressThreadStatus);
			try
			{
				return service.GetProgressThreadStatus(remotingContext, threadId);
			}
			finally
			{
				FreeService(service);
			}
		}

		public void CancelAsyncJob(long threadId)
		{
			var remotingContext = CreateContext();
			var service = AllocService(RemoteOperationEnum.CancelAsyncJob);
			try
			{
				service.CancelAsyncJob(remotingContext, threadId);
			}
			finally
			{
				FreeService(service);
			}
		}

        /// <summary>
        /// A domain parameter value together with the tick at which it was read;
        /// GetDomainParameterValue compares that tick with CurrentTick.
        /// </summary>
        private class DomainParameterEntry
        {
	        internal DomainParameterEntry(int value, long tick)
	        {
		        Value = value;
		        Tick = tick;
	        }

	        internal int Value { get; }
	        internal long Tick { get; }
        }

        /// <summary>
        /// Keeps the server session alive by sending a heartbeat from the relay that started it, at
        /// 90% of the server's timeout.
        /// </summary>
        private class ServerHeartbeatThread : UbiThread
		{
			internal static readonly string LOGGING_EVT = "HEARTBEAT_SENDER";

			private readonly SbfRelay _relay;
			private readonly int _periodInMilliseconds;

			internal ServerHeartbeatThread(SbfRelay relay) : base("Server heartbeat sender")
			{
				_relay = relay;
				// Makes a remote call in the constructor, so the relay must already be able to
				// reach the server when the thread is created.
				_periodInMilliseconds = ComputePeriodInMillisOfHeartbeatSender(_relay.GetServerHeartbeatTimeOutInSeconds());
			}

			public override void Run()
			{
				UbiLog.Info(LOGGING_EVT, "Thread started, period = " + _periodInMilliseconds + " ms");
				// A stop request is seen only after the current sleep ends, so stopping can take
				// up to one period.
				while (!IsStopRequested)
				{
					_relay.Heartbeat();
					Thread.Sleep(_periodInMilliseconds);
				}
				UbiLog.Info(LOGGING_EVT, "Thread stopped");
			}
		}

		private delegate void CallBackAllocator(int portNumber);

		/// <summary>
		/// Values are contiguous from zero; PerfCounter sizes its arrays from the number of names
		/// and indexes them by value, so new entries are counted automatically.
		/// </summary>
		public enum RemoteOperationEnum
		{
			ApplicationSpecific,
			CreateInstance,
			GetChangeInfo,
			GetDomainParameterValue,
			GetIdentities,
			GetIdentitiesFromContext,
			GetIdentitiesSuchThat,
			GetIdentityCount,
			GetRemoteInterfaceInfo,
			GetCacheInfos,
			GetIsOffLine,
			OpenClientSession,
			GetAliveClientSessionsCount,
			GetCacheDisplayName,
			GetAliveClientSessionsIds,
			GetClientIPAddress,
			HasMainManagerSession,
			GetServerHeartbeatTimeOut,
			ServerHeartbeat,
			RegisterCallbackProvider,
			UnregistrationFromServer,
			CloseClientSession,
			IsKeyValid,
			RefreshProxy,
			SubmitTransaction,
			GetClusterInstance,
			RegisterFactoryObserver,
			UnregisterFactoryObserver,
			AutoPropertyPreload,
			ManualPropertyPreload,
			GetProgressThreadStatus,
			CancelAsyncJob
		}

		protected delegate RelayType RelayCreatorDelegate<RelayType>() where RelayType : SbfRelay;

		/// <summary>
		/// Counts calls and sums durations per operation kind. Operations nest on a stack, so an
		/// inner call ends before its outer one, and the outer duration includes the inner time.
		/// Durations use wall-clock DateTime.Now.
		/// </summary>
		public class PerfCounter
		{
			private readonly Stack<Context> _operationsStack = new();

			public long[] Calls { get; } = new long[Enum.GetNames(typeof(RemoteOperationEnum)).Length];
			
			public TimeSpan[] RemoteDurations { get; } = new TimeSpan[Enum.GetNames(typeof(RemoteOperationEnum)).Length];

			internal PerfCounter()
			{
			}

			internal void StartOperation(RemoteOperationEnum remoteOperation)
			{
				OverallCalls++;
				Calls[(int)remoteOperation]++;
				_operationsStack.Push(new Context(remoteOperation));
			}

			internal void EndOperation()
			{
				// Pops the most recent operation, so each EndOperation must match the latest
				// StartOperation.
				var operation = _operationsStack.Pop();
				var duration = DateTime.Now - operation.StartTime;
				OverallRemoteDuration += duration;
				RemoteDurations[(int)operation.Operation] += duration;
			}

			public long OverallCalls { get; private set; } = 0;

			public TimeSpan OverallRemoteDuration { get; private set; } = TimeSpan.Zero;

			private class Context
			{
				internal readonly RemoteOperationEnum Operation;
				internal readonly DateTime StartTime;

				internal Context(RemoteOperationEnum operation)
				{
					Operation = operation;
					StartTime = DateTime.Now;
				}
			}
		}

		/// <summary>
		/// Maps the sessions service interface onto the relay's remote session calls.
		/// </summary>
		private sealed class SessionsManagerService : ISbfRemoteSessionsManagerService
		{
			private readonly SbfRelay _relay;
			
			internal SessionsManagerService(SbfRelay relay)
			{
				_relay = relay;
			}

			public string ServiceName => "Sessions manager";
			/// <summary>
			/// The clientId argument is not forwarded; the session is opened under the relay's own
			/// process-wide client id.
			/// </summary>
			public void OpenMainManagerSession(Guid clientId)
			{
				_relay.OpenMainManagerSession();
				UbiLog.Info("REMOTING",$"MainManager session is opened (relay = '{_relay.DisplayName}')");
			}

			public void CloseMainManagerSession(Guid clientId)
			{
				_relay.CloseMainManagerSession();
				UbiLog.Info("REMOTING",$"MainManager session is closed (relay = '{_relay.DisplayName}')");
			}

			public int GetMainManagerSessionsCount()
			{
				return _relay.GetAliveMainManagerSessionsCount();
			}

			public bool HasMainManagerSession(Guid clientId)
			{
				return _relay.HasMainManagerSession(clientId);
			}

			public IEnumerable<Guid> GetClientIds()
			{
				return _relay.GetClientIds();
			}
			
			public IPAddress GetClientIPAddress(Guid clientId)
			{
				return _relay.GetClientIPAddress(clientId);
			}
		}
		
		/// <summary>
		/// Per-interface table of the tick at which each hash bucket last changed on the server. A
		/// proxy is current when its bucket's tick is no newer than the proxy's own tick.
		/// </summary>
		private class InterfaceTrackingInfo
		{
			private readonly long[] _ticks;

			internal InterfaceTrackingInfo(int count)
			{
				_ticks = new long[count];
			}

            /// <summary>
            /// Null indices stamp every bucket; otherwise only the listed buckets get the new tick.
            /// </summary>
            internal void Update(int[] indices, long tick)
			{
				if (indices == null)
				{
					for (var i = 0; i < _ticks.Length; i++)
					{
						_ticks[i] = tick;
					}
				}
				else
				{
					for (var i = 0; i < indices.Length; i++)
					{
						_ticks[indices[i]] = tick;
					}
				}
			}

			internal int EntryCount
			{
				get { return _ticks.Length; }
			}

			internal bool IsValid(int hash, long tick)
			{
				// The remainder is taken before Math.Abs, which keeps the index in range for
				// negative hashes; for example, hash -13 with 5 buckets gives -3, so bucket 3, and
				// the proxy is valid when that bucket's tick is at most the proxy's tick.
				int index = Math.Abs(hash % _ticks.Length);
				return _ticks[index] <= tick;
			}
		}
	}
}
