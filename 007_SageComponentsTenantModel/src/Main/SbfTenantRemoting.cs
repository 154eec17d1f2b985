using System;
using Valdera.Kernel;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Remoting;
using Valdera.Kernel.Expressions;
using Sage.Components.Tenant.Model.Cache;
using Sage.Common.Tools.Configuration;
using Sage.Components.Tenant.Model.Application;

namespace Sage.Components.Tenant.Model.Main
{
	#region RemoteServiceRegistration

	///	The Static class handling remote service registration
	public sealed class SbfTenantRemoteServiceRegistration
	{
		///	the default port used for remote registration
		public static readonly int DefaultPort = SctConfiguration.GetIntValue("Proxy.Server.Port", 8102);
		///	the service name for the service side of the remote service
		public static readonly string ServiceName = SctConfiguration.GetStringValue("Proxy.Server.ServiceName", "SbfTenant");
	}

	#endregion

	/// <summary>
	///	The interface defiunition for the remote service
	/// </summary>
	public interface ISbfTenantRemoteService : UbiRemoteService
    {
		/// The remoting interface to ICacheManager.GetCacheLocationById
		UbiRemoteKey CacheManagerGetCacheLocationById( UbiRemotingContext context, SbfCacheId cacheId);

		/// The remoting interface to the application manager RegisterHost
		Guid ApplicationManagerRegisterHost( UbiRemotingContext context, Guid instanceId, SbfServerModeEnum multiServerMode, string uniqID, string baseUrl, string baseFolder);

		/// The remoting interface to Ubiquis.Kernel.Meta.IUbiHttpSessionManager.GetSessionList
		UbiList<Valdera.Kernel.Http.ISession> ApplicationManagerGetSessionList( UbiRemotingContext context, SessionHandlerType sessionHandlerType, string containerName, Valdera.Security.Model.Core.SecurityOperatingCompagny opCo);

		/// The remoting interface to Ubiquis.Kernel.Meta.IUbiHttpSessionManager.InvalidateSession
		void ApplicationManagerInvalidateSession( UbiRemotingContext context, string containerName, string sessionKey);

		/// The remoting interface to Ubiquis.Kernel.Meta.ICacheContainer.InvalidateCache
		void ApplicationManagerInvalidateCache( UbiRemotingContext context, string key);

		/// The remoting interface to Ubiquis.Kernel.Meta.ICacheContainer.GetCachedObjectList
		UbiRemoteCollection ApplicationManagerGetCachedObjectList( UbiRemotingContext context, string key);


    }
}
