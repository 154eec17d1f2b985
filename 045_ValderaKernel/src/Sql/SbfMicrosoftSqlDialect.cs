/*
 * Specialises the generic SQL dialect for Microsoft SQL Server. GUIDs are byte-swapped on the way
 * in and out, string parameters get capped sizes, dates and timestamps map to DATETIME, and FROM
 * clauses carry nolock hints unless locking is requested. Schema upgrades go through the
 * AddSqlCommand overrides, which append DDL text to a caller-supplied list. Before altering or
 * removing a column, those overrides first queue drops of the indices that reference it. Queries
 * against SQL Server catalog views answer whether logins or schemas exist, and the class stays
 * abstract and reports no driver.
 */
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Sql.Drivers.Interface;
    using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Valdera.Kernel.DateTime;

namespace Valdera.Kernel.Sql
{
	public abstract class SbfMicrosoftSqlDialect : SbfSqlDialect
	{
        protected internal SbfMicrosoftSqlDialect(string name) : base(name)
		{
		}
		public override Guid FromDbGuid(Guid dbGuid)
		{
			// Round-trips through ToByteArray so the swap helper can rearrange the array before a
			// new Guid is built from it; ToDbGuid does the same with the opposite helper.
			byte[] array = dbGuid.ToByteArray();
			SwapBytesFromSql(array);
			return new Guid(array);
		}
		public override Guid ToDbGuid(Guid guid)
		{
			byte[] array = guid.ToByteArray();
			SwapBytesToSql(array);
			return new Guid(array);
		}
		protected internal override void FillStringParameter(IDbDataParameter parameter, UbiString.Domain domain)
		{
			parameter.DbType = DbType.String;
			// Caps the declared size at 4000, the longest sized nvarchar SQL Server allows: a
			// domain with MaxLength 10000 gets 4000, and one with 50 keeps 50.
			parameter.Size = System.Math.Min(4000, domain.MaxLength);
		}
        public override string DateTypeString
		{
			get
			{
				return "DATETIME";
			}
		}
        public override string FormatDate(UbiDate date)
		{
			// A null date is written as the bare literal NULL; otherwise the dialect-formatted
			// text is wrapped in single quotes.
			if (date != null)
			{
				return "'" + date.SqlFormat("") + "'";
			}
			return "NULL";
		}
        public override string TimestampTypeString
        {
			get
			{
				return "DATETIME";
			}
		}
		/// <summary>
		/// Both GMT flags follow the shared PersistTimestampAsUTC setting, so changing it alters
		/// how every stored timestamp is read and written.
		/// </summary>
		public override bool NeedsTimestampGmtConversion
		{
			get
			{
				return SbfSqlConfigContainer.PersistTimestampAsUTC;
			}
		}
		public override bool NeedsTimestampGmtFormatting
		{
			get
			{
				return SbfSqlConfigContainer.PersistTimestampAsUTC;
			}
		}
		internal override string TimestampFormat
		{
			get
			{
				// Gives times to milliseconds, though DATETIME itself rounds milliseconds to its
				// own coarser steps.
				return "yyyyMMdd HH:mm:ss.fff";
			}
		}
		internal override void ReleaseConnections(IEnumerable<UbiSqlConnection> connections)
		{
			base.ReleaseConnections(connections);
            // ClearAllPools empties every SqlClient connection pool in the process, not only those
            // behind these connections, so pooled physical connections close as well.
            SqlConnection.ClearAllPools();
		}
		public override bool HandlesIndices
		{
			get
			{
				return true;
			}
		}
		public override void PutBytes(byte[] val, IDbDataParameter parameter)
		{
			if (val == null)
			{
				// ADO.NET sends SQL NULL only for DBNull.Value, so a null array is translated
				// here.
				parameter.Value = DBNull.Value;
				return;
			}
			parameter.Value = val;
		}
		public override void InitConnection(UbiSqlConnection cnx)
		{
			// Statements on this connection wait at most 30000 ms for a lock, then fail with a
			// lock timeout error instead of blocking indefinitely.
			cnx.ExecuteSpecial("SET LOCK_TIMEOUT 30000");
		}
		public override bool HasExtraColumns()
		{
			return true;
		}
		internal override string GetSqlFromClause(bool useDistributedCache, string[] subTablesNames, bool withlock)
		{
            // The distributed cache always reads with locks, whatever the caller passed.
            if (useDistributedCache)
            {
				withlock = true;
			}
            // Each table produces its bracketed name, a space and its alias, followed by the hint
            // when not locking. Entries are joined by ", ", and an empty table list gives an empty
            // string.
            StringBuilder deb = new StringBuilder();
            bool first = true;
            foreach (string subTablesName in subTablesNames)
            {
                if (!first)
                {
                    deb.Append(", ");
                }
                else
                {
                    first = false;
                }
                deb.Append(BracketName(subTablesName));
                deb.Append(" ");
                deb.Append(GetTableAlias(subTablesName));
                if (!withlock)
                {
                    // The hint follows each table: it applies only to the table before it.
                    deb.Append( " with(nolock)");
                }
            }
			return deb.ToString();
		}
		protected internal override bool ForceNullableFlag(UbiProperty property)
		{
			// Memo and byte-array columns are always declared nullable, whatever the property
			// says; AddSqlCommandAddColumn relies on this to append NULL.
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
		internal override void VerifyTable(UbiCache cache, UbiBaseObject.Factory factory, string tableName, TableSchema tableSchema, IList<UbiProperty> columnsToCreate, IDictionary<ColumnSchema, SbfSqlSchemaUpgrader.ColumnFullDefinition> columnsToUpdate, IList<ColumnSchema> columnsToDelete, IList<SbfSqlSchemaUpgrader.ColumnFullDefinition> outOfDateNullable, IList<UbiIndex> indicesToCreate, IList<IndexSchema> indicesToUpdate, IList<IndexSchema> indicesToDelete)
		{
			// Acts only on entries whose column is currently nullable while the property now wants
			// NOT NULL, scheduling the indices that reference that column for deletion and
			// recreation. Entries with a null column, a null property or unknown nullability are
			// skipped.
			foreach(var current in outOfDateNullable)
            {
                if (current.Column != null && current.Property != null)
                {
                    if (current.Column.IsNullable != null )
                    {
                        if (current.Column.IsNullable.Value  && !current.Property.SqlColumnIsNullable )
                        {
                            tableSchema.RecreateReferencingIndices(cache, factory, current.Column, indicesToDelete, indicesToCreate);
                        }
                    }
                }
            }
		}
		internal override void AddSqlCommandAddColumn(string tableName, UbiProperty property, IList<string> sqlCommands)
		{
			string columnName = BracketName(property.ColumnName);
			string command = "ALTER TABLE " + BracketName(tableName) + " ADD " + columnName + " " + property.RawDomain.GetSqlTypeString(this);
			// Only forced-nullable domains get an explicit NULL; other added columns carry the
			// type string alone.
			if (ForceNullableFlag(property))
			{
				command += " NULL";
			}
			sqlCommands.Add(command);
		}
		internal override void AddSqlCommandChangeColumnType(string tableName, UbiProperty property, ColumnSchema currentColumnSchema, IList<string> sqlCommands)
		{
			// SQL Server refuses ALTER COLUMN while an index depends on the column, so the index
			// drops are queued before the base class adds the type change.
			DropReferencingIndices(tableName, currentColumnSchema, sqlCommands);
			base.AddSqlCommandChangeColumnType(tableName, property, currentColumnSchema, sqlCommands);
		}
		internal override void AddSqlCommandRemoveColumn(string tableName, ColumnSchema column, IList<string> sqlCommands)
		{
			// Order matters here: referencing indices go first, then the column's default
			// constraint, then the column itself, because a dependent index or default blocks DROP
			// COLUMN.
			DropReferencingIndices(tableName, column, sqlCommands);
            if (column!=null && column.HasDefaultValue )
            {
                AddSqlCommandDeleteDefaultValue(tableName, null , column, sqlCommands);
            }
			base.AddSqlCommandRemoveColumn(tableName, column, sqlCommands);
		}
		internal override void AddSqlCommandDropIndex(string tableName, IndexSchema sqlIndex, IList<string> sqlCommands)
		{
			// Uses the table.index form of DROP INDEX, with neither name bracketed.
			sqlCommands.Add("DROP INDEX " + tableName + "." + sqlIndex.Name);
		}
		internal override void AddSqlCommandSetColumnAsNullable(string tableName, UbiProperty property, ColumnSchema existingColumn, IList<string> sqlCommands)
		{
			// The column's stored name wins over the property's, so an existing column is
			// addressed as it is stored; nothing is queued when property is null.
			string arg = (existingColumn != null) ? existingColumn.Name : property.ColumnName;
            if (property != null)
            {
                sqlCommands.Add("ALTER TABLE " + BracketName(tableName) + " ALTER COLUMN " + BracketName(arg) + " " + property.RawDomain.GetSqlTypeString(this) + " NULL");
            }
		}
		internal override void AddSqlCommandSetColumnAsNotNullable(string tableName, UbiProperty property, ColumnSchema existingColumn, IList<string> sqlCommands)
		{
			// Indices go first, then existing NULLs are dealt with by the update command, because
			// ALTER COLUMN ... NOT NULL fails while any row still holds NULL.
			DropReferencingIndices(tableName, existingColumn, sqlCommands);
			AddSqlCommandUpdateNullValues(tableName, property, sqlCommands);
            sqlCommands.Add("ALTER TABLE " + BracketName(tableName) + " ALTER COLUMN " + BracketName(property.ColumnName) + " " + property.RawDomain.GetSqlTypeString(this) + " NOT NULL");
		}
		protected virtual bool DoesDbUserExist(UbiSqlConnection adminCnx, string userName)
		{
			// Doubling single quotes keeps the name inside the string literal; the login counts as
			// existing when the query returns any row.
			string escapedUserName = userName == null ? null : userName.Replace("'", "''");
			using(UbiSqlResultSet ubiSqlResultSet = adminCnx.ExecuteQuery("select name from master.dbo.sysxlogins where name = '" + escapedUserName + "'"))
			{
				if (ubiSqlResultSet.MoveNext())
				{
					return true;
				}
			}
			return false;
		}
		public override bool ExistSchema(UbiSqlConnection cnx, string schemaName)
		{
			// A null or empty schema name is reported as existing without any query.
			bool exists = true;
			if (!string.IsNullOrEmpty(schemaName))
			{
				// A bracketed name loses its first and last characters, so "[sales]" is looked up
				// as "sales".
				if (schemaName[0] == '[')
				{
					schemaName = schemaName.Substring(1, schemaName.Length - 2);
				}
				string sql = "select * from [sys].[schemas] where name='" + schemaName.Replace("'", "''") + "'";
				using(UbiSqlResultSet ubiSqlResultSet = cnx.ExecuteQuery(sql))
				{
					exists = ubiSqlResultSet.MoveNext();
				}
			}
			return exists;
		}
		public override ICollection<string> GetAllSchemaNames(UbiSqlConnection cnx)
		{
			List<string> list = new List<string>();
			// Returns the first column of each sys.schemas row that matches the principal_id
			// filter, in the order the server returns them.
			using(UbiSqlResultSet ubiSqlResultSet = cnx.ExecuteQuery("select name from sys.schemas where principal_id = SCHEMA_ID()"))
			{
				while (ubiSqlResultSet.MoveNext())
				{
					list.Add(ubiSqlResultSet.GetString(0));
				}
			}
			return list;
		}
		public override void CreateSchema(UbiSqlConnection cnx, string schemaName)
		{
			if (!string.IsNullOrEmpty(schemaName))
			{
				// The name goes into the DDL as given, so callers must pass it in a form SQL
				// Server accepts, bracketed if needed; a null or empty name does nothing.
				cnx.ExecuteNonQuery("CREATE SCHEMA " + schemaName + " AUTHORIZATION dbo");
			}
		}
		public override bool IsSystemTable(string tablename)
		{
			// Only sysdiagrams counts as a system table, compared case-insensitively.
			return string.Equals(tablename, "sysdiagrams", StringComparison.InvariantCultureIgnoreCase);
		}
        public override ISbfDriver Driver
        {
            // This dialect supplies no ISbfDriver; callers get null.
            get { return null; }
        }
    }
}
