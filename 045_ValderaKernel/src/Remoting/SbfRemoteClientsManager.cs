/*
 * Keeps one registry of remote clients per server-side main manager. A client is registered on its
 * first UpdateClientTimestamp call and stays alive while its last timestamp is within the
 * heartbeat timeout. It is unregistered, raising OnClientUnregistered, the first time IsAlive
 * finds it stale. The first observer of a factory subscribes to that factory's ClassMapUpdated
 * event, and each update is queued to a background thread that calls ModifiedFactoryNotification
 * on the callbacks of clients still alive. Unless lifetime management is bypassed, a second thread
 * sweeps all clients once per timeout, so stale ones drop out even when no one asks.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using Sage.Common.Tools;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Proxy.Observers;

namespace Valdera.Kernel.Remoting;

public class SbfRemoteClientsManager
{
    /// <summary>
    /// Static map from main manager to its clients manager; the constructor adds itself here, so
    /// GetClientsManager returns the same instance for a given main manager on every later call.
    /// </summary>
    private static readonly Dictionary<UbiMainManager, SbfRemoteClientsManager> _clientsManagers = new Dictionary<UbiMainManager, SbfRemoteClientsManager>();

    /// <summary>
    /// Guards the per-client maps and _factoryObserversCallbacks; it is re-entered freely, e.g.
    /// GetAliveClientIds holds it while IsAlive calls UnregisterClient, which takes it again.
    /// </summary>
    private readonly object _syncRoot = new object();
    private SbfBaseMainManager _mainManager;
    private UbiCache _cache;

    /// <summary>
    /// Per-client state keyed by client id: the id list and IP map are filled on first contact, the
    /// timestamp on every contact, the callback provider by RegisterCallbackProvider;
    /// UnregisterClient clears all four.
    /// </summary>
    private readonly List<Guid> _registeredClientIds = new List<Guid>();
    private readonly Dictionary<Guid, UbiTimestamp> _timestampByClientIds = new Dictionary<Guid, UbiTimestamp>();
    private readonly Dictionary<Guid, SbfClientCallbackProvider> _callBackProvidersByClientId = new Dictionary<Guid, SbfClientCallbackProvider>();
    private readonly Dictionary<Guid, IPAddress> _ipAddressesByClientId = new Dictionary<Guid, IPAddress>();

    public delegate void ClientRegistrationEventHandler(SbfBaseMainManager mainMng, Guid clientId);

    public delegate void CallbackRegistrationEventHandler(Guid clientId);

    private readonly UpdatedFactoriesNotificationThread _updatedFactoriesNotificationThread;
    private readonly ProxyAliveClientMonitorThread _proxyAliveClientMonitorThread;
    /// <summary>
    /// Longest time since a client's last timestamp before IsAlive treats it as gone, built from
    /// the heartbeat timeout setting in seconds.
    /// </summary>
    private readonly UbiDuration _maxConnectionAge = new UbiDuration(SbfRemotingConfigContainer.HeartbeatTimeOutInSeconds, UbiDuration.UnitEnum.Second);
    /// <summary>
    /// Observer callbacks per factory; an entry exists only while that factory's class map has
    /// ClassMapModifiedEventHandler attached, and the entry and the subscription are always added
    /// or removed together.
    /// </summary>
    private readonly Dictionary<UbiBaseObject.Factory, List<SbfClientObserversManager.CallBack>> _factoryObserversCallbacks = new Dictionary<UbiBaseObject.Factory, List<SbfClientObserversManager.CallBack>>();

    internal SbfRemoteClientsManager(SbfBaseMainManager mainManager)
    {
        UbiCore.Assert(UbiCore.IsServerSide);
        MainManager = mainManager;
        _updatedFactoriesNotificationThread = new UpdatedFactoriesNotificationThread(this);
        _updatedFactoriesNotificationThread.Start();

        lock (_clientsManagers)
        {
            _clientsManagers[mainManager] = this;
        }

        if (!SbfRemotingConfigContainer.BypassLifetimeManagement)
        {
            _proxyAliveClientMonitorThread = new ProxyAliveClientMonitorThread(this);
            _proxyAliveClientMonitorThread.Start();
        }
    }

    /// <summary>
    /// Returns the manager for mainManager, creating one on first request; creation runs under the
    /// static lock, which the constructor re-enters to store itself, so concurrent callers cannot
    /// create two managers.
    /// </summary>
    public static SbfRemoteClientsManager GetClientsManager(UbiMainManager mainManager)
    {
        SbfRemoteClientsManager clientManager = null;

        lock (_clientsManagers)
        {
            if (!_clientsManagers.TryGetValue(mainManager, out clientManager))
            {
                clientManager = new SbfRemoteClientsManager((SbfBaseMainManager)mainManager);
            }
        }

        return clientManager;
    }

    public event ClientRegistrationEventHandler OnClientRegistered;

    public event ClientRegistrationEventHandler OnClientUnregistered;

    public event CallbackRegistrationEventHandler OnClientCallbackRegistered;

    internal SbfBaseMainManager MainManager
    {
        set
        {
            // Only a Velnefen-layer main manager is accepted; its cache supplies the class maps
            // observed for changes.
            UbiCore.Assert(value.Layer == UbiBaseObject.LayerEnum.Velnefen);
            _mainManager = value;
            _cache = _mainManager.Cache;
        }
    }

    /// <summary>
    /// Writes under the RemoteNotifications category only when notification logging is enabled in
    /// the remoting config.
    /// </summary>
    private void NotificationLog(string section, string message)
    {
        if (!SbfRemotingConfigContainer.LogNotifications)
        {
            return;
        }

        UbiLog.Info("RemoteNotifications", section, message);
    }

    /// <summary>
    /// Adds callback to the factory's observer list, with the factory looked up by name in the main
    /// manager's world; the first observer of a factory creates the list and attaches
    /// ClassMapModifiedEventHandler to its class map.
    /// </summary>
    internal void RegisterFactoryObserver(Guid clientId, string factoryName, SbfClientObserversManager.CallBack callback)
    {
        UbiBaseObject.Factory factory = _mainManager.World.LookupFactory(factoryName);

        lock (_syncRoot)
        {
            // skipUnregistration is true so that, when every existing callback is dead, an empty
            // list is kept and returned instead of null, leaving the current ClassMapUpdated
            // subscription in place for the new callback rather than detaching and re-attaching
            // it.
            List<SbfClientObserversManager.CallBack> callbacksIfAvailable = GetAliveFactoryObserversCallbacks(factory, true);

            if (callbacksIfAvailable == null)
            {
                callbacksIfAvailable = new List<SbfClientObserversManager.CallBack>();
                _factoryObserversCallbacks[factory] = callbacksIfAvailable;
                _cache.GetClassMap(factory).ClassMapUpdated += ClassMapModifiedEventHandler;
                NotificationLog("Registration", $"Listener registered to factory '{factory.Name}'");
            }

            callbacksIfAvailable.Add(callback);
            NotificationLog("Registration", $"Client '{clientId}' is registered to factory '{factory.Name}', count = {callbacksIfAvailable.Count}");
        }
    }

    /// <summary>
    /// Removes callback after dropping dead callbacks; when the list ends empty the handler is
    /// detached and the entry removed. If nothing was registered, or every callback had already
    /// expired and GetAliveFactoryObserversCallbacks detached the handler itself, the call only
    /// logs.
    /// </summary>
    internal void UnregisterFactoryObserver(Guid clientId, string factoryName, SbfClientObserversManager.CallBack callback)
    {
        UbiBaseObject.Factory factory = _mainManager.World.LookupFactory(factoryName);

        lock (_syncRoot)
        {
            List<SbfClientObserversManager.CallBack> callbacksIfAvailable = GetAliveFactoryObserversCallbacks(factory);

            if (callbacksIfAvailable == null)
            {
                NotificationLog("Unregistration", $"Client '{clientId}' could not be un-registered from factory '{factory.Name}', already expired");
                return; // Silently ignored
            }

            callbacksIfAvailable.Remove(callback);

            NotificationLog("Unregistration", $"Client '{clientId}' is un-registered from factory '{factory.Name}', count = {callbacksIfAvailable.Count}");

            if (callbacksIfAvailable.Count == 0)
            {
                _cache.GetClassMap(factory).ClassMapUpdated -= ClassMapModifiedEventHandler;
                NotificationLog("Unregistration", $"Listener un-registered for factory '{factory.Name}'");
                _factoryObserversCallbacks.Remove(factory);
            }
        }
    }

    /// <summary>
    /// Only queues the factory; the remote calls to observers are made later on the notification
    /// thread, not on the thread that raised ClassMapUpdated.
    /// </summary>
    private void ClassMapModifiedEventHandler(UbiClassMap updatedClassMap)
    {
        UbiBaseObject.Factory updatedFactory = updatedClassMap.Factory;
        _updatedFactoriesNotificationThread.PushUpdatedFactory(updatedFactory);
    }

    private List<SbfClientObserversManager.CallBack> GetAliveFactoryObserversCallbacks(UbiBaseObject.Factory factory)
    {
        return GetAliveFactoryObserversCallbacks(factory, false);
    }

    /// <summary>
    /// Filters the factory's callbacks to those whose client is still alive and writes the result
    /// back. A callback is dropped when reading its ClientId throws, or when IsAlive reports the
    /// client gone or throws; IsAlive also unregisters a stale client. If nothing was dropped, the
    /// stored list itself is returned; otherwise the filtered list replaces it, e.g. three
    /// callbacks with one stale client leave a new list of two. Returns null when no entry exists
    /// or, unless skipUnregistration is set, when all were dropped.
    /// </summary>
    private List<SbfClientObserversManager.CallBack> GetAliveFactoryObserversCallbacks(UbiBaseObject.Factory factory, bool skipUnregistration)
    {
        lock (_syncRoot)
        {
            if (!_factoryObserversCallbacks.TryGetValue(factory, out List<SbfClientObserversManager.CallBack> callbacksIfAvailable))
            {
                NotificationLog("GetAliveObservers", $"No observer was registered for factory '{factory.Name}'");
                return null;
            }

            List<SbfClientObserversManager.CallBack> callbacks = new List<SbfClientObserversManager.CallBack>();

            foreach (SbfClientObserversManager.CallBack callback in callbacksIfAvailable)
            {
                bool hasClientId = true;
                Guid? clientId = null;

                try
                {
                    clientId = callback.ClientId;
                }
                catch (Exception ex)
                {
                    hasClientId = false;
                    NotificationLog("GetAliveObservers", $"A callback is no longer valid for factory '{factory.Name}'");
                }

                if (clientId != null)
                {
                    try
                    {
                        hasClientId = IsAlive((Guid)clientId);
                    }
                    catch (Exception ex)
                    {
                        hasClientId = false;
                        NotificationLog("GetAliveObservers", $"Client '{((Guid)clientId).ToString()}' is no longer considered as alive.");
                    }
                }

                if (hasClientId)
                {
                    callbacks.Add(callback);
                }
            }

            if (callbacks.Count != callbacksIfAvailable.Count)
            {
                if (callbacks.Count == 0 && !skipUnregistration)
                {
                    _cache.GetClassMap(factory).ClassMapUpdated -= ClassMapModifiedEventHandler;
                    NotificationLog("GetAliveObservers", $"Listener un-registered for factory '{factory.Name}'");
                    _factoryObserversCallbacks.Remove(factory);

                    return null;
                }

                _factoryObserversCallbacks[factory] = callbacks;
                return callbacks;
            }

            return callbacksIfAvailable;
        }
    }

    /// <summary>
    /// Called on each client contact: the first contact adds the id and records its IP address, and
    /// every contact stamps the current time, keeping IsAlive true for another heartbeat timeout.
    /// </summary>
    internal void UpdateClientTimestamp(UbiRemotingContext context)
    {
        Guid clientId = context.ClientId;
        bool isClientNewComer = false;

        lock (_syncRoot)
        {
            if (!_registeredClientIds.Contains(clientId))
            {
                UbiLog.Info("CLIENTS_MANAGER", $"Client '{clientId}' is registered (ip address = '{context.ClientIpAddress}')");
                _registeredClientIds.Add(clientId);
                _ipAddressesByClientId[clientId] = context.ClientIpAddress;
                isClientNewComer = true;
            }

            _timestampByClientIds[clientId] = new UbiTimestamp();
        }

        // Raised after the lock is released, and only on the first contact of that id.
        if (isClientNewComer && OnClientRegistered != null)
        {
            OnClientRegistered(_mainManager, clientId);
        }
    }

    private UbiTimestamp GetLastConnectionStamp(Guid clientId)
    {
        if (!_timestampByClientIds.TryGetValue(clientId, out UbiTimestamp stamp))
        {
            return null;
        }

        return stamp;
    }

    /// <summary>
    /// Stores or replaces the client's callback provider; OnClientCallbackRegistered handlers run
    /// while _syncRoot is still held.
    /// </summary>
    internal void RegisterCallbackProvider(Guid clientId, SbfClientCallbackProvider callbackProvider)
    {
        lock (_syncRoot)
        {
            _callBackProvidersByClientId[clientId] = callbackProvider;
            UbiLog.Info("CLIENTS_MANAGER", $"Callback provider registered for client = '{clientId}'");

            if (OnClientCallbackRegistered != null)
            {
                OnClientCallbackRegistered(clientId);
            }
        }
    }

    /// <summary>
    /// The timestamp goes first, so OnClientUnregistered handlers already see IsAlive as false,
    /// while the IP address is still readable through GetClientIPAddress until the handlers return.
    /// An unknown id raises the event too and is removed without error.
    /// </summary>
    internal void UnregisterClient(Guid clientId)
    {
        lock (_syncRoot)
        {
            _timestampByClientIds.Remove(clientId);

            if (OnClientUnregistered != null)
            {
                OnClientUnregistered(_mainManager, clientId);
            }

            _registeredClientIds.Remove(clientId);
            _callBackProvidersByClientId.Remove(clientId);
            _ipAddressesByClientId.Remove(clientId);
            UbiLog.Info("CLIENTS_MANAGER", $"Client unregistered, id = '{clientId}'");
        }
    }

    public IPAddress GetClientIPAddress(Guid clientId)
    {
        if (!_ipAddressesByClientId.TryGetValue(clientId, out IPAddress ipAddress))
        {
            ipAddress = null;
        }

        return ipAddress;
    }

    /// <summary>
    /// Resolves the recorded IP address through a DNS reverse lookup; returns null for an unknown
    /// client, and lookup failures surface as exceptions from Dns.GetHostEntry.
    /// </summary>
    public string GetClientHostName(Guid clientId)
    {
        IPAddress ipAddress = GetClientIPAddress(clientId);

        if (ipAddress == null)
        {
            return null;
        }

        IPHostEntry hostEntry = System.Net.Dns.GetHostEntry(ipAddress);

        if (hostEntry == null)
        {
            return null;
        }

        return hostEntry.HostName;
    }

    /// <summary>
    /// Alive means registered, stamped and stamped recently; with a 30-second timeout, a client
    /// last stamped 31 seconds ago is unregistered here and reported dead. Every liveness query
    /// therefore also cleans up stale clients.
    /// </summary>
    public bool IsAlive(Guid clientId)
    {
        if (!_registeredClientIds.Contains(clientId))
        {
            return false;
        }

        UbiTimestamp stamp = GetLastConnectionStamp(clientId);

        if (stamp == null)
        {
            return false;
        }

        UbiTimestamp now = new UbiTimestamp();

        if (now - stamp > _maxConnectionAge)
        {
            UnregisterClient(clientId);
            return false;
        }

        return true;
    }

    /// <summary>
    /// Returns the ids of the registered clients that are still considered as alive.
    /// 
    /// Clients whose last ping is too old are unregistered on the way.
    /// </summary>
    public IEnumerable<Guid> GetAliveClientIds()
    {
        lock (_syncRoot)
        {
            // Iterates a copy because IsAlive may unregister a client and remove it from
            // _registeredClientIds, which would break enumeration of the original list.
            List<Guid> clientIds = new List<Guid>(_registeredClientIds);
            List<Guid> aliveClientIds = new List<Guid>();

            foreach (Guid clientId in clientIds)
            {
                if (IsAlive(clientId))
                {
                    aliveClientIds.Add(clientId);
                }
            }

            return aliveClientIds;
        }
    }

    /// <summary>
    /// Returns the supplied clients callback provider if one is available.
    /// 
    /// Can return null if the client is invalid or unknown.
    /// </summary>
    public SbfClientCallbackProvider GetCallbackProvider(Guid clientId)
    {
        // The liveness check comes first, so a stale client's provider is not handed out and the
        // client is unregistered instead.
        lock (_syncRoot)
        {
            if (!IsAlive(clientId))
            {
                return null;
            }

            if (!_callBackProvidersByClientId.TryGetValue(clientId, out SbfClientCallbackProvider callbackProvider))
            {
                return null;
            }

            return callbackProvider;
        }
    }

    /// <summary>
    /// Queue of changed factories, each held at most once, drained by a dedicated thread that
    /// notifies each factory's live observers by factory name.
    /// </summary>
    private class UpdatedFactoriesNotificationThread : UbiThread
    {
        private readonly SbfRemoteClientsManager _manager;

        private readonly object _monitorLock = new object();
        private readonly List<UbiBaseObject.Factory> _updatedFactories = new List<UbiBaseObject.Factory>();

        internal UpdatedFactoriesNotificationThread(SbfRemoteClientsManager manager)
            : base("Updated factories notification thread")
        {
            _manager = manager;
        }

        /// <summary>
        /// Loops until a stop is requested: waits while the queue is empty, snapshots it, then for
        /// each factory dequeues it and calls every live callback from a copy, so registration
        /// changes during the calls leave the iteration untouched.
        /// </summary>
        public override void Run ()
        {
            while (!IsStopRequested)
            {
                lock (_monitorLock)
                {
                    bool isQueueEmpty;

                    lock (_updatedFactories)
                    {
                        isQueueEmpty = _updatedFactories.Count == 0;
                    }

                    // A one-second timed wait lets a stop request be seen even if no pulse comes.
                    // The thread only waits when the queue is empty, so a factory queued while it
                    // is busy is handled on the next pass.
                    if (isQueueEmpty)
                    {
                        Monitor.Wait(_monitorLock, 1000);
                    }
                }

                List<UbiBaseObject.Factory> updated;

                lock (_updatedFactories)
                {
                    updated = new List<UbiBaseObject.Factory>(_updatedFactories);
                }

                foreach (UbiBaseObject.Factory updatedFactory in updated)
                {
                    lock (_updatedFactories)
                    {
                        // The factory leaves the queue before its observers are called, so a
                        // change pushed meanwhile is queued again and notified on a later pass.
                        _updatedFactories.Remove(updatedFactory);
                    }

                    // Fetching the callbacks also prunes dead ones and may detach the factory's
                    // handler when none are left.
                    List<SbfClientObserversManager.CallBack> factoryObserversCallbacks = _manager.GetAliveFactoryObserversCallbacks(updatedFactory);

                    if (factoryObserversCallbacks != null)
                    {
                        List<SbfClientObserversManager.CallBack> callToMake = 
                            new List<SbfClientObserversManager.CallBack>(factoryObserversCallbacks);

                        if (callToMake != null)
                        {
                            List<SbfClientObserversManager.CallBack> aliveClients = 
                                new List<SbfClientObserversManager.CallBack>(callToMake);

                            foreach (SbfClientObserversManager.CallBack client in aliveClients)
                            {
                                try
                                {
                                    // An exception from one client is swallowed so the remaining
                                    // clients are still notified.
                                    client.ModifiedFactoryNotification(updatedFactory.Name);
                                }
                                catch
                                {
                                    // Silently ignored (may be due to connection problem)
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Skips a factory already waiting in the queue, so several updates made before the thread
        /// runs collapse into one notification.
        /// </summary>
        internal void PushUpdatedFactory (UbiBaseObject.Factory factory)
        {
            lock (_updatedFactories)
            {
                if (_updatedFactories.Contains(factory))
                {
                    UbiLog.Info("SERVER_NOTIF", $"Factory {factory.Name} skipped");
                    return; // Skip if already registered
                }

                UbiLog.Info("SERVER_NOTIF", $"Factory {factory.Name} registered");
                _updatedFactories.Add(factory);
            }

            // The pulse is sent under _monitorLock, which Run holds from its empty-queue check
            // until Wait releases it, so a factory added just after that check still wakes the
            // thread instead of it waiting out the full second.
            lock (_monitorLock)
            {
                Monitor.Pulse(_monitorLock);
            }
        }
    }

    private class ProxyAliveClientMonitorThread : UbiThread
    {
        private readonly SbfRemoteClientsManager _clientMng;

        internal ProxyAliveClientMonitorThread (SbfRemoteClientsManager clientMng) : base("ProxyAliveClientMonitorThread")
        {
            _clientMng = clientMng;
        }
        /// <summary>
        /// Calls GetAliveClientIds only for its side effect of unregistering stale clients,
        /// discarding the result, then passes the heartbeat timeout setting to UbiCore.Sleep before
        /// the next sweep.
        /// </summary>
        public override void Run ()
        {
            while (!IsStopRequested)
            {
                _clientMng.GetAliveClientIds();
                UbiCore.Sleep(SbfRemotingConfigContainer.HeartbeatTimeOutInSeconds);
            }
        }
    }

}
