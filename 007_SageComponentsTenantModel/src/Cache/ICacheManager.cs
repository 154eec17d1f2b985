using System;
using Valdera.Kernel;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Sql;
using Sage.Components.Tenant.Model.Main;
using System.Security;


namespace Sage.Components.Tenant.Model.Cache
{
	/// <summary>
	///	The Manager for dealing with the <SbfCache> meta entities
	/// </summary>
	public interface ICacheManager : UbiManager
	{
		///	The parent ISbfTenantMainManager of this ICacheManager
		ISbfTenantMainManager MainManager { get; }
	#region methods to query the database
		/// <summary>
		/// Resolves a cache id to its cache location; it is also exposed remotely.
		/// </summary>
		ISbfDbCacheLocation GetCacheLocationById(SbfCacheId cacheId);
	///	@Returns The UbiList of <SbfDbLocation> matching the given criteria.
		UbiList<ISbfDbLocation> GetAllSbfDbLocations();
		/// <summary>
		/// Same as above, run in the given query context.
		/// </summary>
		UbiList<ISbfDbLocation> GetAllSbfDbLocations( SbfQueryContext queryContext );
		/// <summary>
		/// Lookup by primary key Guid.
		/// </summary>
		ISbfDbLocation GetSbfDbLocation( Guid instanceId );
		/// <summary>
		/// suchThat filters, distinctOn removes duplicates, sortedBy orders; all are expression
		/// strings.
		/// </summary>
		UbiList<ISbfDbLocation> GetSbfDbLocations( string suchThat, string distinctOn, string sortedBy );
		/// <summary>
		/// Same query, run in the given context.
		/// </summary>
		UbiList<ISbfDbLocation> GetSbfDbLocations( SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy );
	///	@Returns The UbiList of <SbfDbCacheLocation> matching the given criteria.
		UbiList<ISbfDbCacheLocation> GetAllSbfDbCacheLocations();
		/// <summary>
		/// Same query, run in the given context.
		/// </summary>
		UbiList<ISbfDbCacheLocation> GetAllSbfDbCacheLocations( SbfQueryContext queryContext );
		/// <summary>
		/// Lookup by InstanceId.
		/// </summary>
		ISbfDbCacheLocation GetSbfDbCacheLocation( Guid instanceId );
		/// <summary>
		/// Filtered query on cache locations.
		/// </summary>
		UbiList<ISbfDbCacheLocation> GetSbfDbCacheLocations( string suchThat, string distinctOn, string sortedBy );
		/// <summary>
		/// Same query, run in the given context.
		/// </summary>
		UbiList<ISbfDbCacheLocation> GetSbfDbCacheLocations( SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy );
	///	@Returns The UbiList of <SbfDbServerLocation> matching the given criteria.
		UbiList<ISbfDbServerLocation> GetAllSbfDbServerLocations();
		/// <summary>
		/// Same query, run in the given context.
		/// </summary>
		UbiList<ISbfDbServerLocation> GetAllSbfDbServerLocations( SbfQueryContext queryContext );
		/// <summary>
		/// Lookup by InstanceId.
		/// </summary>
		ISbfDbServerLocation GetSbfDbServerLocation( Guid instanceId );
		/// <summary>
		/// Filtered query on server locations.
		/// </summary>
		UbiList<ISbfDbServerLocation> GetSbfDbServerLocations( string suchThat, string distinctOn, string sortedBy );
		/// <summary>
		/// Same query, run in the given context.
		/// </summary>
		UbiList<ISbfDbServerLocation> GetSbfDbServerLocations( SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy );
	#endregion
	#region methods to create instances of SbfDbLocation
		///	Instanciates a new <ISbfDbLocation> object
		ISbfDbLocation CreateSbfDbLocation();
	#endregion
	#region methods to create instances of SbfDbCacheLocation
		///	Instanciates a new <ISbfDbCacheLocation> object
		ISbfDbCacheLocation CreateSbfDbCacheLocation();
	#endregion
	#region methods to create instances of SbfDbServerLocation
		///	Instanciates a new <ISbfDbServerLocation> object
		ISbfDbServerLocation CreateSbfDbServerLocation();
	#endregion
	}
}
