// Stands in for the MySQL driver plug-in of the Valdera SQL layer, which is not in the tree: an assembly marked with
// SbfDriverAssembly that SbfSqlDriversManager loads from beside Valdera.Kernel.dll, here over MySqlConnector (MariaDB).
using System.Collections.Generic;
using System.Data;
using MySqlConnector;
using Sage.Common.Tools.Plugins;
using Valdera.Kernel.Sql.Drivers.Interface;

// The driver manager loads the drivers of the assemblies that carry this attribute.
[assembly: SbfDriverAssembly]

namespace Valdera.Kernel.Sql.Drivers.MySql
{
	/// <summary>
	/// The attribute registers this class as the implementation of ISbfDriverForMySql.
	/// </summary>
	[SbfDriver(typeof(ISbfDriverForMySql))]
	public class SbfDriverForMySql : ISbfDriverForMySql, ISbfDriver, ISctPlugin
	{
		public bool HasSqlSupport => true;

		public bool Initialize()
		{
			return true;
		}

		public IDbConnection CreateConnection(string connectionString)
		{
			return new MySqlConnection(connectionString);
		}

		/// <summary>
		/// True when a connection opens with the connection string.
		/// </summary>
		public bool StandaloneServerIsAlive(string connectionString)
		{
			try
			{
				using (var cnx = new MySqlConnection(connectionString))
					cnx.Open();
				return true;
			}
			catch (MySqlException)
			{
				return false;
			}
		}

		/// <summary>
		/// The tables of the connection's database.
		/// </summary>
		public string[] GetTableNames(UbiSqlConnection cnx)
		{
			var names = new List<string>();
			using (UbiSqlResultSet rs = cnx.ExecuteQuery("SHOW TABLES"))
				while (rs.MoveNext())
					names.Add(rs.GetString(0));
			return names.ToArray();
		}
	}
}
