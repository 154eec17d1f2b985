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
	///	an interface for creating instances of ISbfDbLocation
	/// </summary>
	public interface ISbfDbLocation : ISbfTenantTransactable
	{
	#region Attributes accessors
		/// the relative Weight of this location for the setup process (ex. ratio=1 gives half the load of ratio=2 )
		int Ratio { get; set; }
		///	base name used for Dbs defaults to World name if not set
		string BaseName { get; set; }
		///	Id of the main DB Server where the database will locate
		Guid IdServerLocation { get; set; }
		///	a comma separated list of all the possible worlds that use Dbs on that location
		string WorldNames { get; set; }
		/// enabled/disabled for setup
		bool Enabled { get; set; }
		//	Total Size in MegaByte of all DBs created on that location
		int TotalSize { get; set; }
		///	Size by Megabytes for new DBs on that location
		int IncrSize { get; set; }
		/// <summary>
		/// Read-only, unlike the other attributes of this interface.
		/// </summary>
		LocationType Type { get; }
		/// <Documentation>
		/// True when dbLocation is shared by many caches
		/// </Documentation>
		bool MultiCache { get; set; }
		/// <Documentation>
		/// Padding
		/// </Documentation>
		byte Pad { get; set; }
	#endregion

	#region Linked Objects
		///	The main Db Server where the database will locate
		[System.ComponentModel.Browsable(false)] ISbfDbServerLocation ServerLocation { get; set; }
		///	The set of databases localized on that DB location
		[System.ComponentModel.Browsable(false)] UbiList<ISbfDbCacheLocation> CacheLocations { get; }
	#endregion

	#region LinkProperty Methods
		/// <summary>
		/// Finds the cache location in CacheLocations that matches the given Guid.
		/// </summary>
		ISbfDbCacheLocation GetFromCacheLocations( Guid idDbLocation );
	#endregion

	}
}
