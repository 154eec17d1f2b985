using System;
using System.Resources;
using System.Reflection;
using Valdera.Kernel.Collections;

namespace Valdera.Kernel.Globalization
{
    /// <summary>
    /// Singleton class that keeps a pool of resource managers, one per Assembly,Resource.
    /// </summary>
    public sealed class UbiResourceManagerPool
    {
        private static UbiResourceManagerPool _rm;
        private readonly UbiHashtable _pool;

        /// <summary>
        /// Create a new instance of ResourceManagerPool
        /// </summary>
        private UbiResourceManagerPool()
        {
            _pool = new UbiHashtable();
        }

        /// <summary>
        /// Returns the instance of ResourceManagerPool for the current App Domain
        /// </summary>
        public static UbiResourceManagerPool Instance
        {
            get
            {
                // Every access takes the lock, even after the instance exists, so the first
                // creation is never raced.
                lock (typeof(UbiResourceManagerPool))
                {
                    if (_rm == null)
                    {
                        _rm = new UbiResourceManagerPool();
                    }
                    return _rm;
                }
            }
        }
        /// <summary>
        /// Returns a new instance of Resource Manager for a given Resource file and Assembly. 
        /// If the Resource Manager is already present in the pool, the instance is retrieved from the Pool
        /// and returned to the caller.
        /// </summary>
        /// <param name="baseName">Name of the file containing the resource.</param>
        /// <param name="assembly">Assembly name that contains the resource file.</param>
        /// <returns>The requested Resource Manager.</returns>
        public ResourceManager GetResourceManager(string baseName, Assembly assembly)
        {
            string key = assembly.CodeBase + "#" + baseName;
            // The key is uppercased, so an assembly path or base name that differs only by letter
            // case maps to the same pooled manager.
            key = key.ToUpper();

            // Lookup and insert happen under one lock, so two threads asking for the same key
            // never both create and store a manager.
            lock (_pool.SyncRoot)
            {
                // A missing key reads back as null, which triggers creation.
                ResourceManager rm = (ResourceManager)_pool[key];
                if (rm == null)
                {
                    rm = new ResourceManager(baseName, assembly);
                    _pool[key] = rm;
                }
                return rm;
            }
        }
        /// <summary>
        /// This overload keys on the type's full name, so it shares a pool entry with the string
        /// overload when that overload gets the same base name and assembly.
        /// </summary>
        public ResourceManager GetResourceManager(Type resourceSource)
        {
            Assembly assembly = resourceSource.Assembly;
            string baseName = resourceSource.FullName;
            string key = assembly.CodeBase + "#" + baseName;
            key = key.ToUpper();

            lock (_pool.SyncRoot)
            {
                ResourceManager rm = (ResourceManager)_pool[key];
                if (rm == null)
                {
                    rm = new ResourceManager(resourceSource);
                    _pool[key] = rm;
                }
                return rm;
            }
        }
    }
}
