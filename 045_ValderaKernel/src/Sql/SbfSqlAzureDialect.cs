using System;
using System.Collections;
using System.Collections.Generic;
using System.Security;
using System.Data;
using System.Data.SqlClient;

using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

namespace Valdera.Kernel.Sql {
	/// <summary>
	/// SQL dialect for SQL Azure databases.
	/// </summary>
	public class SbfSqlAzureDialect : SbfSqlServerDialect {
		/// <summary>
		/// The shared dialect instance.
		/// </summary>
		private static SbfSqlAzureDialect _instance;

		/// <summary>
		/// Constructor.
		/// </summary>
		///
		/// <param name="name"> The dialect name. </param>
		protected internal SbfSqlAzureDialect( string name ) : base( name ) { }

		/// <summary>
		/// Handles an exception raised on a connection and tells whether the query should be retried.
		/// </summary>
		///
		/// <param name="cnx">              The connection. </param>
		/// <param name="exceptionToProcess"> The exception raised. </param>
		/// <param name="sqlQuery">         The query that failed. </param>
		/// <param name="retryCount">       Number of retries. </param>
		/// <param name="retry">            Set to true if the query should be retried. </param>
		///
		/// <returns> The exception to throw, or null when retrying. </returns>
		internal override Exception ProcessConnectionException( UbiSqlConnection cnx, Exception exceptionToProcess, string sqlQuery, int retryCount, out bool retry ) {
			SqlException sqlExc = exceptionToProcess as SqlException;

			// Only a SqlException carries an error number to inspect. Any other exception is
			// returned as is and never retried.
			if( sqlExc == null ) {
				retry = false;
				return exceptionToProcess;
			}

			// Only these error numbers are retried, and only when the connection could be
			// reopened. Otherwise they fall through to the base handling like any other
			// SqlException.
			switch( sqlExc.Number ) {
				case 10928:
				case 10929:
				case 40501: // The service is currently busy. Retry the request after 10 seconds. Code: 1203. Member name: ServerBusy
					if( TryToReopenConnection( cnx.Connection ) ) {
						UbiLog.Warning( "SQL_ERROR", "The SQL error #" + sqlExc.Number.ToString() + " was raised, sleep for a while and retry."
											  + "Query = " + UbiSqlConnection.HideSqlQueryValues( sqlQuery ) + ", retry count = " + retryCount.ToString() );
						retry = true;
						return null;
					}
					break;
			}
			return base.ProcessConnectionException( cnx, exceptionToProcess, sqlQuery, retryCount, out retry );
		}
		/// <summary>
		/// Gets the instance.
		/// </summary>
		///
		/// <value> The instance. </value>
		public static SbfSqlAzureDialect Instance {
			get {
				if( _instance == null ) {
					_instance = new SbfSqlAzureDialect( "SqlAzure" );
				}
				return _instance;
			}
		}

		/// <summary>
		/// Adds the command that creates or recreates an index.
		/// </summary>
		///
		/// <param name="tableName">  The table name. </param>
		/// <param name="sqlIndex">   The existing index, if any. </param>
		/// <param name="index">      The index definition. </param>
		/// <param name="cache">      The meta cache. </param>
		/// <param name="sqlCommands"> The command list to fill. </param>
		internal override void AddSqlCommandUpdateIndex( string tableName, IndexSchema sqlIndex,
			UbiIndex index,
			UbiCache cache, IList<string> sqlCommands ) {

			string sqlCmd = index.GetSqlCreateString( this, cache );
			// DROP_EXISTING rebuilds an index that is still on the table in one statement. When
			// there is no index, or the table update already dropped it, a plain CREATE is used,
			// because DROP_EXISTING needs an existing index.
			if( sqlIndex != null && !sqlIndex.DroppedByTableUpdate ) {
				sqlCmd += " WITH (DROP_EXISTING=ON)";
			}
			sqlCommands.Add( sqlCmd );
		}

		/// <summary>
		/// Adds the command that drops an index.
		/// </summary>
		///
		/// <param name="tableName">  The table name. </param>
		/// <param name="sqlIndex">   The index to drop. </param>
		/// <param name="sqlCommands"> The command list to fill. </param>
		internal override void AddSqlCommandDropIndex( string tableName, SbfSqlDialect.IndexSchema sqlIndex,
			IList<string> sqlCommands ) {
			sqlCommands.Add( "DROP INDEX " + sqlIndex.Name + " ON " + tableName );
		}

		/// <summary>
		/// Gets the options used when creating a database.
		/// </summary>
		///
		/// <value> The database options. </value>
		public override string DbOptions {
			get {
				return "(MAXSIZE=1GB,  EDITION='web')"; // EDITION={ 'web | business | basic | standard | premium }
			}
		}

		/// <summary>
		/// Gets whether the dialect supports creating a database connection.
		/// </summary>
		///
		/// <value> true if dialect support create database connection, false if not. </value>
		public override bool DialectSupportCreateDbConnection {
			get {
				return false;
			}
		}

		/// <summary>
		/// Deletes a database, or all tables of a schema in it.
		/// </summary>
		///
		/// <param name="cnx">       The connection. </param>
		/// <param name="dbName">    The database name. </param>
		/// <param name="schemaName"> The schema name, or empty to drop the whole database. </param>
		///
		/// <returns> true on success, false otherwise. </returns>
		public override bool Delete( UbiSqlConnection cnx, string dbName, string schemaName ) {
			try {
				// Server and database names are filled from the URL when either is missing,
				// because the connections below need the server name.
				if( String.IsNullOrEmpty( cnx.ConnectionInfo.DbServer ) || String.IsNullOrEmpty( cnx.ConnectionInfo.DbName ) ) {
					ParseDatabaseUrl( cnx.ConnectionInfo.Url, cnx.ConnectionInfo );
				}
				using( SqlConnection sqlCnx = GetConnection( cnx.ConnectionInfo.DbServer,
					   null,
													 cnx.ConnectionInfo.Login,
													 cnx.ConnectionInfo.Password ) ) {
					Microsoft.SqlServer.Management.Smo.Server server = new Microsoft.SqlServer.Management.Smo.Server( new Microsoft.SqlServer.Management.Common.ServerConnection( sqlCnx ) );

					if( !String.IsNullOrEmpty( schemaName ) ) {
						//delete all tables in DbName with schema schemaName
						Microsoft.SqlServer.Management.Smo.Database db = server.Databases[dbName];
						String exec = @"select name from sysobjects where uid=(select schema_id from sys.schemas where name='" + EscapeSqlLiteral( schemaName ) + @"') and type='U'";
						DataSet dataSet = db.ExecuteWithResults( exec );
						// Tables are dropped one at a time. If one drop fails, the method returns
						// false and the tables already dropped stay dropped.
						foreach( DataRow table in dataSet.Tables[0].Rows ) {
							string tableName = (string)table[0];
							db.ExecuteWithResults( "drop table " + BracketIdentifier( schemaName ) + "." + BracketIdentifier( tableName ) );
						}
						return true;
					} else {
						// The drop runs from master, since a database cannot be dropped from a
						// session that uses it.
						server.Databases["master"].ExecuteWithResults( "DROP DATABASE " + BracketIdentifier( dbName ) );
						return true;
					}
				}
			} catch {
				return false;
			}
		}

		/// <summary>
		/// Raises the maximum size of a database to the next standard size.
		/// </summary>
		///
		/// <param name="cnx">       The connection. </param>
		/// <param name="dbName">    The database name. </param>
		/// <param name="incrSize">   Size of the increment, in Mo. </param>
		///
		/// <returns> The new maximum size, in Mo. </returns>
		public override System.Int64 IncrTotalSpace( UbiSqlConnection cnx, string dbName, System.Int64 incrSize ) {
			// The new size is first worked out in whole Go from the current size and the
			// increment, then snapped to one of these steps, since MAXSIZE only takes fixed
			// values. Integer division drops any part of incrSize under 1024 Mo, so an increment
			// of 500 Mo alone never raises the size.
			int[] standardGbSize = new int[] { 1, 5, 10, 20, 30, 40, 50, 100, 150 }; //in Go
			// res standardSize in Mo
			long actualSize = GetTotalSpace( cnx, dbName ) / 1024;
			long newSize = actualSize + incrSize / 1024;

			// Worked examples: actual 5, incrSize 3072 gives newSize 8, and 10 is the first step
			// above it, so the result is 10. Actual 1, incrSize 10240 gives 11, and the step below
			// 20 is 10, which is still above 1, so the result is 10 rather than 20. A target past
			// 150 is capped at 150.
			for( int i = 0; i < standardGbSize.Length; i++ ) {
				// An exact hit on a step keeps newSize as it is. If it equals the current size,
				// nothing is altered and the current size is returned.
				if( standardGbSize[i] == newSize ) { //match
					if( standardGbSize[i] != actualSize ) {
						break;
					} else {
						return actualSize;
					}
				} else if( standardGbSize[i] > newSize ) { //match the next size
					// The lower step is preferred as long as it still grows the database, so the
					// quota never jumps further than needed.
					if( i > 0 && standardGbSize[i - 1] > actualSize ) {
						newSize = standardGbSize[i - 1];
						break;
					} else {
						newSize = standardGbSize[i];
						break;
					}
				} else if( i == standardGbSize.Length - 1 ) { //the last element, equals or greater
					// Past the last step the size is capped at 150 Go, and no ALTER is sent when
					// the database is already there.
					if( standardGbSize[i] == actualSize ) {
						return actualSize; //already equals to the max size
					} else {
						newSize = standardGbSize[i];
						break;
					}
				}
			}

			if( String.IsNullOrEmpty( cnx.ConnectionInfo.DbServer ) || String.IsNullOrEmpty( cnx.ConnectionInfo.DbName ) ) {
				ParseDatabaseUrl( cnx.ConnectionInfo.Url, cnx.ConnectionInfo );
			}
			using( SqlConnection sqlCnx = GetConnection( cnx.ConnectionInfo.DbServer,
				   null,
												 cnx.ConnectionInfo.Login,
												 cnx.ConnectionInfo.Password ) ) {
				Microsoft.SqlServer.Management.Smo.Server server = new Microsoft.SqlServer.Management.Smo.Server( new Microsoft.SqlServer.Management.Common.ServerConnection( sqlCnx ) );
				Microsoft.SqlServer.Management.Smo.Database db = server.Databases["master"];
				// ALTER DATABASE MODIFY is sent from master with the size in GB. The method
				// returns it converted back to Mo, for example 10 becomes 10240.
				String exec = @"ALTER DATABASE " + BracketIdentifier( dbName ) + @" MODIFY (MAXSIZE=" + newSize.ToString() + "GB)";
				db.ExecuteWithResults( exec );
			}
			return newSize * 1024;
		}

		/// <summary>
		/// Gets the maximum size of a database, or of all databases when no name is given.
		/// </summary>
		///
		/// <param name="cnx">    The connection. </param>
		/// <param name="dbName"> The database name. </param>
		///
		/// <returns> The maximum size, in Mo. </returns>
		public override System.Int64 GetTotalSpace( UbiSqlConnection cnx, string dbName ) {
			if( String.IsNullOrEmpty( cnx.ConnectionInfo.DbServer ) || String.IsNullOrEmpty( cnx.ConnectionInfo.DbName ) ) {
				ParseDatabaseUrl( cnx.ConnectionInfo.Url, cnx.ConnectionInfo );
			}

			// With no database name, the result is the sum of the MaxSizeInBytes of every database
			// except master.
			if( String.IsNullOrEmpty( dbName ) ) {
				using( SqlConnection sqlCnx = GetConnection( cnx.ConnectionInfo.DbServer,
					   null,
													 cnx.ConnectionInfo.Login,
													 cnx.ConnectionInfo.Password ) ) {
					decimal totalSize = 0;
					Microsoft.SqlServer.Management.Smo.Server server = new Microsoft.SqlServer.Management.Smo.Server( new Microsoft.SqlServer.Management.Common.ServerConnection( sqlCnx ) );
					foreach(Microsoft.SqlServer.Management.Smo.Database db in server.Databases) {
						if( db.Name == "master" ) {
							continue;
						}
						String exec = "SELECT DATABASEPROPERTYEX ('" + EscapeSqlLiteral( db.Name ) + "','MaxSizeInBytes')";
						using( DataSet dataSet = db.ExecuteWithResults( exec ) ) {
							totalSize += Convert.ToDecimal( dataSet.Tables[0].Rows[0][0] );
						}
					}
					// Bytes divided by 1024*1024 give Mo, for example 1073741824 becomes 1024.
					return Convert.ToInt64( ( totalSize / ( 1024 * 1024) ) ); //in Mo
				}
			}

			UbiSqlConnection dbCnx = cnx;
			// A temporary connection is opened when the named database is not the one cnx points
			// to. It is disposed in the finally block, and cnx itself never is.
			if( String.IsNullOrEmpty( dbName ) || !String.Equals( cnx.ConnectionInfo.DbName, dbName, StringComparison.CurrentCultureIgnoreCase ) ) {
				// cnx to a different database
				string url = GetUrl( cnx.ConnectionInfo.DbServer, ( dbName == null ) ? "" : dbName );
				dbCnx = new UbiSqlConnection( new SbfSqlConnectionInfo( this, url,
								 cnx.ConnectionInfo.Login,
								 cnx.ConnectionInfo.Password, null, null ) );
			}

			try {
				String execTable = "SELECT DATABASEPROPERTYEX ('" + EscapeSqlLiteral( dbName ) + "','MaxSizeInBytes')";
				using( UbiSqlResultSet rs = dbCnx.ExecuteQuery( execTable ) ) {
					rs.MoveNext();
					double kb = rs.GetDouble( 0 );
					// MaxSizeInBytes divided twice by 1024 gives Mo. The cast truncates any
					// fraction.
					return (long)( kb / 1024.0 / 1024.0 ); //in Mo
				}
			} finally {
				if( dbCnx != cnx ) {//<> if is the temp cnx
					((IDisposable)dbCnx).Dispose();
				}
			}
		}

		/// <summary>
		/// Opens a connection definition to a database of the server.
		/// </summary>
		///
		/// <param name="serverName"> The server name. </param>
		/// <param name="dbName">     The database name, or empty for master. </param>
		/// <param name="login">      The login. </param>
		/// <param name="password">   The password. </param>
		///
		/// <returns> The connection. </returns>
		private SqlConnection GetConnection( string serverName, string dbName, string login, SecureString password ) {
			// A null or empty dbName connects to master, which is needed to enumerate or drop
			// databases.
			string db = String.IsNullOrEmpty( dbName ) ? "master" : dbName;
			String url = "server=" + serverName + ";database=" + db;
			return new SqlConnection( url, new SqlCredential( login, password ) );
		}

		/// <summary>
		/// Gets the used size of a database, of a schema in it, or of all databases when no name is given.
		/// </summary>
		///
		/// <param name="cnx">        The connection. </param>
		/// <param name="dbName">     The database name. </param>
		/// <param name="schemaName"> The schema name. </param>
		///
		/// <returns> The used size, in Mo. </returns>
		public override long GetUsedSpace( UbiSqlConnection cnx, string dbName, string schemaName ) {
			long size = 0;
			if( String.IsNullOrEmpty( cnx.ConnectionInfo.DbServer ) || String.IsNullOrEmpty( cnx.ConnectionInfo.DbName ) ) {
				ParseDatabaseUrl( cnx.ConnectionInfo.Url, cnx.ConnectionInfo );
			}
			if( String.IsNullOrEmpty( dbName ) ) {
				//did not have connect.data , but want to get whole size
				using( SqlConnection sqlCnx = GetConnection( cnx.ConnectionInfo.DbServer,
					   null,
													 cnx.ConnectionInfo.Login,
													 cnx.ConnectionInfo.Password ) ) {
					Microsoft.SqlServer.Management.Smo.Server server = new Microsoft.SqlServer.Management.Smo.Server( new Microsoft.SqlServer.Management.Common.ServerConnection( sqlCnx ) );
					// The size column counts 8 KB pages, so size * 8 / 1024 gives Mo, for example
					// 12800 pages give 100 Mo. DB_ID() refers to the database the query runs in,
					// so each database measures itself.
					string exec = @"SELECT CAST(SUM(size) * 8. / 1024 AS DECIMAL(8,2)) FROM sys.master_files WHERE database_id = DB_ID()";
					decimal sum = 0;
					foreach( Microsoft.SqlServer.Management.Smo.Database db in server.Databases ) {
						if( db.Name == "master" ) {
							continue;
						}
						using( DataSet dataSet = db.ExecuteWithResults( exec ) ) {
							sum += Convert.ToDecimal( dataSet.Tables[0].Rows[0][0] );
						}
					}
					// The sum is rounded to whole Mo.
					size = Convert.ToInt64( Math.Round( sum, 0 ) );
				}
			} else {
				UbiSqlConnection dialectCnx = cnx;
				if( String.IsNullOrEmpty( dbName ) || !String.Equals( cnx.ConnectionInfo.DbName, dbName, StringComparison.CurrentCultureIgnoreCase ) ) {
					// cnx to a different database
					string url = GetUrl( cnx.ConnectionInfo.DbServer, ( dbName == null ) ? "" : dbName );
					dialectCnx = new UbiSqlConnection( new SbfSqlConnectionInfo( this, url,
									 cnx.ConnectionInfo.Login,
									 cnx.ConnectionInfo.Password, null, null ) );
				}

				try {
					string execTable;
					if( String.IsNullOrEmpty( schemaName ) ) {
						// size of the database
						execTable = @"SELECT CAST(SUM(size) * 8. / 1024 AS DECIMAL(8,2)) FROM sys.master_files WHERE database_id = DB_ID()";
					} else {
						// size of a schema (group of tables defining a dbprefix)
						execTable = 
							@"select sum(reserved_page_count) * 8.0 / 1024
								from    
								(sys.dm_db_partition_stats inner join sys.objects
									on (sys.dm_db_partition_stats.object_id = sys.objects.object_id))
									inner join sys.schemas on (sys.objects.schema_id = sys.schemas.schema_id)
									where sys.schemas.name='" + EscapeSqlLiteral( schemaName ) + "'";
					}
					using( UbiSqlResultSet rs = dialectCnx.ExecuteQuery( execTable ) ) {
						// With no row returned, size stays 0.
						if( rs.MoveNext() ) {
							size = Convert.ToInt64( Math.Round( rs.GetDecimal( 0 ), 0 ) );
						}
					}
				} finally {
					// Only the temporary connection is disposed. The caller's connection stays
					// open.
					if( dialectCnx != cnx ) {//<> if is the temp cnx
						((IDisposable)dialectCnx).Dispose();
					}
				}
			}

			return size; //in Mo
		}

		/// <summary>
		/// Gets the names of all databases of the server, except master.
		/// </summary>
		///
		/// <param name="serverName">   The server name. </param>
		/// <param name="adminLogin">    The administrator login. </param>
		/// <param name="adminPwd"> The administrator password. </param>
		///
		/// <returns> The database names. </returns>
		public override ICollection<string> GetAllDbNames( string serverName, string adminLogin, SecureString adminPwd ) {
			List<string> dbNames = new List<string>();
			using( SqlConnection sqlCnx = GetConnection( serverName,
				   null, // To get all db names, get the master db.
												   adminLogin, adminPwd ) ) {
				Microsoft.SqlServer.Management.Smo.Server server = new Microsoft.SqlServer.Management.Smo.Server( new Microsoft.SqlServer.Management.Common.ServerConnection( sqlCnx ) );
				foreach(Microsoft.SqlServer.Management.Smo.Database db in server.Databases) {
					// master is left out, as in the size totals above.
					if( db.Name == "master" ) {
						continue;
					}
					dbNames.Add( db.Name );
				}
			}
			return dbNames;
		}

		/// <summary>
		/// Escapes a value to be placed inside a quoted SQL string literal.
		/// </summary>
		private static string EscapeSqlLiteral( string value ) {
			// Doubling single quotes keeps the value inside its quoted literal. Null passes
			// through unchanged.
			return value == null ? value : value.Replace( "'", "''" );
		}

		/// <summary>
		/// Quotes a SQL identifier with brackets.
		/// </summary>
		private static string BracketIdentifier( string name ) {
			// A closing bracket inside the name is doubled so it cannot end the bracketed
			// identifier early. Null passes through unchanged.
			return name == null ? name : "[" + name.Replace( "]", "]]" ) + "]";
		}
	}
}
