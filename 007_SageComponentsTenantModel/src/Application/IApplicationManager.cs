using System;
using System.Collections.Generic;
using Valdera.Kernel;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Remoting;
using Sage.Components.Tenant.Model.Cache;
using System.Security;
using Sage.Components.Tenant.Model.Main;
using Valdera.Security.Model.Core;
using Valdera.Kernel.Http;
namespace Sage.Components.Tenant.Model.Application
{
	/// <summary>
	///	The Manager for dealing with the <SbfAffinity> meta entities
	/// </summary>
	public interface IApplicationManager : UbiManager
	{
		/// <summary>
		/// Owning main manager.
		/// </summary>
		ISbfTenantMainManager MainManager { get; }

        /// <summary>
        /// Gets the session list associated with the given sessionHandler and containerName
        /// </summary>
        /// <param name="sessionHandlerType"></param>
        /// <param name="containerName"></param>
        /// <returns></returns>
        Dictionary<String, Valdera.Kernel.Http.ISession> GetSessionList(SessionHandlerType sessionHandlerType, String containerName, SecurityOperatingCompagny opCo);
        /// <summary>
        /// Invalidate the session associated with the given containerName and sessionKey
        /// </summary>
        /// <param name="containerName"></param>
        /// <param name="sessionKey"></param>
        void InvalidateSession(String containerName, String sessionKey);
        /// <summary>
        /// Invalidate the Cached item holded in <cacheContext> to List cache contexts where
        /// it is an interesting key.
        /// </summary>
        /// <param name="key"></param>
        void InvalidateCache(String key);
        /// <summary>
        /// Gets a list of cache objects for a given cache context. Entities corresponding the the given cache context are either :
        /// - the cache object itself which corresponds to the cache context
        /// - the Entries(= arrayList) which indexes all the cache objects related to the cache context
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        UbiList<ICacheObjectView> GetCachedObjectList(String key);
	#region methods to query the database
	///	@Returns The UbiList of <SbfHost> matching the given criteria.
		UbiList<ISbfHost> GetAllHosts();
		/// <summary>
		/// Same as above, run in the given query context.
		/// </summary>
		UbiList<ISbfHost> GetAllHosts( SbfQueryContext queryContext );
		/// <summary>
		/// Returns whether the delete succeeded; errors go into errorContainer.
		/// </summary>
		bool DeleteHost( ISbfHost sbfHost, UbiErrorContainer errorContainer );
		/// <summary>
		/// suchThat, distinctOn and sortedBy are expression strings.
		/// </summary>
		UbiList<ISbfHost> GetHosts( string suchThat, string distinctOn, string sortedBy );
		/// <summary>
		/// Same query, run in the given context.
		/// </summary>
		UbiList<ISbfHost> GetHosts( SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy );
		/// <summary>
		/// Uses the Name property; host names are compared case-insensitively.
		/// </summary>
		ISbfHost GetHostByNameIdx( String name );
		/// <summary>
		/// Lookup by InstanceId.
		/// </summary>
		ISbfHost GetHost( Guid instanceId );
	///	@Returns The UbiList of <SbfEntity> matching the given criteria.
		UbiList<ISbfEntity> GetAllEntitys();
		/// <summary>
		/// Same query, run in the given context.
		/// </summary>
		UbiList<ISbfEntity> GetAllEntitys( SbfQueryContext queryContext );
		/// <summary>
		/// Lookup by InstanceId.
		/// </summary>
		ISbfEntity GetEntity( Guid instanceId );
		/// <summary>
		/// Filtered query on entities.
		/// </summary>
		UbiList<ISbfEntity> GetEntitys( string suchThat, string distinctOn, string sortedBy );
		/// <summary>
		/// Same query, run in the given context.
		/// </summary>
		UbiList<ISbfEntity> GetEntitys( SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy );
		/// <summary>
		/// Returns whether the delete succeeded; errors are collected in errorContainer.
		/// </summary>
		bool DeleteEntity( ISbfEntity sbfEntity, UbiErrorContainer errorContainer );
		/// <summary>
		/// Name is indexed as IdxName and compared case-insensitively.
		/// </summary>
		ISbfEntity GetEntityByName( String name );
	///	@Returns The UbiList of <SbfAffinity> matching the given criteria.
		UbiList<ISbfAffinity> GetAllAffinities();
		/// <summary>
		/// Same query, run in the given context.
		/// </summary>
		UbiList<ISbfAffinity> GetAllAffinities( SbfQueryContext queryContext );
		/// <summary>
		/// Returns whether the delete succeeded; errors are collected in errorContainer.
		/// </summary>
		bool DeleteAffinity( ISbfAffinity sbfAffinity, UbiErrorContainer errorContainer );
	///	@Returns The UbiList of <SbfTracking> matching the given criteria.
		UbiList<ISbfTracking> GetAllTrackings();
		/// <summary>
		/// Same query, run in the given context.
		/// </summary>
		UbiList<ISbfTracking> GetAllTrackings( SbfQueryContext queryContext );
		/// <summary>
		/// Returns whether the delete succeeded; errors are collected in errorContainer.
		/// </summary>
		bool DeleteTracking( ISbfTracking sbfTracking, UbiErrorContainer errorContainer );
	#endregion
	#region methods to create instances of SbfHost
		///	Instanciates a new <ISbfHost> object
		ISbfHost CreateSbfHost();
	#endregion
	#region methods to create instances of SbfEntity
		///	Instanciates a new <ISbfEntity> object
		ISbfEntity CreateSbfEntity();
	#endregion
	#region methods to create instances of SbfAffinity
		///	Instanciates a new <ISbfAffinity> object
		ISbfAffinity CreateSbfAffinity();
	#endregion
	#region methods to create instances of SbfTracking
		///	Instanciates a new <ISbfTracking> object
		ISbfTracking CreateSbfTracking();
	#endregion
	#region Host and tracking management
		///	The current logical id of the server
		string UniqID { get; set; }
		///	The current status of the host changed. args.tag is set to status (0 = stopped; 1 = starting; 2 = up)
		event EventHandler EventCurrentHostStatusModified;
		/// sync
		ISbfHost InitHost( System.Web.HttpRequest request );
		///	Unregisters The <ISbfHost> entity corresponding to the given <UniqID> or <host>
		void UnRegisterHost( string UniqId );
		/// <summary>
		/// Overload that takes the host object instead of its id.
		/// </summary>
		void UnRegisterHost( ISbfHost host );
		///	Registers The <ISbfHost> entity corresponding to the given <UniqID> or <host>
		void RegisterHost( string UniqId );
		/// <summary>
		/// Overload that takes the host object instead of its id.
		/// </summary>
		void RegisterHost( ISbfHost host );
		///	calls all cache managers to invalidate their cache
		void InvalidateTracking( ISbfHost host );
		///	sync
		SbfLocker AcquireTrackingLock();
		///	sync
		ISbfHost GetCurrentHost();
		/// sync
		ISbfTracking TrackingForCurrentHost( string entityName, ISbfHost currentHost, bool multiTracking = false );
		///	sync
		ISbfHost GetHostForTracking( ISbfHost currentHost );
	#endregion
	}
}
