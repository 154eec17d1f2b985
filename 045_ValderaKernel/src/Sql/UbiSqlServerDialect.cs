/*
 * Adapts the kernel's generic SQL layer to SQL Server. It builds dialect-specific SQL fragments,
 * such as TOP clauses, nolock FROM lists, ALTER TABLE and index commands, and maps parameters,
 * GUIDs and timestamp formats. It also reads an existing database's tables, columns, indices and
 * default constraints from the system catalog into the nested schema classes. The schema upgrader
 * checks that read schema through VerifyColumnType and VerifyTable, then has the AddSqlCommand
 * methods queue DDL strings in the order they must run. The class also creates databases, logins
 * and role membership, and the connection URLs it returns have the shape that ParseDatabaseUrl
 * reads back.
 */
#pragma warning disable 1591
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Xml;

using Sage.Common.Tools.Base;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Sql;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Sql.Drivers.Interface;
using Valdera.Kernel.DateTime;

namespace Valdera.Kernel.Sql
{
	public class UbiSqlServerDialect : UbiSqlDialect
	{
		#region Fields
		
		/// <summary>
		/// Set once by the constructor; HasExtraColumns reports its negation, so the shared
		/// Instance (created with false) reports extra columns.
		/// </summary>
		private bool _isSource;
		
		/// <summary>
		/// Read once when the type is initialized and defaulting to true; it selects between the
		/// two TimestampFormat patterns.
		/// </summary>
		private static bool PersistMilliseconds = 
			UbiConfiguration.GetBooleanValue(
			UbiConfigurationKeys.SqlDbTimestampsPersistMillis, 
			true);

		/// <summary>
		/// Read once when the type is initialized and defaulting to true; both
		/// NeedsTimestampGmtConversion and NeedsTimestampGmtFormatting return this value.
		/// </summary>
		public static bool PersistTimestampAsUTC = 
			UbiConfiguration.GetBooleanValue(
			UbiConfigurationKeys.SqlDbTimestampsUseUTC, 
			true);

		#endregion 

		private static UbiSqlServerDialect _instance;
		protected internal UbiSqlServerDialect(string name, bool isSource) : base(name) 
		{
			_isSource = isSource;
		}

		/// <summary>
		/// Lazily creates the "SqlServer" dialect on first access and returns the same object
		/// afterwards.
		/// </summary>
		public static UbiSqlServerDialect Instance
		{
			get 
			{
				if(_instance == null)
					_instance = new UbiSqlServerDialect("SqlServer", false);
				return _instance;
			}
		}

		internal override string GetPrefixForUrl()
		{
			return "SqlClient";
		}

		/// <summary>
		/// Doubles every single quote so the value can sit inside a '...' literal; null becomes an
		/// empty literal body.
		/// </summary>
		private static string EscapeSqlLiteral(string value)
		{
			return (value ?? string.Empty).Replace("'", "''");
		}

		/// <summary>
		/// Wraps the value in square brackets and doubles any closing bracket inside it, e.g. a]b
		/// becomes [a]]b].
		/// </summary>
		private static string EscapeSqlIdentifier(string value)
		{
			return "[" + (value ?? string.Empty).Replace("]", "]]") + "]";
		}

		#region Misc. Operations

		/// <summary>
		/// Round-trips through the byte array and the base class swap helper for the
		/// database-to-application direction; ToDbGuid below uses the opposite helper.
		/// </summary>
		public override Guid FromDbGuid(Guid dbGuid) 
		{
			byte[] bytes = dbGuid.ToByteArray();
			SwapBytesFromSql(bytes);
			return new Guid(bytes);
		}

		public override Guid ToDbGuid(Guid guid)
		{
			byte[] bytes = guid.ToByteArray();
			SwapBytesToSql(bytes);
			return new Guid(bytes);
		}

		/// <summary>
		/// The trailing space lets the caller append the column list directly; a limit of 10 yields
		/// "TOP 10 ".
		/// </summary>
		protected internal override string GetSelectLimitClause(long limit) 
		{
			return "TOP " + limit + " ";
		}

		protected internal override Exception TestConnection(UbiSqlConnection connection)
		{
			// Delegates to the base overload with a small catalog query used only as a probe.
			return TestConnection(connection, "SELECT TOP 10 * FROM sysobjects");
		}

		internal override void ReleaseConnections(IEnumerable<UbiSqlConnection> connections)
		{
			base.ReleaseConnections(connections);
			// After the base release, every SqlClient pool in the process is emptied, not only the
			// pools of the given connections.
			SqlConnection.ClearAllPools();
		}

		public override bool HandlesIndices 
		{
			get {return true;}
		}

		#endregion

		#region DbSchema

		sealed class SqlServerDbSchema : DbSchema
		{
			/// <summary>
			/// Fills the schema with four catalog queries that run in a fixed order: objects, then
			/// columns, then indices, then index keys. Each step needs the maps built by the steps
			/// before it. filter1 is reused in every query so all of them see the same set of
			/// objects. The C# filter argument only prunes table names after the first query, so
			/// rows for pruned tables come back later and are skipped because their ids are missing
			/// from tableById.
			/// </summary>
			internal override void InitFromDb(UbiSqlConnection cnx, string dbSchemaName, string filter)
			{
				Dictionary<int, SqlServerTableSchema> tableById = new Dictionary<int, SqlServerTableSchema>();
				Dictionary<int, string> defaultConstraintById = new Dictionary<int, string>();

                string sql = "SELECT so.xtype, so.name, so.id FROM sysobjects so";
                // Besides tables and views, default-constraint objects are fetched so their names
                // can be attached to columns by id later.
                string filter1 = " WHERE so.xtype IN ('U', 'V', 'D')";
                string schemaName = cnx.ConnectionInfo.SchemaName;
                if (!string.IsNullOrEmpty(schemaName))
                {
                    string schemaSql = string.Format("select schema_id from [sys].[schemas] where name='{0}'", EscapeSqlLiteral(schemaName));
                    // Stays -1 when no schema row is found, and that value still goes into the uid
                    // filter.
                    int schemaId = -1;
                    using (UbiSqlResultSet rslSchema = cnx.ExecuteQuery(schemaSql))
                    {
                        if (rslSchema.MoveNext())
                            schemaId = rslSchema.GetInt(0);
                    }
                    filter1 += string.Format(" AND so.uid = {0}", schemaId);                    
                }
                else
                {
                    // The table-prefix filter applies only when no schema name is configured.
                    if (!string.IsNullOrEmpty(cnx.ConnectionInfo.TablePrefix))
                    {
                        filter1 += " AND so.name LIKE ('" + EscapeSqlLiteral(cnx.ConnectionInfo.TablePrefix) + "%')";
                    }
                }

                sql += filter1;
				using(UbiSqlResultSet rsl = cnx.ExecuteQuery(sql))
				{
					while(rsl.MoveNext())
					{
						string type = rsl.GetString(0).Trim();
						// Later rows may refer to these ids through syscolumns.cdefault, which is
						// why all objects are collected before any column is read.
						if(type == "D") // Default constraint, we need them to set the value on the columns since it is not defined "in the column"!
						{
							defaultConstraintById[rsl.GetInt(2)] = rsl.GetString(1);
						}
						else
						{
							string tableName = rsl.GetString(1);
							if (filter != null)
							{
								if (!tableName.Contains(filter))
								{
									continue;
								}
							}
                            if (!string.IsNullOrEmpty(schemaName))
                                tableName = schemaName + "." + tableName;
							SqlServerTableSchema table = new SqlServerTableSchema(rsl.GetInt(2), tableName);
							AddTable(table);
							tableById[table.TableId] = table;
						}
					}
				}

				// Now retrieve all columns
				List<SqlServerColumnSchema> columnsWithUnresolvedType = new List<SqlServerColumnSchema>();
				// Caches the current table across rows; the ORDER BY on the table id means a
				// dictionary lookup happens only when the id changes. A failed TryGetValue leaves
				// it null, which forces a new lookup on the next row.
				SqlServerTableSchema sTable = null;
				using(UbiSqlResultSet rsl = cnx.ExecuteQuery("SELECT sc.id, sc.name, sc.colid, sc.isnullable, sc.xtype, sc.length, sc.xprec, sc.xscale, sc.cdefault FROM syscolumns sc, sysobjects so "
					+ filter1 + " AND so.id=sc.id ORDER BY sc.id"))
				{
					while(rsl.MoveNext())
					{
						int tId = rsl.GetInt(0);
						if(sTable == null || sTable.TableId != tId)
						{
							if(!tableById.TryGetValue(tId, out sTable))
								continue;
						}
						SqlServerColumnSchema sColumn = new SqlServerColumnSchema(rsl.GetString(1),rsl.GetInt(2));
						int defaultConstraintId = rsl.GetInt(8);
						// A zero cdefault means no default constraint. A non-zero id missing from
						// the map only logs a warning, and the column then reports HasDefaultValue
						// false.
						if(defaultConstraintId != 0)
						{
							string defaultConstraintName;
							if(defaultConstraintById.TryGetValue(defaultConstraintId, out defaultConstraintName))
								sColumn.NameOfDefaultConstraint = defaultConstraintName;
							else
								UbiLog.Warning("READ_DB_SCHEMA", "Could not retrieve default value for column '" + sTable.Name + "'.'" + sColumn.Name + "', constraintId = " + defaultConstraintId);
						}
						sColumn.IsNullable = rsl.GetInt(3) != 0;
						sTable.AddColumn(sColumn);

						int typeId = rsl.GetInt(4);
						sColumn.TypeId = typeId;
						// Maps the catalog's numeric type id to a CLR type and a domain.
						// Decimal-like ids also copy precision and scale, and the string ids copy
						// the stored length into MaxLength. Id 241 is given MaxLength -1, which
						// VerifyColumnType treats as having no fixed length.
						if(typeId == 34)
						{
							sColumn.DataType = typeof(byte[]);
							sColumn.SetDomain(UbiType.IMAGE);
						}
						else if(typeId == 35)
						{
							sColumn.DataType = typeof(string);
							sColumn.SetDomain(UbiType.TEXT);
						}
						else if(typeId == 36)
						{
							sColumn.DataType = typeof(Guid);
							sColumn.SetDomain(UbiType.GUID);
						}
						else if(typeId == 48)
						{
							sColumn.DataType = typeof(byte);
							sColumn.SetDomain(UbiType.INTEGER);
						}
						else if(typeId == 52)
						{
							sColumn.DataType = typeof(Int16);
							sColumn.SetDomain(UbiType.INTEGER);
						}
						else if(typeId == 56)
						{
							sColumn.DataType = typeof(int);
							sColumn.SetDomain(UbiType.INTEGER);
						}
						else if(typeId == 61)
						{
							sColumn.DataType = typeof(System.DateTime);
							sColumn.SetDomain(UbiType.TIMESTAMP);
						}
						else if(typeId == 62)
						{
							sColumn.DataType = typeof(double);
							sColumn.DecimalPrecision = rsl.GetInt(6);
							sColumn.DecimalScale = rsl.GetInt(7);
							sColumn.SetDomain(UbiType.FLOAT);
						}
						else if(typeId == 104)
						{
							sColumn.DataType = typeof(bool);
							sColumn.SetDomain(UbiType.BOOLEAN);
						}
						else if(typeId == 106 || typeId == 108)
						{
							sColumn.DataType = typeof(decimal);
							sColumn.DecimalPrecision = rsl.GetInt(6);
							sColumn.DecimalScale = rsl.GetInt(7);
							sColumn.SetDomain(UbiType.FLOAT);
						}
						else if(typeId == 127)
						{
							sColumn.DataType = typeof(Int64);
							sColumn.SetDomain(UbiType.INTEGER);
						}
						else if(typeId == 165)
						{
							sColumn.DataType = typeof(byte[]);
							sColumn.SetDomain(UbiType.IMAGE);
						}
						else if(typeId == 167)
						{
							sColumn.DataType = typeof(string);
							sColumn.MaxLength = rsl.GetInt(5);
							sColumn.SetDomain(UbiType.BIGSTRING);
						}
						else if(typeId == 175)
						{
							sColumn.DataType = typeof(string);
							sColumn.MaxLength = rsl.GetInt(5);
							sColumn.SetDomain(UbiType.BIGSTRING);
						}
						else if(typeId == 231)
						{
							sColumn.DataType = typeof(string);
							sColumn.MaxLength = rsl.GetInt(5);
							sColumn.SetDomain(UbiType.BIGSTRING);
						}
						else if(typeId == 241)
						{
							sColumn.DataType = typeof(string);
							sColumn.MaxLength = -1;
							sColumn.SetDomain(UbiType.MEMO);
						}
						else
						{
							UbiLog.Error("READ_DB_SCHEMA", "Type of column '" + sColumn.Table.Name + "'.'" + sColumn.Name 
								+ "' could not be resolved, will try long method");
							// Unknown type ids are deferred and resolved one column at a time by
							// OldColumnDataTypeRetrieval once the column reader is closed.
							columnsWithUnresolvedType.Add(sColumn);
						}
					}
				}

				foreach(SqlServerColumnSchema sColumn in columnsWithUnresolvedType)
				{
					OldColumnDataTypeRetrieval(cnx, sColumn);
				}

				sTable = null;
				// Keyed by "tableId/indexId", e.g. index 2 of table 117 gives "117/2". The
				// index-keys query below rebuilds the same key to find the index each column
				// belongs to.
				Dictionary<string, SqlServerIndexSchema> indexSchemaByKey = new Dictionary<string, SqlServerIndexSchema>();
				using(UbiSqlResultSet rsl = cnx.ExecuteQuery("SELECT si.id, si.indid, si.status, si.name FROM sysindexes si, sysobjects so "
					+ filter1 + " AND so.id=si.id ORDER BY si.id"))
				{
					while(rsl.MoveNext())
					{
						int tId = rsl.GetInt(0);
						if(sTable == null || sTable.TableId != tId)
						{
							if(!tableById.TryGetValue(tId, out sTable))
								continue;
						}
						string indexName = rsl.GetString(3);
						if(indexName == null)
						{
							continue;
						}
						short indexId = rsl.GetShort(1);
						int indexStatus = rsl.GetInt(2);

						// indices on system tables, and SQL default
						if(string.IsNullOrEmpty(indexName))
							continue;
						// Indices named like their own table, either plain or with the schema
						// prefix added, are skipped along with the _WA_ names and index id 255.
						if(indexName.Equals(sTable.Name)
							|| (!string.IsNullOrEmpty(schemaName) && (schemaName + "." + indexName).Equals(sTable.Name)))
							continue;
						if(indexName.StartsWith("_WA_"))
							continue;
						if(indexId == 255)
							continue;
						// The code reads bit 0x02 of the status as the unique flag and bit 0x0800
						// as the primary-key flag. A primary key is stored on the table rather
						// than in its index list, but it is still registered in indexSchemaByKey
						// so its key columns get filled.
						SqlServerIndexSchema sqlIndex = new SqlServerIndexSchema(indexId, indexName, (indexStatus & 0x02) != 0);
						bool isPrimaryKey = (indexStatus & 0x0800) != 0;
						if(isPrimaryKey)
							sTable.PrimaryKey = sqlIndex;
						else
							sTable.AddIndex(sqlIndex);
						indexSchemaByKey["" + tId + "/" + sqlIndex.Id] = sqlIndex;
					}
				}

				SqlServerIndexSchema sIndex = null;
				string indexKey = null;
				using(UbiSqlResultSet rsl = cnx.ExecuteQuery("SELECT sik.id, sik.indid, sik.colid FROM sysindexkeys sik, sysobjects so "
					+ filter1 + " AND so.id=sik.id ORDER BY sik.id, sik.indid, sik.keyno"))
				{
					while(rsl.MoveNext())
					{
						int tId = rsl.GetInt(0);
						int indId = rsl.GetInt(1);
						string iKey = "" + tId + "/" + indId;
						if(sIndex == null || indexKey != iKey)
						{
							if(!indexSchemaByKey.TryGetValue(iKey, out sIndex))
								continue;
							indexKey = iKey;
						}

						short columnId = rsl.GetShort(2);
						// Resolves the column by its colid through the table's indexer, which
						// scans the column list and returns null when no id matches.
						sIndex.AddColumn(((SqlServerTableSchema)sIndex.Table)[columnId]);
					}
				}
			}
		}

		/// <summary>
		/// Catalog-backed table that keeps the object id so column, index and key rows can be
		/// joined back to it.
		/// </summary>
		sealed class SqlServerTableSchema : TableSchema
		{
			private int _tableId;

			internal SqlServerTableSchema(int tableId, string name) : base (name)
			{
				_tableId = tableId;
			}

			internal int TableId
			{
				get {return _tableId;}
			}

			internal ColumnSchema this[short columnId]
			{
				get
				{
					foreach(SqlServerColumnSchema col in Columns)
					{
						if(col.Id == columnId)
							return col;
					}
					return null;
				}
			}
		}

		/// <summary>
		/// Catalog-backed column carrying its colid, the catalog type id and the name of its
		/// default constraint, if any.
		/// </summary>
		sealed class SqlServerColumnSchema : ColumnSchema
		{
			private int _id;
			private string _nameOfDefaultConstraint;
			private int _typeId;

			internal SqlServerColumnSchema(string name, int id) : base (name)
			{
				_id = id;
			}

			public int Id
			{
				get {return _id;}
			}

			/// <summary>
			/// True only when a non-empty constraint name was attached while reading the catalog;
			/// AddSqlCommandRemoveColumn uses it to drop the constraint first.
			/// </summary>
			public override bool HasDefaultValue 
			{
				get
				{
					return !string.IsNullOrEmpty(_nameOfDefaultConstraint);
				}
			}

			public string NameOfDefaultConstraint 
			{
				get 
				{
					return _nameOfDefaultConstraint;
				}
				internal set 
				{
					_nameOfDefaultConstraint = value;
				}
			}

			public int TypeId
			{
				get
				{
					return _typeId;
				}
				internal set
				{
					_typeId = value;
				}
			}
	
			public override string ToString()
			{
				return base.ToString() + ", id = " + Id;
			}
		}

		/// <summary>
		/// Catalog-backed index that keeps its indid so key rows can be matched to it.
		/// </summary>
		sealed class SqlServerIndexSchema : IndexSchema
		{
			private short _id;

			internal SqlServerIndexSchema(short id, string name, bool isUnique) : base (name, isUnique)
			{
				_id = id;
			}

			internal short Id
			{
				get {return _id;}
			}

			
			public override string ToString()
			{
				return base.ToString() + ", id = " + Id;
			}
		}

		/// <summary>
		/// Hands the upgrader the SQL Server subclass, so InitFromDb above is the method that
		/// populates it.
		/// </summary>
		protected internal override DbSchema CreateEmptyDatabaseSchema()
		{
			return new SqlServerDbSchema();
		}

		public override void FillBytesParameter(IDbDataParameter parameter)
		{
			parameter.DbType = DbType.Binary;
			// A size of -1 leaves the binary parameter without a fixed length.
			parameter.Size = -1;
		}

		public override void PutBytes(byte[] val, IDbDataParameter parameter)
		{
			// A null array is sent as DBNull rather than as a null parameter value.
			if(val == null)
				parameter.Value = DBNull.Value;
			else
				parameter.Value = val;
		}

		protected internal override void FillStringParameter(IDbDataParameter parameter, UbiString.Domain domain)
		{
			parameter.DbType = DbType.String;
			// Caps the parameter size at 4000 characters: a domain MaxLength of 50 gives 50, while
			// 10000 gives 4000.
			parameter.Size = Math.Min(4000, domain.MaxLength);
		}

		public override void InitConnection(UbiSqlConnection cnx)
		{
			// Applied to each connection being initialized; SET LOCK_TIMEOUT takes milliseconds,
			// so blocked statements give up after 30 seconds.
			cnx.ExecuteSpecial("SET LOCK_TIMEOUT 30000");
		}
		
		public override bool HasExtraColumns()
		{
			return !_isSource;
		}

		/// <summary>
		/// Unlike the array overload, the table name is used as given, without brackets or an
		/// alias.
		/// </summary>
		internal override string GetSqlFromClause(string tableName, bool withlock)
		{
			// "(nolock)" is added when withlock is false, as in the array overload below.
			return "FROM " + tableName + (withlock? "": " (nolock)");
		}
		
		/// <summary>
		/// Joins the tables with commas, each bracketed and followed by its alias. For ["A","B"]
		/// with withlock false it yields "FROM [A] aliasA (nolock), [B] aliasB (nolock)", where the
		/// aliases come from GetTableAlias.
		/// </summary>
		internal override string GetSqlFromClause(string[] subTablesNames, bool withlock)
		{
			string sqlFrom = null;
			foreach(string subTableName in subTablesNames)
			{
				if(!string.IsNullOrEmpty(sqlFrom))
					sqlFrom += ", ";
				sqlFrom += "["+ subTableName + "] " + GetTableAlias(subTableName);
				if(!withlock)
					sqlFrom += " (nolock)";
			}
			return "FROM " + sqlFrom;
		}

		/// <summary>
		/// Lists user tables and views. When a schema is configured, only objects in that schema
		/// are returned, and each name is prefixed with "schema." to match the names produced by
		/// InitFromDb.
		/// </summary>
		public override string[] GetTableNames(UbiSqlConnection cnx) 
		{
			UbiArrayList tables = new UbiArrayList();
          string schemaName = cnx.ConnectionInfo.SchemaName;
            using(IDbCommand command = cnx.Connection.CreateCommand())
			{
                string commandText;
                if (string.IsNullOrEmpty(schemaName))
                    commandText = "select name from sysobjects (nolock) where xtype='U' or xtype='V'";
                else
                {
                    commandText = string.Format(@"
SELECT sysobjects.name
	FROM 
		sysobjects (nolock) inner join [sys].[schemas] 
		on sysobjects.uid = [sys].[schemas].schema_id 
	WHERE [sys].[schemas].name = '{0}' and (xtype='U' or xtype='V')", EscapeSqlLiteral(schemaName));
                }
                command.CommandText = commandText;
				using(IDataReader reader = command.ExecuteReader())
				{
                    string schemaPrefix = string.IsNullOrEmpty(schemaName)? string.Empty : schemaName + ".";
					while(reader.Read())
					{
                        string tableName = schemaPrefix + reader.GetString(0);
						tables.Add(tableName);
					}
				}
			}
			return UbiString.Array(tables);
		}

		#endregion

		/// <summary>
		/// The argument is ignored; every real type is declared as FLOAT(53).
		/// </summary>
		public override string GetRealTypeString(Type javaType) 
		{
			return "FLOAT(53)";
		}

		#region Timestamps

		public override string DateTypeString
		{
			get {return "DATETIME";}
		}

		/// <summary>
		/// Null dates become the bare keyword NULL, and other dates are quoted after SqlFormat.
		/// </summary>
		public override string FormatDate(UbiDate date)
		{
			return date == null? 
				"NULL": "'" + date.SqlFormat("") + "'";
		}

		public override string TimestampTypeString
		{
			get {return "DATETIME";}
		}

		public override bool NeedsTimestampGmtConversion
		{
			get {return PersistTimestampAsUTC;}
		}

		public override bool NeedsTimestampGmtFormatting
		{
			get {return PersistTimestampAsUTC;}
		}

		internal override string TimestampFormat
		{
			// Both patterns start with the date as yyyyMMdd followed by a space; the first also
			// keeps three fractional digits of seconds.
			get	
			{
				if(PersistMilliseconds)
					return "yyyyMMdd HH:mm:ss.fff";
				else
					return "yyyyMMdd HH:mm:ss";
			}
		}

		#endregion

		/// <summary>
		/// Memo and byte-array properties get an explicit NULL when AddSqlCommandAddColumn adds
		/// their column; all other domains return false.
		/// </summary>
		protected internal override bool ForceNullableFlag(UbiProperty property) 
		{
			if (property.RawDomain is UbiMemo.Domain)
			{
				return true;
			}
			if (property.RawDomain is UbiByteArray.Domain) 
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Returns whether the existing column can hold the property. A nullable generic such as
		/// int? is first unwrapped to int. On an exact CLR type match, ExtFixColumns additionally
		/// compares string lengths and decimal precision and scale. For example, a column length of
		/// 50 against a StorageSize of 100 returns false. A MaxLength of -1 or null skips that
		/// length check. Otherwise only the listed compatible type pairs are accepted.
		/// </summary>
		protected internal override bool VerifyColumnType(
			ColumnSchema dataColumn, UbiDomain propDomain, bool forceFix)
		{
			SqlServerColumnSchema sqlColumn = (SqlServerColumnSchema)dataColumn;
			Type sqlType = dataColumn.DataType;
			Type objType = propDomain.Type;
			
			if (propDomain.IsNullable)
			{
				if (objType.IsGenericType)
				{
					objType = objType.GetGenericArguments()[0];
				}
			}

			if (sqlType == objType)
			{
				if(SbfCacheConfigContainer.ExtFixColumns)
				{
					if(sqlType == typeof(string) && objType == typeof(string))
					{
						if(dataColumn.MaxLength != null && dataColumn.MaxLength != -1)
						{
							if(dataColumn.MaxLength != propDomain.StorageSize)
								return false;
						}
						else if(sqlColumn.TypeId == 35)
						{
							UbiLog.Warning(UbiLog.LogDomains.DataBaseUpgrade, "TABLE_FIX", "The column '" + dataColumn.Table.Name + "." + dataColumn.Name + " is declared as ntext but should be changed to nvarchar(max)");
						}
					}
					else if(sqlType == typeof(decimal) && objType == typeof(decimal))
					{
						int? sqlPrecision = dataColumn.DecimalPrecision;
						int? sqlScale = dataColumn.DecimalScale;
						UbiDecimal.Domain decDomain = (UbiDecimal.Domain)propDomain;
						if((sqlScale != null && sqlScale != decDomain.Scale)
							|| (sqlPrecision != null && sqlPrecision != decDomain.Precision))
							return false;
					}
				}
				return true;
			}
			if((objType == typeof(UbiDate) || objType == typeof(UbiTimestamp)) && sqlType == typeof(System.DateTime))
				return true;
			if(objType == typeof(UbiTime) && sqlType == typeof(int))
				return true;
			if(objType == typeof(UbiDuration) && sqlType == typeof(int))
				return true;
			if((objType == typeof(Int16) || objType == typeof(sbyte))
				&& sqlType == typeof(int))
				return true;
			// Byte properties are accepted in int columns only while SupportNewIntMapping is off.
			if(!SupportNewIntMapping && (objType == typeof(Int16) || objType == typeof(byte) || objType == typeof(sbyte))
				&& sqlType == typeof(int))
				return true;
			if(objType == typeof(bool) && sqlType == typeof(Int16))
				return true;
			if(objType == typeof(float) && sqlType == typeof(double))
				return true;
			if(objType == typeof(sbyte) && sqlType == typeof(byte))
				return true;
			if(objType == typeof(Guid) && sqlType == typeof(string))
				return true;
			if(objType == typeof(XmlDocument) && sqlType == typeof(string))
				return true;
			return false;
		}

		/// <summary>
		/// Only outOfDateNullable is examined. When the catalog says the column is nullable and the
		/// property is not, wasNullable becomes false and the indices referencing that column are
		/// queued for deletion and re-creation. A column whose nullability is false or unknown is
		/// left alone.
		/// </summary>
		internal override void VerifyTable(UbiCache cache, UbiBaseObject.Factory factory, string tableName, TableSchema tableSchema, IList<UbiProperty> columnsToCreate, 
			IDictionary<ColumnSchema, SbfSqlSchemaUpgrader.ColumnFullDefinition> columnsToUpdate, IList<ColumnSchema> columnsToDelete, IList<SbfSqlSchemaUpgrader.ColumnFullDefinition> outOfDateNullable, 
			IList<UbiIndex> indicesToCreate, IList<IndexSchema> indicesToUpdate, IList<IndexSchema> indicesToDelete)
		{
			// On supprime les indices afférents aux colonnes qui sont devenues nullables (à cause de MSSql)
			// parce que MSSql les considère comme inutiles !!
			foreach(SbfSqlSchemaUpgrader.ColumnFullDefinition cd in outOfDateNullable)
			{
				if(cd.Column == null || cd.Property == null)
					continue;
				bool wasNullable;
				if(cd.Column.IsNullable != null && (bool)cd.Column.IsNullable)
					wasNullable = cd.Property.SqlColumnIsNullable;
				else
					wasNullable = true;
				if(!wasNullable)
				{
					tableSchema.RecreateReferencingIndices(cache, factory, cd.Column, indicesToDelete, indicesToCreate);
				}
			}
		}
		
		/// <summary>
		/// Builds a single ALTER TABLE ... ADD with bracketed table and column names. The type
		/// comes from the property's domain, and NULL is appended only when ForceNullableFlag
		/// allows it.
		/// </summary>
		internal override void AddSqlCommandAddColumn(string tableName, UbiProperty property, IList<string> sqlCommands)
		{
			string columnName = BracketName(property.ColumnName);
			string sqlCommand = "ALTER TABLE " + BracketName(tableName) 
				+ " ADD " + columnName + " " + property.RawDomain.GetSqlTypeString(this);
			if(ForceNullableFlag(property))
				sqlCommand += " NULL";

			sqlCommands.Add(sqlCommand);
		}

		internal override void AddSqlCommandChangeColumnType(string tableName, UbiProperty property, ColumnSchema currentColumnSchema, IList<string> sqlCommands)
		{
			// Drop commands for indices on the column are queued before the base type-change
			// commands, so they run first.
			DropReferencingIndices(tableName, currentColumnSchema, sqlCommands);
			base.AddSqlCommandChangeColumnType(tableName, property, currentColumnSchema, sqlCommands);
		}

		internal override void AddSqlCommandRemoveColumn(string tableName, ColumnSchema column, IList<string> sqlCommands)
		{
			DropReferencingIndices(tableName, column, sqlCommands);
			// A default constraint is dropped before the column, since SQL Server does not drop a
			// column that is still bound to one.
			if (column != null && column.HasDefaultValue) 
				AddSqlCommandDeleteDefaultValue(tableName, null, column, sqlCommands);
			base.AddSqlCommandRemoveColumn(tableName, column, sqlCommands);
		}

		internal override void AddSqlCommandUpdateIndex(string tableName, IndexSchema sqlIndex, UbiIndex index, UbiCache cache, IList<string> sqlCommands)
		{
			string sqlCommand = index.GetSqlCreateString(this, cache);
            // WITH DROP_EXISTING is appended only when an index of this name still exists. If
            // there is none, or the table update already dropped it, a plain create is emitted.
            if (sqlIndex != null && ! sqlIndex.DroppedByTableUpdate)  
				sqlCommand += " WITH DROP_EXISTING";
			sqlCommands.Add(sqlCommand);
		}

		internal override void AddSqlCommandDropIndex(string tableName, IndexSchema sqlIndex, IList<string> sqlCommands)
		{
			sqlCommands.Add("DROP INDEX " + tableName + "." + sqlIndex.Name);
		}

		internal override void AddSqlCommandSetColumnAsNullable(string tableName, UbiProperty property, ColumnSchema existingColumn, IList<string> sqlCommands)
		{
			string columnName;
			// Prefers the name read from the catalog over the property's column name. No command
			// is queued when the property is null, because the type string comes from its domain.
			if(existingColumn != null)
				columnName = existingColumn.Name;
			else
				columnName = property.ColumnName;

			if(property != null)
			{
				sqlCommands.Add("ALTER TABLE " + BracketName(tableName) + " ALTER COLUMN " 
					+ BracketName(columnName) + " " + property.RawDomain.GetSqlTypeString(this) + " NULL");
			}
		}

		internal override void AddSqlCommandSetColumnAsNotNullable(string tableName, UbiProperty property, ColumnSchema existingColumn, IList<string> sqlCommands)
		{
			// Referencing indices are dropped and the null-value commands are queued before the
			// ALTER ... NOT NULL, so both run ahead of it.
			DropReferencingIndices(tableName, existingColumn, sqlCommands);
			AddSqlCommandUpdateNullValues(tableName, property, sqlCommands);

			sqlCommands.Add("ALTER TABLE " + BracketName(tableName) + " ALTER COLUMN " 
				+ BracketName(property.ColumnName) + " " + property.RawDomain.GetSqlTypeString(this) + " NOT NULL");
		}

		internal override void AddSqlCommandDeleteDefaultValue(string tableName, UbiProperty property, ColumnSchema existingColumn, IList<string> sqlCommands)
		{
			// The cast assumes the column came from InitFromDb, because the constraint name exists
			// only on the SQL Server column class.
			SqlServerColumnSchema sqlColumn = (SqlServerColumnSchema)existingColumn;
			sqlCommands.Add("ALTER TABLE " + BracketName(tableName) + " DROP CONSTRAINT " + BracketName(sqlColumn.NameOfDefaultConstraint));
		}

		/// <summary>
		/// Returns true when a login row with this name is found. The result set is closed in the
		/// finally block even on the early return.
		/// </summary>
		protected virtual bool DoesDbUserExist(UbiSqlConnection adminCnx, string userName)
		{
			UbiSqlResultSet rsl = null;

			try
			{
				rsl = adminCnx.ExecuteQuery("select name from master.dbo.sysxlogins where name = '" + EscapeSqlLiteral(userName) + "'");
	
				// Does the client already exist?
				if(rsl.MoveNext())
					return  true;
			}
			finally
			{
				if(rsl != null)
					rsl.Close();
			}

			return false;
		}

		/// <summary>
		/// Logins that already exist are skipped with an info log. Otherwise sp_addlogin is called
		/// with Login and Password, and any failure is wrapped in a UbiException.
		/// </summary>
		private void _createDbConnectionIfNeeded(string logEvt, UbiSqlConnection adminCnx)
		{
			if(DoesDbUserExist(adminCnx, Login))
			{
				UbiLog.Info(logEvt, "Creation of the connection '" + Login + "' has been skipped - was already existing");
			}
			else
			{
				// Creating the user's connection
				SqlCommand cmdAddLogin = new SqlCommand("sp_addlogin", (SqlConnection)adminCnx.Connection);
				cmdAddLogin.CommandType = CommandType.StoredProcedure;
				SqlParameterCollection cmdAddLoginParams = cmdAddLogin.Parameters;
				SqlParameter loginParam = cmdAddLoginParams.Add("@loginame", SqlDbType.VarChar, 30);
				
				loginParam.Direction = ParameterDirection.Input;
				loginParam.Value = Login;
				
				SqlParameter passwordParam = cmdAddLoginParams.Add("@passwd", SqlDbType.VarChar, 30);
				passwordParam.Direction = ParameterDirection.Input;
				passwordParam.Value = Password;
				
				try
				{
					cmdAddLogin.ExecuteNonQuery();
				}
				catch(Exception ex)
				{
					throw new UbiException(ex, "Database creation failed - 'sp_addlogin' store procedure call");
				}
			}
		}

		/// <summary>
		/// On failure, if SupportEscalatedPrivileged is set, the event service is asked for
		/// privileged credentials and creation is tried once more. If that retry also fails, the
		/// first exception is rethrown.
		/// </summary>
		public override string CreateDataBase(string serverName, string dbName, string adminLogin, string adminPwd, bool errorIfExists)
		{
			try
			{
				return _createDataBase(serverName, dbName, adminLogin, adminPwd, errorIfExists);
			}
			catch(Exception ex)
			{
				if(SupportEscalatedPrivileged)
				{
					UbiLog.Warning("CACHE", "Create Database failed, give one more try with escalated privileged");
					ISbfCacheEventService cacheEvtSvc = SbfCacheContainer.ServiceContainer.GetService<ISbfCacheEventService>();
					string escalatedLogin; System.Security.SecureString escalatedPassword;
					cacheEvtSvc.NeedPrivilegedDbCredentials(out escalatedLogin, out escalatedPassword);
					try
					{
						return _createDataBase(serverName, dbName, escalatedLogin, escalatedPassword.ConvertToUnsecureString(), errorIfExists);
					}
					catch (Exception)
					{
						throw ex;
					}
				}
				throw ex;
			}
		}

		/// <summary>
		/// Runs the steps in order: create the database through master, create the login through
		/// master if needed, grant it access in the new database, then add it to db_owner. Each
		/// step opens its own connection and closes it in finally. Any failure is wrapped in a
		/// UbiException and stops the remaining steps. The returned URL has the form
		/// "SqlClient:server=...; database=...".
		/// </summary>
		private string _createDataBase(string serverName, string dbName, string adminLogin, string adminPwd, bool errorIfExists)
		{
			const string logEvt = "SqlServer_CreateDataBase";

			UbiLog.Info(logEvt, "CreateDataBase invoked (serverName = '" + serverName + 
				"', dbName = '" + dbName + "', adminLogin = '" + adminLogin + "'");

			string connectionUrlForMaster = "SqlClient:server=" + serverName + "; database=master";
			string connectionUrlForDb = "SqlClient:server=" + serverName + "; database=" + dbName;

			string sqlCommand = "CREATE DATABASE " + EscapeSqlIdentifier(dbName) + " COLLATE Latin1_General_CI_AS";

			UbiLog.Info(logEvt, "Creating the database '" + dbName + "'");
			
			UbiSqlConnection connection = new UbiSqlConnection(new SbfSqlConnectionInfo(this, connectionUrlForMaster, 
				adminLogin, adminPwd.ConvertToSecureString(), null));
			#region Creation of the database
			try
			{
				connection.ExecuteNonQuery(sqlCommand);
			}
			catch (Exception ex)
			{
				UbiLog.Exception(ex);
				throw new UbiException(ex, "Database creation failed");
			}
			finally 
			{
				connection.Close();
			}
			#endregion

			// With no Login, or with Login equal to the admin login, the database is returned
			// without creating a user, grants or roles.
			if(string.IsNullOrEmpty(Login) || adminLogin == Login)
			{
				UbiLog.Info(logEvt, "Creation is over - user creation has been skipped (login = '" + Login + "'), connectionUrl = '" + connectionUrlForDb + "'");
				return connectionUrlForDb;
			}
			
			UbiLog.Info(logEvt, "Creating the connection '" + Login + "'");

			connection = new UbiSqlConnection(new SbfSqlConnectionInfo(this, connectionUrlForMaster, 
				adminLogin, adminPwd.ConvertToSecureString(), null));

			#region Creation of the user
			try
			{
				_createDbConnectionIfNeeded(logEvt, connection);
			}
			catch (Exception ex)
			{
				UbiLog.Exception(ex);
				throw new UbiException(ex, "Database creation failed - could not create the connection");
			}
			finally
			{
				connection.Close();
			}
			#endregion

			UbiLog.Info(logEvt, "Defining user grants");
			
			// Grants are made through a connection to the new database rather than to master, so
			// the user is added there.
			connection = new UbiSqlConnection(new SbfSqlConnectionInfo(this, connectionUrlForDb, 
				adminLogin, adminPwd.ConvertToSecureString(), null));
			#region Grants on the user
			SqlCommand acccessCommand = new SqlCommand("sp_grantdbaccess", (SqlConnection)connection.Connection);
			acccessCommand.CommandType = CommandType.StoredProcedure;
			SqlParameterCollection acccessParams = acccessCommand.Parameters;
			SqlParameter loginParam = acccessParams.Add("@loginame", SqlDbType.VarChar, 30);
			loginParam.Direction = ParameterDirection.Input;
			loginParam.Value = Login;
			try
			{
				acccessCommand.ExecuteNonQuery();
			}
			catch (Exception ex)
			{
				UbiLog.Exception(ex);
				throw new UbiException(ex, "Database creation failed - 'sp_grantdbaccess' store procedure call");
			}
			finally
			{
				connection.Close();
			}
			#endregion

			#region Roles for the user
			connection = new UbiSqlConnection(new SbfSqlConnectionInfo(this, connectionUrlForDb, 
				adminLogin, adminPwd.ConvertToSecureString(), null));
			SqlCommand addRoleToMbrCommand = new SqlCommand("sp_addrolemember", (SqlConnection)connection.Connection);
			addRoleToMbrCommand.CommandType = CommandType.StoredProcedure;
			SqlParameterCollection addRoleToMbrParams = addRoleToMbrCommand.Parameters;
			SqlParameter roleNameParam = addRoleToMbrParams.Add("@rolename", SqlDbType.VarChar, 30);
			roleNameParam.Direction = ParameterDirection.Input;
			roleNameParam.Value = "db_owner";
			SqlParameter memberNameParam = addRoleToMbrParams.Add("@membername", SqlDbType.VarChar, 30);
			memberNameParam.Direction = ParameterDirection.Input;
			memberNameParam.Value = Login;

			UbiLog.Info(logEvt, "Defining user's role");
			
			try
			{
				addRoleToMbrCommand.ExecuteNonQuery();
			}
			catch (Exception ex)
			{
				UbiLog.Exception(ex);
				throw new UbiException(ex, "Database creation failed - 'sp_addrolemember' store procedure call");
			}
			finally
			{
				connection.Close();
			}
			#endregion
			UbiLog.Info(logEvt, "Creation is over - connectionUrl = '" + connectionUrlForDb + "'");
			return connectionUrlForDb;
		}

		public override bool ExistSchema(UbiSqlConnection cnx)
        {
            // Reports true when no schema name is configured, so callers do not try to create one.
            bool existSchema = true;
            string schemaName = cnx.ConnectionInfo.SchemaName;
            if (!string.IsNullOrEmpty(schemaName))
            {
                string commandText = string.Format(@"select * from [sys].[schemas] where name='{0}'", EscapeSqlLiteral(schemaName));
                using (UbiSqlResultSet rslSchema = cnx.ExecuteQuery(commandText))
                {
                    existSchema = rslSchema.MoveNext();
                }
            }
            return existSchema;
        }

        public override void CreateSchema(UbiSqlConnection cnx)
        {
            string schemaName = cnx.ConnectionInfo.SchemaName;
            // Does nothing without a configured schema name; the name is bracketed by
            // EscapeSqlIdentifier.
            if (!string.IsNullOrEmpty(schemaName))
            {
                cnx.ExecuteNonQuery(string.Format(@"CREATE SCHEMA {0} AUTHORIZATION dbo", EscapeSqlIdentifier(schemaName)));
            }
        }
        
        public override bool IsSystemTable(string tablename)
		{
			return string.Equals(tablename, "sysdiagrams", StringComparison.InvariantCultureIgnoreCase);
		}

        /// <summary>
        /// Splits the URL on ';' and each part on '=', dropping any text before a ':' in the key.
        /// For "SqlClient:server=H; database=D", the first part gives key "server" and DbServer
        /// "H", and the second gives DbName "D". Parts that do not split into exactly two pieces
        /// are ignored, and a missing server or database only logs a warning.
        /// </summary>
        public override void ParseDatabaseUrl(string databaseUrl, SbfSqlConnectionInfo connectionInfo)
        {
            string[] parts = databaseUrl.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string part in parts)
            {
                string[] keyVal = part.Split(new char[] { '=' }, StringSplitOptions.RemoveEmptyEntries);
                if (keyVal.Length != 2)
                    continue;

                int idx = keyVal[0].IndexOf(":");
                if (idx >= 0)
                {
                    keyVal[0] = keyVal[0].Substring(idx + 1);
                }
                if (keyVal[0].Trim().Equals("database", StringComparison.InvariantCultureIgnoreCase))
                    connectionInfo.DbName = keyVal[1].Trim();
                else if (keyVal[0].Trim().Equals("server", StringComparison.InvariantCultureIgnoreCase))
                    connectionInfo.DbServer = keyVal[1].Trim();
            }

            if (string.IsNullOrEmpty(connectionInfo.DbServer))
                UbiLog.Warning("DATABASE_CONFIG", "Could not extract the server name from dbUrl '" + databaseUrl + "' (SqlServer)");
            if (string.IsNullOrEmpty(connectionInfo.DbName))
                UbiLog.Warning("DATABASE_CONFIG", "Could not extract the database name from dbUrl '" + databaseUrl + "' (SqlServer)");
        }

        public override ConnectionStringSettings BuildConnectionStringSettings(string name, SbfSqlConnectionInfo connectionInfo)
        {
            // The URL is parsed only when the server or database name is still missing, so values
            // already set are kept.
            if (string.IsNullOrEmpty(connectionInfo.DbServer) || string.IsNullOrEmpty(connectionInfo.DbName))
            {
                ParseDatabaseUrl(connectionInfo.Url, connectionInfo);
            }

            ConnectionStringSettings css = new ConnectionStringSettings(
                name, "Data Source=" + connectionInfo.DbServer + ";Persist Security Info=True;Password=" + connectionInfo.Password
                + ";User ID=" + connectionInfo.Login + ";Initial Catalog=" + connectionInfo.DbName);

            css.ProviderName = "System.Data.SqlClient.SqlConnection, System.Data, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            return css;
        }

		/// <summary>
		/// Always returns null for this dialect.
		/// </summary>
		public override ISbfDriver Driver
        {
			get
			{
				return null;
			}
		}
	}
}
#pragma warning restore 1591
