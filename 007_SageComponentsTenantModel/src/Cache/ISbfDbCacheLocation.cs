using System;
using System.ComponentModel;
using Valdera.Kernel;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Sql;
using Valdera.Kernel.Domains;
using Sage.Components.Tenant.Model.Main;
 
namespace Sage.Components.Tenant.Model.Cache
{
	/// <summary>
	///	an interface for creating instances of ISbfDbCacheLocation
	/// </summary>
	public interface ISbfDbCacheLocation : ISbfTenantTransactable
	{
	#region Attributes accessors
		/// (@Return WorldName + '_' + Utils.parse(CacheName,20,32))
		string CacheName { get; set; }
		///	(@Return DbLocation.InstanceId)
		Guid IdDbLocation { get; set; }
		/// (@Return DbLocation.BaseName + '_' +  ServerLocation.InstanceId)
		string DbName { get; set; }
		///	(@Return 'LOC' + Utils.parse(CacheName,1,9))
		string SchemaName { get; set; }
		///	(@Return Constant.MAIN_WORLD)
		string WorldName { get; set; }
		///	(@Return Constant.DEFAULT_WORLD_VERSION)
		string WorldVersion { get; set; }
	#endregion

	#region computed attributes
		/// <summary>
		/// Computed members that have no setter.
		/// </summary>
		SbfCacheId CacheId { get; }
		/// <summary>
		/// Tells whether the cache world has already been built.
		/// </summary>
		bool CacheInstantiated { get; }
		/// <summary>
		/// The world that backs this cache.
		/// </summary>
		UbiBaseWorld CacheWorld { get; }
		/// <summary>
		/// Connection details for this cache's database.
		/// </summary>
		SbfSqlConnectionInfo ConnectionInfo { get; }
	#endregion

	#region Linked Objects
		///	the database location where this object is locallized
		[System.ComponentModel.Browsable(false)] ISbfDbLocation DbLocation { get; set; }
	#endregion

	#region Public Methods
		/// <summary>
		/// Builds the connection info for the given dialect.
		/// </summary>
		SbfSqlConnectionInfo GetConnectionInfo( SbfSqlDialect dialect );
	#endregion

	}
}
