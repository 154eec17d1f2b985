using System;
using System.ComponentModel;
using Valdera.Kernel;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Sql;
using Valdera.Kernel.Domains;
using System.Security;
using Sage.Components.Tenant.Model.Main;
 
namespace Sage.Components.Tenant.Model.Cache
{
	/// <summary>
	///	an interface for creating instances of ISbfDbServerLocation
	/// </summary>
	public interface ISbfDbServerLocation : ISbfTenantTransactable
	{
	#region Attributes accessors
		/// the relative Weight of this server for the setup process (ex. ratio=1 gives half the load of ratio=2 )
		int Ratio { get; set; }
		///	The dialect used to connect to the rdbms server
		SbfSqlDialect Dialect { get; }
		///	The login to use to connect to the rdbms server
		string Login { get; }
		///	The password to use to connect to the rdbms server
		SecureString Password { get; }
		///	The name of the rdbms server
		string ServerName { get; set; }
		/// Server Oracle,Server SQL
		DialectType ServerType { get; set; }
		/// enabled/disabled for setup
		bool Enabled { get; set; }
		///	The total size (in Giga Bytes) avalaible for DBs on that location
		int TotalSize { get; set; }
	#endregion

	#region Linked Objects
		///	all the db locations installed on this server
		[System.ComponentModel.Browsable(false)] UbiList<ISbfDbLocation> DbLocations { get; }
	#endregion

	#region LinkProperty Methods
		/// <summary>
		/// Finds the entry in DbLocations that matches the given Guid.
		/// </summary>
		ISbfDbLocation GetFromDbLocations( Guid idServerLocation );
	#endregion

	}
}
