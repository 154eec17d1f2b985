// Stands in for the Sage.Common library (Sage.Common.Tools.Services), which can't be had.
using System;
using System.Collections.Generic;

namespace Sage.Common.Tools.Services
{
    /// <summary>
    /// A service that a service container can hold.
    /// </summary>
    public interface ISctService
    {
    }

    /// <summary>
    /// Builds a well known service the first time it is asked for.
    /// </summary>
    public class WellKnownServiceCreator
    {
        private readonly Func<object> _create;

        public WellKnownServiceCreator(Func<object> create)
        {
            _create = create;
        }

        public object Create()
        {
            return _create();
        }
    }

    public interface ISctServiceContainer
    {
        T GetService<T>();
        object GetService(Type serviceType);
        bool HasService<T>();
        void AddService<T>(T service);
        void RegisterWellKnownService<T>(WellKnownServiceCreator creator);
        IEnumerable<Type> RegisteredTypes { get; }
    }

    public interface ISctServiceContainerProvider
    {
        ISctServiceContainer ServiceContainer { get; }
    }

    /// <summary>
    /// Services by type: either added as instances, or registered as well known services that are
    /// built on first request and then kept.
    /// </summary>
    public class SctServiceContainer : ISctServiceContainer
    {
        private static readonly SctServiceContainer _instance = new SctServiceContainer("Default");

        private readonly Dictionary<Type, object> _services = new Dictionary<Type, object>();
        private readonly Dictionary<Type, WellKnownServiceCreator> _creators = new Dictionary<Type, WellKnownServiceCreator>();

        public SctServiceContainer(string name)
        {
            Name = name;
        }

        /// <summary>
        /// The process wide container.
        /// </summary>
        public static SctServiceContainer Instance
        {
            get { return _instance; }
        }

        public string Name { get; private set; }

        public T GetService<T>()
        {
            return (T)GetService(typeof(T));
        }

        /// <summary>
        /// Returns null when the type has no service.
        /// </summary>
        public object GetService(Type serviceType)
        {
            lock (_services)
            {
                object service;
                if (_services.TryGetValue(serviceType, out service))
                    return service;
                WellKnownServiceCreator creator;
                if (!_creators.TryGetValue(serviceType, out creator))
                    return null;
                service = creator.Create();
                _services[serviceType] = service;
                return service;
            }
        }

        public bool HasService<T>()
        {
            lock (_services)
            {
                return _services.ContainsKey(typeof(T)) || _creators.ContainsKey(typeof(T));
            }
        }

        public void AddService<T>(T service)
        {
            lock (_services)
            {
                _services[typeof(T)] = service;
            }
        }

        public void RegisterWellKnownService<T>(WellKnownServiceCreator creator)
        {
            lock (_services)
            {
                _services.Remove(typeof(T));
                _creators[typeof(T)] = creator;
            }
        }

        public IEnumerable<Type> RegisteredTypes
        {
            get
            {
                lock (_services)
                {
                    HashSet<Type> types = new HashSet<Type>(_services.Keys);
                    types.UnionWith(_creators.Keys);
                    return new List<Type>(types);
                }
            }
        }
    }
}
