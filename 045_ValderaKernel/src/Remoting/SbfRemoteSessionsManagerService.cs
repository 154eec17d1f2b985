/*
 * Tracks which client ids have an open main-manager session, and registers itself with
 * SctServiceContainer under ISbfRemoteSessionsManagerService when constructed. Opening a session
 * twice has no further effect, and closing an unknown id does nothing. Liveness comes from the
 * remote agent's clients manager. Ids whose client is no longer alive are dropped lazily whenever
 * the count, the id list or a single id is queried.
 */
using System;
using System.Collections.Generic;
using System.Net;
using Sage.Common.Tools.Services;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

namespace Valdera.Kernel.Remoting;

internal sealed class SbfRemoteSessionsManagerService : ISbfRemoteSessionsManagerService, ISctService
{
    private const string LogsEvt = "REMOTE_SESSIONS_TRACKER";

    private readonly SbfRemoteAgent _remoteAgent;
    private readonly List<Guid> _clientIds = new List<Guid>();

    internal SbfRemoteSessionsManagerService(SbfRemoteAgent remoteAgent)
    {
        _remoteAgent = remoteAgent;
        UbiCache cache = remoteAgent.MainManager.Cache;
        UbiCore.Assert(UbiCore.IsServerSide);
        // Copied from the main manager's cache and used only to label the service name and log
        // lines.
        DisplayName = cache.DisplayName;

        SctServiceContainer.Instance.AddService<ISbfRemoteSessionsManagerService>(this);
    }

    public string ServiceName
    {
        get
        {
            return "Remote sessions manager (" + DisplayName + ")";
        }
    }

    internal string DisplayName { get; }

    #region ISbfRemoteSessionsManagerService Membres

    /// <summary>
    /// Open and close both hold the list lock, so concurrent calls for the same id add or remove it
    /// exactly once.
    /// </summary>
    public void OpenMainManagerSession(Guid clientId)
    {
        lock (_clientIds)
        {
            if (_clientIds.Contains(clientId))
            {
                return;
            }

            _clientIds.Add(clientId);

            UbiLog.Info(LogsEvt, $"MainManager session is opened (ClientId = '{clientId}', cache = '{DisplayName}')");
        }
    }

    public void CloseMainManagerSession(Guid clientId)
    {
        lock (_clientIds)
        {
            if (!_clientIds.Contains(clientId))
            {
                return;
            }

            _clientIds.Remove(clientId);
            UbiLog.Info(LogsEvt, $"MainManager session is closed (ClientId = '{clientId}', cache = '{DisplayName})");
        }
    }

    /// <summary>
    /// Purges first so clients that ended without closing their session are not counted.
    /// </summary>
    public int GetMainManagerSessionsCount()
    {
        PurgeObsoleteClientIds();
        return _clientIds.Count;
    }

    public bool HasMainManagerSession(Guid clientId)
    {
        if (!_clientIds.Contains(clientId))
        {
            return false;
        }

        // Client might exits without closing its session. Therefore, this remote service can 
        //  answers positively for a removed client.

        if (!IsAlive(clientId))
        {
            lock (_clientIds)
            {
                _clientIds.Remove(clientId);
            }

            return false;
        }

        return true;
    }

    #endregion

    #region local functions

    /// <summary>
    /// Asking the clients manager may itself unregister a client whose heartbeat has expired.
    /// </summary>
    bool IsAlive(Guid clientId)
    {
        return _remoteAgent.ClientsManager.IsAlive(clientId);
    }
    #endregion

    #region ISbfRemoteSessionsManagerService Membres


    public IEnumerable<Guid> GetClientIds()
    {
        PurgeObsoleteClientIds();

        // A copy is returned, not the live list, so callers can enumerate it while sessions open
        // or close.
        lock (_clientIds)
        {
            return new List<Guid>(_clientIds);
        }
    }

    /// <summary>
    /// Delegates to the clients manager, which returns null for a client it does not know.
    /// </summary>
    public IPAddress GetClientIPAddress(Guid clientId)
    {
        return _remoteAgent.ClientsManager.GetClientIPAddress(clientId);
    }

    /// <summary>
    /// Dead ids are collected first and removed in a second loop, since removing from _clientIds
    /// while enumerating it would throw.
    /// </summary>
    void PurgeObsoleteClientIds()
    {
        List<Guid> removedClientIds = new List<Guid>();

        lock (_clientIds)
        {
            foreach (Guid clientId in _clientIds)
            {
                if (!IsAlive(clientId))
                {
                    removedClientIds.Add(clientId);
                }
            }

            foreach (Guid clientId in removedClientIds)
            {
                _clientIds.Remove(clientId);
            }
        }
    }
    #endregion
}
