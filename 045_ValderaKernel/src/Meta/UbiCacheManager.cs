/*
 * Keeps a keyed registry of UbiMainManager objects, with Default as a process-wide instance, and
 * every member locks the dictionary. Register overwrites an existing key, Lookup returns null for
 * a missing key while Find throws, and RegisteredKeys returns a copy of the keys.
 */
namespace Valdera.Kernel.Meta {
  using System;
  using System.Collections.Generic;

  public class UbiCacheManager {
    public static readonly UbiCacheManager Default = new UbiCacheManager();

    private readonly Dictionary<String, UbiMainManager> _mainManagers = new Dictionary<string, UbiMainManager>();
    public UbiCacheManager() { }

    public void Register(String key, UbiMainManager mainManager) {
      lock (_mainManagers) {
        _mainManagers[key] = mainManager;
      }
    }

    public void Unregister(String key) {
      lock (_mainManagers) {
        _mainManagers.Remove(key);
      }
    }

    public UbiMainManager Lookup(String key) {
      lock (_mainManagers) {
        UbiMainManager m;
        return _mainManagers.TryGetValue(key, out m) ? m : null;
      }
    }

    public UbiMainManager Find(String key) {
      lock (_mainManagers) {
        return _mainManagers[key];
      }
    }

    /// <summary>
    /// The delegate runs while the lock is held, so concurrent calls for one missing key create
    /// only one manager and all of them get it.
    /// </summary>
    public UbiMainManager Make(String key, UbiMainManagerCreateDelegate createDelegate) {
      lock (_mainManagers) {
        UbiMainManager manager;
        if (!_mainManagers.TryGetValue(key, out manager)) {
          manager = createDelegate();
          _mainManagers[key] = manager;
        }

        return manager;
      }
    }

    /// <summary>
    /// Returns a snapshot of the keys, copied under the lock.
    /// </summary>
    public ICollection<String> RegisteredKeys {
      get {
        lock (_mainManagers) {
          return new List<String>(_mainManagers.Keys);
        }
      }
    }
  }
}
