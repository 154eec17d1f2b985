/*
 * Keeps services in a ServiceContainer keyed by the generic type they are requested with. On a
 * miss, it asks the ServiceResolver event to produce the service and registers any non-null result
 * through AddService. Later lookups for that type then come straight from the container without
 * calling the resolver again.
 */
using System.ComponentModel.Design;
using System.Runtime.CompilerServices;
using Valdera.Kernel.Core;
using Valdera.Kernel.Services;

namespace Valdera.Kernel.Services
{
	public class SbfServiceContainer : ISbfServiceContainer
	{
		/// <summary>
		/// Backing store; entries are keyed by typeof(ServiceType), not by the runtime type of the
		/// instance.
		/// </summary>
		ServiceContainer _container;
		string _name;

		/// <summary>
		/// Explicit backing delegate so the event accessors below can lock around subscription
		/// changes.
		/// </summary>
		ServiceResolverEventHandler _serviceResolver;

		internal SbfServiceContainer() : this("Default") {}

		internal SbfServiceContainer(string containerName)
		{
			_container = new ServiceContainer();
			_name = containerName;

			UbiLog.Debug("SERVICE_CONTAINER : Service container '" + _name + "' initialized");
		}

		#region ISbfServiceContainer Members

		public event ServiceResolverEventHandler ServiceResolver
		{
			// Synchronized locks on the instance, so concurrent add/remove calls cannot lose a
			// handler.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				_serviceResolver += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				_serviceResolver -= value;
			}
		}		

		public ServiceType GetService<ServiceType>()  where ServiceType : ISbfService
		{
			// ServiceContainer returns null when no entry exists for this exact type.
			ServiceType ret = (ServiceType)_container.GetService(typeof(ServiceType));
			if (ret == null)
			{
				// No service registered by default, ask for someone providing that service to load it
				if (_serviceResolver != null)
				{
					// With several handlers subscribed, invoking the multicast delegate yields
					// only the last handler's return value.
					ret = (ServiceType)(object)_serviceResolver(typeof(ServiceType));
					if (ret != null)
						AddService(ret);
				}
			}
			return ret;
		}	
	
		public void AddService<ServiceType>(ServiceType service) where ServiceType : ISbfService
		{
			UbiLog.Debug("SERVICE_CONTAINER : Registering service '" + service.ServiceName + "', type = " 
				+ typeof(ServiceType).FullName + ", container = " + _name);
			// ServiceContainer throws if a service is already registered for this type, so a
			// second AddService for the same type fails.
			_container.AddService(typeof(ServiceType), service);
		}

		#endregion		
	}
}
