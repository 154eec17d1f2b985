using System;

namespace Valdera.Kernel.Services
{
	/// <summary>
	/// This represents a service container, a class that can hold a set
	/// of services.
	/// </summary>
	public interface ISbfServiceContainer
	{
		/// <summary>
		/// Looks up a registered service by its type.
		/// </summary>
		ServiceType GetService<ServiceType>() where ServiceType : ISbfService;
		void AddService<ServiceType>(ServiceType service) where ServiceType : ISbfService;

		/// <summary>
		/// Raised to resolve a service type that has not been registered, letting handlers supply
		/// one.
		/// </summary>
		event ServiceResolverEventHandler ServiceResolver;
	}

	public interface ISbfServiceContainerProvider
	{
		ISbfServiceContainer ServiceContainer{get;}
	}

	/// <summary>
	/// Returns the service for the requested type, or null when the handler has none.
	/// </summary>
	public delegate ISbfService ServiceResolverEventHandler(Type serviceType);
}
