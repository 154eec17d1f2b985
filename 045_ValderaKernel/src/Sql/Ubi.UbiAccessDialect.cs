/*
 * Adapts the generic SQL dialect to Access databases reached through OLE DB. It maps kernel types
 * to Access column types and back, writes dates and GUIDs as Access literals, reads the database
 * schema and builds connection strings. A dialect can only be constructed when
 * SbfSqlDriversManager provides the Access driver, and the shared Instance is created on first
 * use. Schema reading goes through AccessDbSchema, which CreateEmptyDatabaseSchema hands to the
 * base class; its InitFromDb fills tables, then columns, then indexes. Making a column nullable is
 * not emitted as SQL but as a marked text command, which ExecuteSpecialCommand later recognises
 * and passes to the driver.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.OleDb;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Sql.Drivers;
using Valdera.Kernel.Sql.Drivers.Interface;

namespace Valdera.Kernel.Sql
{
	public class UbiAccessDialect : UbiSqlDialect
    {
        /// <summary>
        /// Set at construction; HasExtraColumns returns its negation, so the shared Instance, built
        /// with false, reports extra columns.
        /// </summary>
        private bool _isSource;
        private static UbiAccessDialect _instance;

		#region Properties
		
        /// <summary>
        /// Created lazily on first read with isSource false; if the constructor throws because the
        /// Access driver is absent, _instance stays null and the next read tries again.
        /// </summary>
        public static UbiAccessDialect Instance
        {
            get
            {
                if (_instance == null) _instance = new UbiAccessDialect("Default Access dialect", false);
                return _instance;
            }
        }
        
        // SqlDataReader
        public override double GetDouble(UbiSqlResultSet rs, int colIndex)
        {
            return base.GetDouble(rs, colIndex);
        }
        
        // Schema
        public override string[] GetTableNames(UbiSqlConnection cnx)
        {
            // Reads table names straight from the MSysObjects system table, keeping only rows with
            // the given Type and Flags values, and returns them in reader order.
            var list = new UbiArrayList();
            
            using (IDbCommand cmd = cnx.Connection.CreateCommand())
            {
                cmd.CommandText = "select Name from MSysObjects where Type=1 and Flags=0";
                
                using (IDataReader reader = cmd.ExecuteReader())
                    while (reader.Read())
                    {
                        string name = reader.GetString(0);
                        list.Add(name);
                    }
            }
            
            return UbiString.Array(list);
        }
        
        // Timestamp
        public override void PutTimestamp(UbiTimestamp val, IDbDataParameter parameter)
        {
            // A null timestamp is stored as DBNull; otherwise milliseconds are dropped, and since
            // NeedsTimestampGmtConversion is false here, no GMT conversion is requested.
            if (val == null)
                parameter.Value = DBNull.Value;
            else
            	parameter.Value = val.ToDateTimeWithoutMillis(NeedsTimestampGmtConversion);
        }
        
        // SqlDataTypeString
        public override string GetStringTypeString(int maxLength)
        {
            // Lengths below 256 become VARCHAR(n) and longer ones MEMO: 255 gives VARCHAR(255),
            // while 256 gives MEMO.
            return maxLength < 256 ? "VARCHAR(" + maxLength + ")" : "MEMO";
        }
        public override string LongTypeString
        {
            get
            {
                // Long properties get INTEGER columns, which hold Int32 values; this is why
                // VerifyColumnType accepts an Int32 column for a long property.
                return "INTEGER";
            }
        }
        public override string GetDecimalTypeString(int precision, int scale)
        {
            // Precision and scale are ignored, so every decimal property gets a DOUBLE column;
            // GetDecimal and VerifyColumnType therefore accept double columns for decimals.
            return "DOUBLE";
        }
        public override decimal GetDecimal(UbiSqlResultSet rs, int colIndex)
        {
            // Double columns, as created by GetDecimalTypeString, are converted through the
            // decimal(double) constructor; other column types are read directly as decimal.
            if (rs.GetFieldType(colIndex) == typeof(Double))
                return new decimal(rs.GetDouble(colIndex));
            return rs.GetDecimal(colIndex);
        }
        
        public override string DateTypeString
        {
            get
            {
                return "TIMESTAMP";
            }
        }
        
        public override UbiDate GetDate(UbiSqlResultSet rs, int colIndex)
        {
            System.DateTime date = rs.GetDateTime(colIndex);
            // A DateTime equal to UbiTimestamp.DateTimeNull is treated as no date and yields null.
            return date == UbiTimestamp.DateTimeNull ? null : new UbiDate(date);
        }
        
        public override string FormatDate(UbiDate date)
        {
            // Dates are written as #...# literals with '/' as separator; a null date becomes the
            // bare NULL keyword.
            return date == null ? "NULL" : "#" + date.SqlFormat("/") + "#";
        }
        
        // Sql specific
        public override bool NeedsTimestampGmtConversion
        {
            get
            {
                return false;
            }
        }
        public override bool NeedsTimestampGmtFormatting
        {
            get
            {
                return false;
            }
        }
        
        // GUID
        public override Guid FromDbGuid(Guid dbGuid)
        {
            // The bytes are reordered with the base swap helpers; FromDbGuid and ToDbGuid use the
            // two opposite swaps, so a value written with one is read back with the other.
            byte[] b = dbGuid.ToByteArray();
            SwapBytesFromSql(b);
            return new Guid (b);
        }

        public override Guid ToDbGuid(Guid guid)
        {
            byte[] b = guid.ToByteArray();
            SwapBytesToSql(b);
            return new Guid(b);
        }
        
        public override string FormatGuid(object guid)
        {
            // The value is first converted to database byte order, then written in braces in upper
            // case; null gives NULL, and a non-Guid argument fails the cast.
            return guid == null ? "NULL" : "{" + ToDbGuid((Guid)guid).ToString().ToUpper() + "}";
        }

        #endregion
        
        #region Constructors
        
        protected internal UbiAccessDialect(string name, bool isSource)
            : base(name)
        {
        	// Driver and ExecuteSpecialCommand both use this driver, so construction fails at once
        	// when it is missing.
        	if (SbfSqlDriversManager.Instance.Access == null)
            	throw new UbiException("Could not initialize Access plug-in");

        	_isSource = isSource;
        }
        
        #endregion
        
        #region Schema
        
        protected internal override bool VerifyColumnType(ColumnSchema dataColumn, UbiDomain propDomain, bool forceFix)
        {
            // Whatever the base class accepts is kept; the checks below only add Access-specific
            // matches between differing types.
            if (base.VerifyColumnType(dataColumn, propDomain, forceFix)) return true;
            
            Type schemaType = dataColumn.DataType;
            Type propType = propDomain.Type;
            // For a nullable domain whose type is generic, the first type argument is compared
            // instead, so a long? property is checked as long.
            if (propDomain.IsNullable) {
                if (propType.IsGenericType) {
	                propType = propType.GetGenericArguments()[0];
	            }
	        }
            
            if (propType == typeof(long) && schemaType == typeof(int)) {
            	//case 4161 MSAccess is a bit dumb for autonumber, it can only return Int32
            	//ex : mainMng.GetObject(new UbiObjectDescriptor(typeof(long), )); works well and returns an($AI)long
            	//ex 2 : UbID01B3X01AW5 works well too and returns an($AI)long
            	//ex 3 : UbID01B3X01C67 doesnt work, it returns an int as the PK is an Ubid long
            	//ex 4 : UbID01B3X01C75 doesnt work, it returns an int as the PK is a ShortUbid long
            	//Conclusion
            	//since we cannot find out in schemas.cs class if its a case1&2 or a case 3&4
            	//we assume its a case 3&4.
            	//this has to be determined by the UbiPhysicalPersister, since the UbiPhysicalPersister's propDomain IsUbiIdColumn
            	//Case 1&2 this.mainMng.GetObject(new UbiObjectDescriptor(typeof(long), (long)1)); with autonumber
            	//Case 3&4 this.mainMng.GetObject(new UbiObjectDescriptor(typeof(EUbid), new EUbid(1));
            	//Case OleDB&OfflineBest
            	//In order not to corrupt heterogenous Data transferder between databases
            	//it is advisable to check if the column is an UbiId (IsUbiIdColumn)
                return true;
            } else if (propType == typeof(bool)) return schemaType == typeof(short);
			else if (propType == typeof(short)) return schemaType == typeof(int);
			else if (propType == typeof(sbyte)) return schemaType == typeof(int);
			else if (propType == typeof(decimal))
			{
				// Decimal properties match either a decimal column or the DOUBLE column that
				// GetDecimalTypeString creates.
				if (schemaType == typeof(decimal)) return true;
				if (schemaType == typeof(double)) return true;//9811
			}
			// Any other pair is rejected, including a decimal property on a column of another
			// type.
			return false;
        }
        
        internal override void AddSqlCommandDropIndex(string tableName, IndexSchema sqlIndex, IList<string> sqlCommands)
        {
            // The table is named in the statement: index IX on table Orders gives DROP INDEX [IX]
            // ON [Orders].
            sqlCommands.Add("DROP INDEX " + BracketName(sqlIndex.Name) + " ON " + BracketName(tableName));
        }
        
        /// <summary>
        /// Column schema whose HasDefaultValue comes from the COLUMN_HASDEFAULT field of the schema
        /// row.
        /// </summary>
        private sealed class AccessColumnSchema : ColumnSchema
        {
        	private bool _hasDefaultValue;

        	internal AccessColumnSchema(string name, bool hasDefaultValue)
				: base(name)
            {
        		_hasDefaultValue = hasDefaultValue;
            }
        	
			public override bool HasDefaultValue
			{
				get
				{
					return _hasDefaultValue;
				}
			}
        }
        
        private sealed class AccessDbSchema : DbSchema
        {
        	/// <summary>
        	/// Fills the schema in three passes over the OLE DB schema tables. Tables come first
        	/// because the column and index passes find their table by name through this[...] and
        	/// skip rows whose table was not added.
        	/// </summary>
        	internal override void InitFromDb(UbiSqlConnection cnx, string dbSchemaName, string filter)
	        {
	            var msCnx = (OleDbConnection)cnx.Connection;
	            
	            DataTable schemaTables = msCnx.GetSchema("Tables");
	            DataRow row;
	            //Get Tables
	            foreach (object current in schemaTables.Rows)
	            {
	                row = (DataRow)current;
		            // This will filter out all databases with the 'SYSTEM TABLE'
		            // TABLE_TYPE. This element exists in all systems. Other possible
		            // values are 'ACCESS TABLE', 'LINK', and 'ALIAS'
                	if ((string)row["TABLE_TYPE"] != "TABLE")
	                {
	                    continue;
	                }
                	
               		//Add the found table to the table list.
               		AddTable(new TableSchema((string)row["TABLE_NAME"]));
	            }
	
	            // Holds the table of the previous row, so consecutive rows of one table need a
	            // single lookup; an unknown table leaves it null and its rows are skipped.
	            TableSchema currentTable = null;
	
	            DataTable schemaColumns = msCnx.GetSchema("Columns");
	            //Get Columns
	            foreach (object current in schemaColumns.Rows)
	            {
	                row = (DataRow)current;
	                string tableName = (string)row["TABLE_NAME"];
	                //Assure to work on an valid table
	                if (currentTable == null || currentTable.Name != tableName)
	                {
	                    currentTable = this[tableName];
	                    if (currentTable == null)
	                    {
	                        // Means the current column isn't in any retrieved table
	                        // Generates an error at this point in time ?
	                        // Do nothing for the moment, it's treated in the upper level function
	                        continue;
	                    }
	                }
                
				    //Create & initialize the colummn 
	                var columnSchema = new AccessColumnSchema((string)row["COLUMN_NAME"], (bool)row["COLUMN_HASDEFAULT"]);
	                // The column is attached to its table before its type is resolved, so the
	                // fallback branch can already read columnSchema.Table.
	                columnSchema.IsNullable = (bool)row["IS_NULLABLE"];
	                currentTable.AddColumn(columnSchema);
	                
	                // http://msdn2.microsoft.com/en-us/library/ms711251.aspx
	                var dataType = (int) row["DATA_TYPE"];
	                // Each known OLE DB type code sets the .NET type and a kernel domain, and
	                // several codes share a domain: I2, I4 and UI1 all use DB_TYPE_Int32, while
	                // R4, R8 and NUMERIC use DB_TYPE_Double.
	                if (dataType == 72) // DBTYPE_GUID
	                {
	                    columnSchema.DataType = typeof(Guid);
	                    columnSchema.SetDomain(UbiDomain.DB_TYPE_Guid);
	                }
	                else if (dataType == 2) // DBTYPE_I2
	                {
	                    columnSchema.DataType = typeof(Int16);
	                    columnSchema.SetDomain(UbiDomain.DB_TYPE_Int32);
	                }
	                else if (dataType == 3) // DBTYPE_I4
	                {
	                    columnSchema.DataType = typeof(Int32);
	                    columnSchema.SetDomain(UbiDomain.DB_TYPE_Int32);
	                }
	                else if (dataType == 4) // DBTYPE_R4
	                {
	                    columnSchema.DataType = typeof(Single);
	                    columnSchema.DecimalPrecision = (int)row["NUMERIC_PRECISION"];
	                    columnSchema.SetDomain(UbiDomain.DB_TYPE_Double);
	                }
	                else if (dataType == 5) // DBTYPE_R8
	                {
	                    columnSchema.DataType = typeof(Double);
	                    columnSchema.DecimalPrecision = (int)row["NUMERIC_PRECISION"];
	                    columnSchema.SetDomain(UbiDomain.DB_TYPE_Double);
	                }
	                else if (dataType == 7) // DBTYPE_DATE
	                {
	                    columnSchema.DataType = typeof(System.DateTime);
	                    columnSchema.SetDomain(UbiDomain.DB_TYPE_Timestamp);
	                }
	                else if (dataType == 11) // DBTYPE_BOOL
	                {
	                    columnSchema.DataType = typeof(Boolean);
	                    columnSchema.SetDomain(UbiDomain.DB_TYPE_Boolean);
	                }
	                else if (dataType == 17) // DBTYPE_UI1
	                {
	                    columnSchema.DataType = typeof(Byte);
	                    columnSchema.SetDomain(UbiDomain.DB_TYPE_Int32);
	                }
	                else if (dataType == 128) // DBTYPE_BYTES
	                {
	                    columnSchema.DataType = typeof(Byte[]);
	                    columnSchema.SetDomain(UbiDomain.DB_TYPE_Raw);
	                }
	                else if (dataType == 130) // DBTYPE_WSTR
	                {
	                    columnSchema.DataType = typeof(String);
	                    // The boxed length is a long, so it is unboxed as long and then narrowed;
	                    // a direct int cast of the object would throw InvalidCastException.
	                    columnSchema.MaxLength = (int)(long)row["CHARACTER_MAXIMUM_LENGTH"];
	                    columnSchema.SetDomain(UbiDomain.DB_TYPE_CharVarying);
	                }
	                else if (dataType == 131) // DBTYPE_NUMERIC
	                {
	                    columnSchema.DataType = typeof(decimal);
	                    columnSchema.DecimalPrecision = (int)row["NUMERIC_PRECISION"];
	                    columnSchema.DecimalScale = (short)row["NUMERIC_SCALE"];
	                    columnSchema.SetDomain(UbiDomain.DB_TYPE_Double);
	                }
	                else
	                {
	                    // Unknown codes are logged, and the column is handed with the connection
	                    // to OldColumnDataTypeRetrieval.
	                    UbiLog.Error("READ_DB_SCHEMA", "Type of column '" + columnSchema.Table.Name + "'.'" + columnSchema.Name + "' could not be resolved (" + dataType + "), will try long method");
	                    OldColumnDataTypeRetrieval(cnx, columnSchema);
	                }
	            } // Else row not in our table
	
	            // Reset so that the first index row triggers a table lookup and clears
	            // currentIndex.
	            currentTable = null;
	
	            // Get Indexes
	            DataTable schemaIndices = msCnx.GetSchema("Indexes");
	            IndexSchema currentIndex = null;
	            // Each row is one column of one index. A row at ORDINAL_POSITION 1 starts a new
	            // IndexSchema, and later rows reuse the current index or fetch it again by name or
	            // as the primary key. For example, rows (IX, A, 1) and (IX, B, 2) build IX on A
	            // then B.
	            foreach (object current in schemaIndices.Rows)
	            {
	                row = (DataRow)current;
	                string tableName = (string)row["TABLE_NAME"];
	                // Assure to work on an valid table
	                if (currentTable == null || currentTable.Name != tableName)
	                {
	                    currentTable = this[tableName];
	                    currentIndex = null;
	                    if (currentTable == null)
	                    {
	                        // Means the current column isn't in any retrieved table
	                        // Generates an error at this point in time ?
	                        // Do nothing for the moment, it's treated in the upper level function
	                        continue;
	                    }
	                }
    
	                // New index !
	                string indexName = (string)row["INDEX_NAME"];
	                if (currentIndex == null || currentIndex.Name != indexName)
	                {
	                    long position = (long)row["ORDINAL_POSITION"];
	                    if (position == 1)
	                    {
	                        // To put the pk good
	                        currentIndex = new IndexSchema(indexName, (bool)row["UNIQUE"]);
	                        // A primary key index goes into PrimaryKey rather than the index list,
	                        // which is why its later rows are fetched from PrimaryKey.
	                        if ((bool)row["PRIMARY_KEY"]) currentTable.PrimaryKey = currentIndex;
	                        else currentTable.AddIndex(currentIndex);
	                    }
	                    else
	                    {
	                        if ((bool)row["PRIMARY_KEY"])
	                            currentIndex = currentTable.PrimaryKey;
	                        else
	                            currentIndex = currentTable.GetIndex(indexName);
	                    }
	                }
	                // The column always exist at this point
	                currentIndex.AddColumn(currentTable[(string)row["COLUMN_NAME"]]);
	            }
	        }
        }
        
        #endregion
        
        #region Connection
        
        public override void ParseDatabaseUrl(string databaseUrl, SbfSqlConnectionInfo connectionInfo)
        {
            // Dialect url is : Provider=xxxx; Data Source=c:\chemin\nom.mdb
            string[] items = databaseUrl.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            // Each item must split on '=' into exactly two parts, so an item whose value contains
            // '=' or is empty is skipped. Any key prefix up to the first ':' is dropped, so
            // 'OLEDB:Data Source' counts as 'Data Source'. The first match wins: 'Provider=X;Data
            // Source=c:\db\a.mdb' sets DbName to 'c:\db\a.mdb'.
            foreach (string item in items)
            {
                string[] subitems = item.Split(new char[] { '=' }, StringSplitOptions.RemoveEmptyEntries);
                if (subitems.Length != 2) continue;
                // surely starting with JDBC: or OLEDB:
                var index = subitems[0].IndexOf(":");
                if (index >= 0)
                {
                    subitems[0] = subitems[0].Substring(index + 1);
                }
                if (subitems[0].Trim().Equals("Data Source", StringComparison.InvariantCultureIgnoreCase))
                {
                    connectionInfo.DbName = subitems[1].Trim();
                    break;
                }
            }
            
            // Only DbName is filled here; without a Data Source item it keeps its previous value
            // and a warning is logged.
            if (string.IsNullOrEmpty(connectionInfo.DbName))
                UbiLog.Warning("DATABASE_CONFIG", "Could not extract the database name from dbUrl (MsAccess)");
        }
        
        public override ConnectionStringSettings BuildConnectionStringSettings(string name, SbfSqlConnectionInfo connectionInfo)
        {
            // improve if not parsed yet
            if (string.IsNullOrEmpty(connectionInfo.DbServer)
                ||string.IsNullOrEmpty(connectionInfo.DbName))
            {
                // maybe we are in the case of cluster DBEngine info : we need to build dbName / dbServer from dbUrl and current in use EConnection
                ParseDatabaseUrl(connectionInfo.Url, connectionInfo);
            }
            // ParseDatabaseUrl only ever sets DbName, so with an empty DbServer the URL is parsed
            // again on each call. The Jet provider string embeds the password and uses DbName as
            // the file path.
            return new ConnectionStringSettings(name, "Provider=Microsoft.Jet.OLEDB.4.0;Jet OLEDB:Database Password=" + connectionInfo.Password + ";Data Source=" + connectionInfo.DbName)
            {ProviderName = "System.Data.OleDb.OleDbConnection, System.Data, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"};
        }
        
        protected internal override Exception TestConnection(UbiSqlConnection connection)
        {
            // Probes the connection with a small query on the MSysObjects system table.
            return TestConnection(connection, "select top 10 * from MSysObjects");
        }

        #endregion

        #region Tuning

        internal override void AddSqlCommandSetColumnAsNullable(string tableName, UbiProperty property, ColumnSchema existingColumn, IList<string> sqlCommands)
        {
            string columnName;
            // The column name comes from the existing schema column if there is one, otherwise
            // from the property.
            if (existingColumn != null)
                columnName = existingColumn.Name;
            else
                columnName = property.ColumnName;
            if (property != null)
            {
                // Instead of SQL, a marker text is queued, such as
                // ##SPECIAL_Nullable_Column_Price@Orders for column Price of table Orders, which
                // ExecuteSpecialCommand recognises later.
                sqlCommands.Add(SpecialCommandMakeNullableColumn + columnName + "@" + tableName);
            }
        }
        private const string SpecialCommandMakeNullableColumn = "##SPECIAL_Nullable_Column_";
        // like the "DropIndex" which may not be done via a Sql query, this command is done via a "IndexObject" in the case of MSAccess, UbiSqlDialect.AddSqlCommandUpdateSchema knows it
        // it is called from a SQL schema upgrade (see UpgradeHelper.RepairTables)
        internal override void ExecuteSpecialCommand(UbiSqlConnection connection, string specialCommand)
        {
            // Commands without the marker are left alone here.
            if (!specialCommand.StartsWith(SpecialCommandMakeNullableColumn))
                return;
            
            string databaseName = null;
            // With the marker stripped, the remaining 'column@table' text goes to the driver's DAO
            // routine, which reports the database name through its out parameter.
            specialCommand = specialCommand.Substring(SpecialCommandMakeNullableColumn.Length);
            try {
                SbfSqlDriversManager.Instance.Access.ExecuteSpecialCommandViaDAO(connection.Connection, specialCommand, out databaseName);
            } catch (Exception ex) {
                // The exception is logged and not rethrown, so it does not leave this method.
                UbiLog.Error("SCHEMA_UPGRADE", ex.Message);
            }
            UbiLog.Debug("SCHEMA_UPGRADE : special command '" + specialCommand + "' was successfully executed on database '" + databaseName + "'");
        }
        
        internal override void AddSqlCommandSetColumnAsNotNullable(string tableName, UbiProperty property, ColumnSchema existingColumn, IList<string> sqlCommands)
        {
            // drop all indices containing the previously nullable column
            DropReferencingIndices(tableName, existingColumn, sqlCommands);
            
            // The referencing indices are dropped first, and the NULL-value update is queued
            // before the ALTER COLUMN, so it runs while the column still allows NULL.
            AddSqlCommandUpdateNullValues(tableName, property, sqlCommands);
            
            // ALTER COLUMN restates the full column type from the property's raw domain before
            // adding NOT NULL.
            sqlCommands.Add("ALTER TABLE " + BracketName(tableName) + " ALTER COLUMN " + BracketName(property.ColumnName)+ " "
            	+ property.RawDomain.GetSqlTypeString(this) + " NOT NULL");
        }
        
        // MsAccess handles directly the index creation and deletion
        public override bool HandlesIndices
        {
            get
            {
                return true;
            }
        }
        
        #endregion Tuning

        #region SqlDialect
        
        protected internal override DbSchema CreateEmptyDatabaseSchema()
        {
        	// Gives the base class the Access schema reader, so InitFromDb above is what fills the
        	// schema.
        	return new AccessDbSchema();
        }
        

        public override string BracketName(string name)
        {
            // Names are wrapped in square brackets, so Order Lines gives [Order Lines].
            return "[" + name + "]";
        }
        
        public override bool HasExtraColumns()
        {
        	return !_isSource;
        }

        #endregion

        #region CreateDataBase

        public override string CreateDataBase(String serverName, String dbName,
                                               String adminLogin, String adminPwd,
                                               bool errorIfExists)
        {
            // Databases here are created only by the static overload below, which copies a
            // template file into a folder.
            throw new UbiException("Not implemented : use extended CreateDataBase signature");
        }

        public static void CreateDataBase(string templateFullPath, string destinationFolder)
        {
            CreateDataBaseByCopyingTemplateFile("Access_CreateDataBase", templateFullPath, destinationFolder);
        }
        #endregion

        public override ISbfDriver Driver
        {
        	get 
        	{
        		// Returns the same driver instance whose presence the constructor checks.
        		return SbfSqlDriversManager.Instance.Access;
        	}
        }

        public override bool SupportDbSort
        {
            // because DataSort is not translatable into an equivalent SQL expression AFAIK
            get { return false; }
        }

    }
    
}
