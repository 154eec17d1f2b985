using System;
using System.Collections.Generic;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Proxy.Observers;
using Valdera.Proxy.Main;

namespace Valdera.Kernel.Remoting
{
	/// <summary>
	/// On a client, calls the handlers registered for a factory when the server tells that the
	/// factory's data changed. The server is asked to notify a factory while it has handlers.
	/// </summary>
	public class SbfClientObserversManager
	{
		/// <summary>
		/// The object the server calls back, across remoting.
		/// </summary>
		public class CallBack : MarshalByRefObject
		{
			private readonly SbfClientObserversManager _manager;

			internal CallBack(SbfClientObserversManager manager)
			{
				_manager = manager;
			}

			public Guid ClientId => SbfRelay.ClientId;

			public void ModifiedFactoryNotification(string factoryName)
			{
				_manager.Notify(factoryName);
			}

			public override object InitializeLifetimeService()
			{
				return null;
			}
		}

		private readonly SbfBaseMainManager _mainManager;
		private readonly Dictionary<string, List<SbfFactoryModifiedEventHandler>> _handlers = new Dictionary<string, List<SbfFactoryModifiedEventHandler>>();
		private SbfRelay _relay;

		public SbfClientObserversManager(SbfBaseMainManager mainManager)
		{
			_mainManager = mainManager;
			GlobalCallBack = new CallBack(this);
		}

		public CallBack GlobalCallBack { get; }

		/// <summary>
		/// The observers manager of the relay behind the main manager.
		/// </summary>
		public static SbfClientObserversManager GetObserversManager(UbiMainManager mainManager)
		{
			return ((SbfBaseMainManager)mainManager).ProxyContext.Relay.ObserversManager;
		}

		/// <summary>
		/// Binds to the connected relay and asks it again for the factories already observed.
		/// </summary>
		public void Connect(SbfRelay relay)
		{
			_relay = relay;
			lock (_handlers)
			{
				foreach (string factoryName in _handlers.Keys)
					_relay.RegisterFactoryObserver(factoryName);
			}
		}

		public void RegisterObserver(UbiBaseObject.Factory factory, SbfFactoryModifiedEventHandler handler)
		{
			lock (_handlers)
			{
				if (!_handlers.TryGetValue(factory.Name, out List<SbfFactoryModifiedEventHandler> list))
				{
					_handlers[factory.Name] = list = new List<SbfFactoryModifiedEventHandler>();
					_relay?.RegisterFactoryObserver(factory.Name);
				}
				list.Add(handler);
			}
		}

		public void UnregisterObserver(UbiBaseObject.Factory factory, SbfFactoryModifiedEventHandler handler)
		{
			lock (_handlers)
			{
				if (_handlers.TryGetValue(factory.Name, out List<SbfFactoryModifiedEventHandler> list) && list.Remove(handler) && list.Count == 0)
				{
					_handlers.Remove(factory.Name);
					_relay?.UnregisterFactoryObserver(factory.Name);
				}
			}
		}

		private void Notify(string factoryName)
		{
			SbfFactoryModifiedEventHandler[] handlers;
			lock (_handlers)
			{
				if (!_handlers.TryGetValue(factoryName, out List<SbfFactoryModifiedEventHandler> list))
					return;
				handlers = list.ToArray();
			}
			UbiBaseObject.Factory factory = _mainManager.World.LookupFactory(factoryName);
			foreach (SbfFactoryModifiedEventHandler handler in handlers)
			{
				try
				{
					handler(factory);
				}
				catch (Exception e)
				{
					UbiLog.Exception(e);
				}
			}
		}
	}
}
