using System;
using System.Collections;
using System.Collections.Generic;
using Valdera.Kernel.Http;

namespace Sage.Components.Tenant.Velnefen.Application
{
    /// <summary>
    /// The http session handlers of this process, by name (a SessionHandlerType name).
    /// </summary>
    public sealed class SbfSessionHandlerRegistry : IEnumerable<ISessionHandler>
    {
        public static readonly SbfSessionHandlerRegistry Instance = new SbfSessionHandlerRegistry();

        private readonly Dictionary<string, ISessionHandler> _handlers = new Dictionary<string, ISessionHandler>();

        private SbfSessionHandlerRegistry()
        {
        }

        /// <summary>
        /// Registers the handler under that name, replacing any handler of the same name.
        /// </summary>
        public static void Register(string name, ISessionHandler handler)
        {
            lock (Instance._handlers)
                Instance._handlers[name] = handler;
        }

        /// <summary>
        /// The handler registered under that name, or null.
        /// </summary>
        public static ISessionHandler GetSessionHandler(string name)
        {
            ISessionHandler handler;
            lock (Instance._handlers)
                return name != null && Instance._handlers.TryGetValue(name, out handler) ? handler : null;
        }

        public IEnumerator<ISessionHandler> GetEnumerator()
        {
            lock (_handlers)
                return new List<ISessionHandler>(_handlers.Values).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
