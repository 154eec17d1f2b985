using System;
using System.Collections.Generic;
using Sage.Common.Tools.Services;
using Valdera.Kernel.Proxy;
using Valdera.Kernel.Services;
using Valdera.Kernel.Sql;
using Valdera.Proxy.Main;

namespace Valdera.Kernel.Meta
{
  /// <summary>
  /// The container of the caches of a process: its service container, the default cache name,
  /// the data layer initialization event, and the services that keep the relays and main
  /// managers.
  /// </summary>
  public class SbfCacheContainer
  {
    public const string DEFAULT_CACHENAME = "Default";

    public delegate void DataLayerInitDelegate(SbfCacheContainer container, Guid id);

    /// <summary>
    /// Raised when a container initializes its data layer.
    /// </summary>
    public static event DataLayerInitDelegate DataLayerInit;

    public static ISctServiceContainer ServiceContainer => SbfServiceContainer.Instance;

    /// <summary>
    /// The dialect registered under that name.
    /// </summary>
    public static SbfSqlDialect GetDefaultDialect(string dialectName)
    {
      return SbfSqlDialect.LookupByName(dialectName);
    }

    /// <summary>
    /// Keeps the relays, one per type.
    /// </summary>
    public class RelayProviderService : ISbfRelayProviderService
    {
      private readonly List<SbfRelay> _relays = new List<SbfRelay>();

      public void RegisterRelay(SbfRelay relay)
      {
        lock (_relays)
          _relays.Add(relay);
      }

      public RelayType GetRelay<RelayType>() where RelayType : SbfRelay
      {
        lock (_relays)
        {
          foreach (SbfRelay relay in _relays)
            if (relay.GetType() == typeof(RelayType))
              return (RelayType)relay;
        }
        return null;
      }
    }

    /// <summary>
    /// Keeps the main managers; a manager owns an instance when both work on the same cache (or
    /// relay).
    /// </summary>
    public class MainManagerProviderService : ISbfMainManagerProviderService
    {
      private readonly List<SbfBaseMainManager> _mainManagers = new List<SbfBaseMainManager>();

      public void RegisterMainManager(SbfBaseMainManager mainManager)
      {
        lock (_mainManagers)
        {
          if (!_mainManagers.Contains(mainManager))
            _mainManagers.Add(mainManager);
        }
      }

      public void UnRegisterMainManager(SbfBaseMainManager mainManager)
      {
        lock (_mainManagers)
          _mainManagers.Remove(mainManager);
      }

      public void ClearRegisteredMainManagers()
      {
        lock (_mainManagers)
          _mainManagers.Clear();
      }

      public void Reset()
      {
        ClearRegisteredMainManagers();
      }

      public MainManagerType GetMainManager<MainManagerType>(UbiBaseObject instance) where MainManagerType : UbiMainManager
      {
        return (MainManagerType)GetMainManager(typeof(MainManagerType), instance);
      }

      public UbiMainManager GetMainManager(Type mainMngType, UbiBaseObject instance)
      {
        SbfBaseMainManager owner = instance as SbfBaseMainManager ?? instance?.MainManager as SbfBaseMainManager;
        lock (_mainManagers)
        {
          foreach (SbfBaseMainManager mainManager in _mainManagers)
          {
            if (mainManager.GetType() == mainMngType
                && (owner == null || mainManager.DomainDescriptorManager == owner.DomainDescriptorManager))
              return mainManager;
          }
        }
        return null;
      }

      public bool IsRegistered<MainManagerType>() where MainManagerType : UbiMainManager
      {
        lock (_mainManagers)
        {
          foreach (SbfBaseMainManager mainManager in _mainManagers)
            if (mainManager is MainManagerType)
              return true;
        }
        return false;
      }
    }
  }
}
