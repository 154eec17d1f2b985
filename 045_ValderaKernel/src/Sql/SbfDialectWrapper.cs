/*
 * Wraps one concrete SQL dialect, chosen by a text key, and forwards nearly every dialect member
 * to it, while keeping its own login, password and URL. CreateDialectWrapper is the only way to
 * build one: it calls the private constructor, picks the inner dialect through CreateDialect, then
 * stores the credentials. After that, Url, Login and Password answer from the wrapper's own
 * fields, and GetStringComparisonType tolerates a missing inner dialect. Every other member passes
 * its arguments unchanged to InnerDialect and returns its result.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Security;
using System.Text;
using System.Xml;

using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Sql.Drivers;

namespace Valdera.Kernel.Sql
{
	/// <summary>
	/// Derives from SbfSqlDialect so it can be used wherever a dialect is expected, giving callers
	/// the inner dialect's SQL behaviour together with the wrapper's own connection settings.
	/// </summary>
	public class SbfDialectWrapper : SbfSqlDialect
	{
	/// <summary>
	/// Together with the two fields below, set once by CreateDialectWrapper and returned by Login,
	/// Password and Url instead of any value the inner dialect holds.
	/// </summary>
	private string _login;
	/// <summary>
	/// Holds the SecureString reference the caller passed; the wrapper neither copies nor disposes
	/// it, so the caller keeps control of its lifetime.
	/// </summary>
	private SecureString _password;
	private string _url;
	/// <summary>
	/// Private, so instances come only from CreateDialectWrapper; the name goes to the base
	/// dialect, and InnerDialect stays null until the factory assigns it.
	/// </summary>
	private SbfDialectWrapper(String name) : base(name)
	{			
	}

	/// <summary>
	/// The dialect every forwarding member calls; its setter is private and assigned only in
	/// CreateDialectWrapper, so it does not change after creation, and all members except
	/// GetStringComparisonType assume it is non-null.
	/// </summary>
	public SbfSqlDialect InnerDialect
	{
		get;
		private set;
	}

	/// <summary>
	/// Maps the key to a concrete dialect, ignoring case under the invariant culture. For example,
	/// "SQLServer2005" gives a new SbfSqlServerDialect carrying dialectName, "Azure" takes the
	/// dialect from the shared driver manager's Azure driver, and "mysql" throws UbiException with
	/// the message "Invalid dialect : mysql". A null key throws NullReferenceException from the
	/// first Equals call.
	/// </summary>
	private static SbfSqlDialect CreateDialect(string dialectStr, string dialectName)
	{
		SbfSqlDialect dialect;
		if (dialectStr.Equals("sqlserver", StringComparison.InvariantCultureIgnoreCase) ||
			 dialectStr.Equals("sqlserver2005", StringComparison.InvariantCultureIgnoreCase))
		{
			dialect = new SbfSqlServerDialect(dialectName);
		}
		else if (dialectStr.Equals("azure", StringComparison.InvariantCultureIgnoreCase))
		{
			// No new instance is created on this branch and dialectName is not applied; the
			// driver's result is cast, so an object that is not an SbfSqlDialect fails here with
			// InvalidCastException.
			dialect = (SbfSqlDialect)SbfSqlDriversManager.Instance.Azure.GetDialect();
		}
		else
		{
			throw new UbiException("Invalid dialect : " + dialectStr);
		}
		return dialect;
	}

	/// <summary>
	/// Answers from the wrapper's own field rather than the inner dialect, so two wrappers over the
	/// same kind of dialect can point at different databases.
	/// </summary>
	public override string Url
	{
		get
		{
			return _url;
		}
	}

	public override string Login
	{
		get
		{
			return _login;
		}
	}

	/// <summary>
	/// Returns the stored SecureString instance itself, so callers share that one object with the
	/// wrapper.
	/// </summary>
	public override SecureString Password
	{
		get
		{
			return _password;
		}
	}

	/// <summary>
	/// This overload goes to the inner four-argument overload, so whatever behaviour the inner
	/// dialect uses for an existing database applies; the five-argument overload further down
	/// passes errorIfExists explicitly.
	/// </summary>
	public override string CreateDataBase(string serverName, string dbName, string adminLogin, SecureString adminPwd)
	{
		return InnerDialect.CreateDataBase(serverName, dbName, adminLogin, adminPwd);
	}

	internal override object ConvertGuidValue(object obj)
	{
		return InnerDialect.ConvertGuidValue(obj);
	}

	public override void CreateTable(UbiSqlConnection cnx, string tableName)
	{
		InnerDialect.CreateTable(cnx, tableName);
	}

	/// <summary>
	/// All lists and the dictionary are passed by reference, so anything the inner dialect adds to
	/// or removes from them is what the caller sees afterwards.
	/// </summary>
	internal override void VerifyTable(UbiCache cache, UbiBaseObject.Factory factory, string tableName, 
		TableSchema schema, IList<UbiProperty> columnsToCreate, IDictionary<ColumnSchema, SbfSqlSchemaUpgrader.ColumnFullDefinition> columnsToUpdate,
		IList<ColumnSchema> columnsToDelete, IList<SbfSqlSchemaUpgrader.ColumnFullDefinition> outOfDateNullable, 
		IList<UbiIndex> indicesToCreate, IList<IndexSchema> indicesToUpdate, IList<IndexSchema> indicesToDelete)
	{
		InnerDialect.VerifyTable(cache, factory, tableName, schema, columnsToCreate, columnsToUpdate, columnsToDelete, 
			outOfDateNullable, indicesToCreate, indicesToUpdate, indicesToDelete);
	}

	public override string UnBracketName(string bracketName)
	{
		return InnerDialect.UnBracketName(bracketName);
	}

	public override Guid ToDbGuid(Guid guid)
	{
		return InnerDialect.ToDbGuid(guid);
	}

	/// <summary>
	/// Like the other AddSqlCommand members below, hands the caller's own sqlCommands list to the
	/// inner dialect, so any commands it produces land in that same list.
	/// </summary>
	internal override void AddSqlCommandUpdateNullValues(string tableName, UbiProperty property, IList<string> sqlCommands)
	{
		InnerDialect.AddSqlCommandUpdateNullValues(tableName, property, sqlCommands);
	}

	/// <summary>
	/// The settings are built from connectionInfo alone; the wrapper's stored Login, Password and
	/// Url are not passed in here.
	/// </summary>
	public override ConnectionStringSettings BuildConnectionStringSettings(string name, SbfSqlConnectionInfo connectionInfo)
	{
		return InnerDialect.BuildConnectionStringSettings(name, connectionInfo);
	}

	/// <summary>
	/// The decision whether to close connections on release is made by the inner dialect, the same
	/// object that ReleaseConnections below uses.
	/// </summary>
	protected internal override bool CloseConnectionsOnRelease(UbiSqlConnection connection)
	{
		return InnerDialect.CloseConnectionsOnRelease(connection);
	}

	/// <summary>
	/// Snapshot creation, drop and restore all go to the inner dialect with the same connection and
	/// snapshot name.
	/// </summary>
	internal override void CreateSnapShot(UbiSqlConnection cnx, string snapName)
	{
		InnerDialect.CreateSnapShot(cnx, snapName);
	}

	internal override void DropSnapShot(UbiSqlConnection cnx, string snapName)
	{
		InnerDialect.DropSnapShot(cnx, snapName);
	}

	internal override void ExecuteSpecialCommand(UbiSqlConnection connection, string specialCommand)
	{
		InnerDialect.ExecuteSpecialCommand(connection, specialCommand);
	}

	/// <summary>
	/// The Fill*Parameter members let the inner dialect prepare the given parameter; the wrapper
	/// itself sets nothing on it.
	/// </summary>
	public override void FillGuidParameter(IDbDataParameter parameter)
	{
		InnerDialect.FillGuidParameter(parameter);
	}

	public override void FillTimeParameter(IDbDataParameter parameter)
	{
		InnerDialect.FillTimeParameter(parameter);
	}

	protected internal override bool ForceNullableFlag(UbiProperty property)
	{
		return InnerDialect.ForceNullableFlag(property);
	}

	/// <summary>
	/// The Format* members return the inner dialect's string for the value unchanged.
	/// </summary>
	public override string FormatDuration(UbiDuration duration)
	{
		return InnerDialect.FormatDuration(duration);
	}

	public override string FormatGuid(Object guid)
	{
		return InnerDialect.FormatGuid(guid);
	}

	public override string FormatXmlDocument(Object document)
	{
		return InnerDialect.FormatXmlDocument(document);
	}

	public override Guid FromDbGuid(Guid dbGuid)
	{
		return InnerDialect.FromDbGuid(dbGuid);
	}

	/// <summary>
	/// The URL prefix and arguments come from the inner dialect, whereas Url returns the stored
	/// dbUrl; the wrapper does not reconcile the two.
	/// </summary>
	internal override string GetArgsForUrl()
	{
		return InnerDialect.GetArgsForUrl();
	}


	/// <summary>
	/// Reads column colIndex of the current row through the inner dialect; the index base is
	/// whatever the inner dialect and result set use.
	/// </summary>
	public override UbiDuration GetDuration(UbiSqlResultSet rs, int colIndex)
	{
		return InnerDialect.GetDuration(rs, colIndex);
	}

	public override Guid GetGuidValue(UbiSqlResultSet rs, int colIndex)
	{
		return InnerDialect.GetGuidValue(rs, colIndex);
	}

	internal override string GetOptimizedCount(UbiBaseObject.Factory factory, String tableName)
	{
		return InnerDialect.GetOptimizedCount(factory, tableName);
	}

	internal override string GetPrefixForUrl()
	{
		return InnerDialect.GetPrefixForUrl();
	}

	/// <summary>
	/// The limit value is forwarded as given, without range checks.
	/// </summary>
	protected internal override string GetSelectLimitClause(long limit)
	{
		return InnerDialect.GetSelectLimitClause(limit);
	}

	/// <summary>
	/// There are four GetSqlFromClause overloads (table array or single table, with or without
	/// withlock); each forwards to the inner overload with the same parameter list, so when
	/// withlock is omitted the inner dialect's own choice applies.
	/// </summary>
	internal override string GetSqlFromClause(bool useDistributedCache, string[] subTableNames)
	{
		return InnerDialect.GetSqlFromClause(useDistributedCache, subTableNames);
	}

	internal override string GetSqlFromClause(bool useDistributedCache, string[] subTableNames, bool withlock)
	{
		return InnerDialect.GetSqlFromClause(useDistributedCache, subTableNames, withlock);
	}

	/// <summary>
	/// firstRow and maxRows are forwarded unchanged; any paging logic, including how firstRow is
	/// counted, lives in the inner dialect.
	/// </summary>
	internal override string GetSqlQueryString(string selectClause, string fromClause, string whereClause, string orderByClause, long firstRow, long maxRows)
	{
		return InnerDialect.GetSqlQueryString(selectClause, fromClause, whereClause, orderByClause, firstRow, maxRows);
	}

	/// <summary>
	/// Unlike the other forwarding members, this checks for a null InnerDialect, so a call made
	/// before CreateDialectWrapper assigns it yields NotSet instead of a NullReferenceException.
	/// </summary>
	internal override StringComparisonTypeEnum GetStringComparisonType()
	{
		if (InnerDialect == null)
		{
			return StringComparisonTypeEnum.NotSet;
		}
		return InnerDialect.GetStringComparisonType();
	}

	/// <summary>
	/// Builds a URL from the given server and database through the inner dialect; the result is
	/// independent of the stored Url.
	/// </summary>
	public override string GetUrl(string serverName, string databaseName)
	{
		return InnerDialect.GetUrl(serverName, databaseName);
	}

	public override bool IsSystemTable(string tablename)
	{
		return InnerDialect.IsSystemTable(tablename);
	}

	public override bool? ParseBoolean(string str)
	{
		return InnerDialect.ParseBoolean(str);
	}

	public override void PutDuration(UbiDuration val, IDbDataParameter parameter)
	{
		InnerDialect.PutDuration(val, parameter);
	}

	public override void PutGuid(Object guid, IDbDataParameter parameter)
	{
		InnerDialect.PutGuid(guid, parameter);
	}

	public override void PutTime(UbiTime time, IDbDataParameter parameter)
	{
		InnerDialect.PutTime(time, parameter);
	}

	public override void PutTimestamp(UbiTimestamp val, IDbDataParameter parameter)
	{
		InnerDialect.PutTimestamp(val, parameter);
	}

	/// <summary>
	/// Returns the inner dialect's sequence as is, without enumerating or buffering it here.
	/// </summary>
	public override IEnumerable Query(UbiSqlConnection cnx, UbiBaseObject.Factory factory)
	{
		return InnerDialect.Query(cnx, factory);
	}

	/// <summary>
	/// Both meta-version reads go to the inner dialect with the caller's cache and connection.
	/// </summary>
	protected internal override int ReadVelnefenMetaVersionFromDb(UbiCache cache, UbiSqlConnection connection)
	{
		return InnerDialect.ReadVelnefenMetaVersionFromDb(cache, connection);
	}

	protected internal override int ReadFrameworkMetaVersionFromDb(UbiCache cache, UbiSqlConnection connection)
	{
		return InnerDialect.ReadFrameworkMetaVersionFromDb(cache, connection);
	}

	internal override void ReleaseConnections(IEnumerable<UbiSqlConnection> connections)
	{
		InnerDialect.ReleaseConnections(connections);
	}

	internal override void RestoreSnapShot(UbiSqlConnection cnx, string snapName)
	{
		InnerDialect.RestoreSnapShot(cnx, snapName);
	}

	/// <summary>
	/// The Exception object is returned, not thrown; the wrapper neither throws nor wraps it.
	/// </summary>
	protected internal override Exception TestConnection(UbiSqlConnection connection)
	{
		return InnerDialect.TestConnection(connection);
	}
	/// <summary>
	/// Builds a wrapper in a fixed order: construct, choose the inner dialect, then store
	/// credentials. For example, ("SqlServer", "main", "sa", pwd, url) yields a wrapper named
	/// "main" over a new SbfSqlServerDialect("main"). If the key is rejected, CreateDialect throws
	/// before any credential is stored and no wrapper is returned.
	/// </summary>
	public static SbfDialectWrapper CreateDialectWrapper(string dialectStr, string dialectName,
		string login, SecureString password, string dbUrl)
	{
		var res = new SbfDialectWrapper(dialectName);
		res.InnerDialect = CreateDialect(dialectStr, dialectName);
		res._login = login;
		res._password = password;
		res._url = dbUrl;
		return res;
	}

	/// <summary>
	/// The schema-upgrade command builders from here on all pass the caller's sqlCommands list
	/// through, together with the table name and any current column or index schema.
	/// </summary>
	internal override void AddSqlCommandAddColumn(string tableName, UbiProperty property, IList<string> sqlCommands)
	{
		InnerDialect.AddSqlCommandAddColumn(tableName, property, sqlCommands);
	}

	internal override void AddSqlCommandChangeColumnType(string tableName, UbiProperty property,
		ColumnSchema currentColumnSchema, IList<string> sqlCommands)
	{
		InnerDialect.AddSqlCommandChangeColumnType(tableName, property, currentColumnSchema, sqlCommands);
	}

	/// <summary>
	/// The empty schema object comes from the inner dialect, so its concrete type matches that
	/// dialect.
	/// </summary>
	protected internal override DbSchema CreateEmptyDatabaseSchema()
	{
		return InnerDialect.CreateEmptyDatabaseSchema();
	}

	internal override void AddSqlCommandSetColumnAsNullable(string tableName, UbiProperty property,
		ColumnSchema existingColumn, IList<string> sqlCommands)
	{
		InnerDialect.AddSqlCommandSetColumnAsNullable(tableName, property, existingColumn, sqlCommands);
	}

	internal override void AddSqlCommandSetColumnAsNotNullable(string tableName, UbiProperty property,
		ColumnSchema existingColumn, IList<string> sqlCommands)
	{
		InnerDialect.AddSqlCommandSetColumnAsNotNullable(tableName, property, existingColumn, sqlCommands);
	}

	internal override void AddSqlCommandDeleteDefaultValue(string tableName, UbiProperty property,
		ColumnSchema existingColumn, IList<string> sqlCommands)
	{
		InnerDialect.AddSqlCommandDeleteDefaultValue(tableName, property, existingColumn, sqlCommands);
	}

	/// <summary>
	/// Primary key creation and update also pass the cache and factory on to the inner dialect.
	/// </summary>
	internal override void AddSqlCommandCreatePrimaryKey(UbiCache cache, string tableName,
		UbiBaseObject.Factory factory, IList<string> sqlCommands)
	{
		InnerDialect.AddSqlCommandCreatePrimaryKey(cache, tableName, factory, sqlCommands);
	}

	internal override void AddSqlCommandDropIndex(string tableName, IndexSchema sqlIndex, IList<string> sqlCommands)
	{
		InnerDialect.AddSqlCommandDropIndex(tableName, sqlIndex, sqlCommands);
	}

	internal override void AddSqlCommandDropPrimaryKey(string tableName, IndexSchema existingPK,
		IList<string> sqlCommands)
	{
		InnerDialect.AddSqlCommandDropPrimaryKey(tableName, existingPK, sqlCommands);
	}

	internal override void AddSqlCommandRemoveColumn(string tableName, ColumnSchema column, IList<string> sqlCommands)
	{
		InnerDialect.AddSqlCommandRemoveColumn(tableName, column, sqlCommands);
	}

	internal override void AddSqlCommandUpdateIndex(string tableName, IndexSchema sqlIndex, UbiIndex index,
		UbiCache cache, IList<string> sqlCommands)
	{
		InnerDialect.AddSqlCommandUpdateIndex(tableName, sqlIndex, index, cache, sqlCommands);
	}

	internal override void AddSqlCommandUpdatePrimaryKey(UbiCache cache, string tableName,
		UbiBaseObject.Factory factory, IndexSchema existingPK, IList<string> sqlCommands)
	{
		InnerDialect.AddSqlCommandUpdatePrimaryKey(cache, tableName, factory, existingPK, sqlCommands);
	}

	/// <summary>
	/// Capability flags and type-name strings from here on are read from the inner dialect on each
	/// access, not cached in the wrapper.
	/// </summary>
	public override bool AllowsExternalTriggers
	{
		get
		{
			return InnerDialect.AllowsExternalTriggers;
		}
	}

	public override bool AllowsUniqueIndex()
	{
		return InnerDialect.AllowsUniqueIndex();
	}

	public override string BooleanTypeString
	{
		get
		{
			return InnerDialect.BooleanTypeString;
		}
	}

	public override string BracketName(string name)
	{
		return InnerDialect.BracketName(name);
	}

	public override string ByteArrayTypeString
	{
		get
		{
			return InnerDialect.ByteArrayTypeString;
		}
	}

	public override string ByteTypeString
	{
		get
		{
			return InnerDialect.ByteTypeString;
		}
	}

	public override string CountString
	{
		get
		{
			return InnerDialect.CountString;
		}
	}

	/// <summary>
	/// Passes errorIfExists through, so the inner dialect alone decides what happens when the
	/// database already exists.
	/// </summary>
	public override string CreateDataBase(string serverName, string dbName, string adminLogin, SecureString adminPwd, bool errorIfExists)
	{
		return InnerDialect.CreateDataBase(serverName, dbName, adminLogin, adminPwd, errorIfExists);
	}

	public override string DateTypeString
	{
		get
		{
			return InnerDialect.DateTypeString;
		}
	}

	public override string DriverName
	{
		get
		{
			return InnerDialect.DriverName;
		}
	}

	public override void FillBooleanParameter(IDbDataParameter parameter)
	{
		InnerDialect.FillBooleanParameter(parameter);
	}

	public override void FillBytesParameter(IDbDataParameter parameter)
	{
		InnerDialect.FillBytesParameter(parameter);
	}

	public override void FillDateParameter(IDbDataParameter parameter)
	{
		InnerDialect.FillDateParameter(parameter);
	}

	protected internal override void FillStringParameter(IDbDataParameter parameter, UbiString.Domain domain)
	{
		InnerDialect.FillStringParameter(parameter, domain);
	}

	public override string FormatBoolean(Object val)
	{
		return InnerDialect.FormatBoolean(val);
	}

	public override string FormatBytes(byte[] bytes)
	{
		return InnerDialect.FormatBytes(bytes);
	}

	public override string FormatDate(UbiDate date)
	{
		return InnerDialect.FormatDate(date);
	}

	public override string FormatString(string val)
	{
		return InnerDialect.FormatString(val);
	}

	public override string FormatTimestamp(UbiTimestamp val)
	{
		return InnerDialect.FormatTimestamp(val);
	}

	public override string FullTableName(string name)
	{
		return InnerDialect.FullTableName(name);
	}

	public override bool GetBooleanValue(UbiSqlResultSet rs, int colIndex)
	{
		return InnerDialect.GetBooleanValue(rs, colIndex);
	}

	public override byte GetByte(UbiSqlResultSet rs, int index)
	{
		return InnerDialect.GetByte(rs, index);
	}

	public override byte[] GetBytesValue(UbiSqlResultSet rs, int colIndex)
	{
		return InnerDialect.GetBytesValue(rs, colIndex);
	}

	public override UbiDate GetDate(UbiSqlResultSet rs, int colIndex)
	{
		return InnerDialect.GetDate(rs, colIndex);
	}

	public override decimal GetDecimal(UbiSqlResultSet rs, int colIndex)
	{
		return InnerDialect.GetDecimal(rs, colIndex);
	}

	public override string GetDecimalTypeString(int precision, int scale)
	{
		return InnerDialect.GetDecimalTypeString(precision, scale);
	}

	public override double GetDouble(UbiSqlResultSet rs, int colIndex)
	{
		return InnerDialect.GetDouble(rs, colIndex);
	}

	public override int GetInt(UbiSqlResultSet rs, int index)
	{
		return InnerDialect.GetInt(rs, index);
	}

	public override long GetLong(UbiSqlResultSet rs, int index)
	{
		return InnerDialect.GetLong(rs, index);
	}

	/// <summary>
	/// The parameter offset, domain and usage are forwarded unchanged; the inner dialect builds the
	/// placeholder text.
	/// </summary>
	public override string GetParameterString(int offset, UbiDomain domain, UbiSqlConnection.ParameterUsageEnum usage)
	{
		return InnerDialect.GetParameterString(offset, domain, usage);
	}

	/// <summary>
	/// The Type argument is forwarded as is.
	/// </summary>
	public override string GetRealTypeString(Type javaType)
	{
		return InnerDialect.GetRealTypeString(javaType);
	}

	/// <summary>
	/// Marked obsolete with the error flag false, so callers get a compile warning pointing to
	/// GetByte, yet the call is still forwarded.
	/// </summary>
	[Obsolete("use GetByte instead", false)]
	public override sbyte GetSByte(UbiSqlResultSet rs, int index)
	{
		return InnerDialect.GetSByte(rs, index);
	}

	public override short GetShort(UbiSqlResultSet rs, int index)
	{
		return InnerDialect.GetShort(rs, index);
	}

	internal override string GetSqlFromClause(bool useDistributedCache, string tableName)
	{
		return InnerDialect.GetSqlFromClause(useDistributedCache, tableName);
	}

	internal override string GetSqlFromClause(bool useDistributedCache, string tableName, bool withlock)
	{
		return InnerDialect.GetSqlFromClause(useDistributedCache, tableName, withlock);
	}

	public override string GetSqlName(string name)
	{
		return InnerDialect.GetSqlName(name);
	}

	internal override string GetSqlSchemaColumnClause(string tableName)
	{
		return InnerDialect.GetSqlSchemaColumnClause(tableName);
	}

	public override string GetString(UbiSqlResultSet rs, int colIndex)
	{
		return InnerDialect.GetString(rs, colIndex);
	}

	public override string GetStringFunction(StringFunctionEnum func)
	{
		return InnerDialect.GetStringFunction(func);
	}

	public override string GetStringTypeString(int maxLength)
	{
		return InnerDialect.GetStringTypeString(maxLength);
	}

	/// <summary>
	/// Both GetTableNames overloads forward to the matching inner overload; the one without
	/// schemaName uses whatever default schema the inner dialect chooses.
	/// </summary>
	public override string[] GetTableNames(UbiSqlConnection cnx)
	{
		return InnerDialect.GetTableNames(cnx);
	}

	public override string[] GetTableNames(UbiSqlConnection cnx, string schemaName)
	{
		return InnerDialect.GetTableNames(cnx, schemaName);
	}

	public override bool ExistSchema(UbiSqlConnection cnx, string schemaName)
	{
		return InnerDialect.ExistSchema(cnx, schemaName);
	}

	public override void CreateSchema(UbiSqlConnection cnx, string schemaName)
	{
		InnerDialect.CreateSchema(cnx, schemaName);
	}

	/// <summary>
	/// Fills connectionInfo from databaseUrl through the inner dialect; the wrapper's stored URL is
	/// not updated by this.
	/// </summary>
	public override void ParseDatabaseUrl(string databaseUrl, SbfSqlConnectionInfo connectionInfo)
	{
		InnerDialect.ParseDatabaseUrl(databaseUrl, connectionInfo);
	}

	public override bool HandlesIndices
	{
		get
		{
			return InnerDialect.HandlesIndices;
		}
	}

	public override bool HasExtraColumns()
	{
		return InnerDialect.HasExtraColumns();
	}

	public override object IndexNullDate
	{
		get
		{
			return InnerDialect.IndexNullDate;
		}
	}

	public override object IndexNullString
	{
		get
		{
			return InnerDialect.IndexNullString;
		}
	}

	/// <summary>
	/// Any per-connection setup is done by the inner dialect; the wrapper adds nothing to the
	/// connection.
	/// </summary>
	public override void InitConnection(UbiSqlConnection cnx)
	{
		InnerDialect.InitConnection(cnx);
	}

	public override string IntegerTypeString
	{
		get
		{
			return InnerDialect.IntegerTypeString;
		}
	}

	public override bool IsNullValue(object val)
	{
		return InnerDialect.IsNullValue(val);
	}

	public override string LongTypeString
	{
		get
		{
			return InnerDialect.LongTypeString;
		}
	}

	public override string MemoTypeString
	{
		get
		{
			return InnerDialect.MemoTypeString;
		}
	}

	/// <summary>
	/// Both GMT timestamp flags come from the inner dialect, so conversion and formatting follow
	/// the same dialect.
	/// </summary>
	public override bool NeedsTimestampGmtConversion
	{
		get
		{
			return InnerDialect.NeedsTimestampGmtConversion;
		}
	}

	public override bool NeedsTimestampGmtFormatting
	{
		get
		{
			return InnerDialect.NeedsTimestampGmtFormatting;
		}
	}

	public override void PutBoolean(object val, IDbDataParameter parameter)
	{
		InnerDialect.PutBoolean(val, parameter);
	}

	public override void PutBytes(byte[] val, IDbDataParameter parameter)
	{
		InnerDialect.PutBytes(val, parameter);
	}

	public override void PutDate(UbiDate val, IDbDataParameter parameter)
	{
		InnerDialect.PutDate(val, parameter);
	}

	public override void PutString(string val, IDbDataParameter parameter)
	{
		InnerDialect.PutString(val, parameter);
	}

	public override string ShortTypeString
	{
		get
		{
			return InnerDialect.ShortTypeString;
		}
	}

	public override bool SupportNullableAttribute
	{
		get
		{
			return InnerDialect.SupportNullableAttribute;
		}
	}

	public override bool SupportsTimeoutSettings
	{
        get
        {
			return InnerDialect.SupportsTimeoutSettings;
		}
	}

    public override string TextTypeString
	{
		get
		{
			return InnerDialect.TextTypeString;
		}
	}

	public override string TimestampTypeString
	{
		get
		{
			return InnerDialect.TimestampTypeString;
		}
	}

	/// <summary>
	/// Returns the inner dialect's text, so the wrapper shows up in logs and messages under the
	/// inner dialect's string rather than its own.
	/// </summary>
	public override string ToString()
	{
		return InnerDialect.ToString();
	}

	/// <summary>
	/// forceFix is passed through unchanged; the inner dialect decides whether a mismatch is fixed
	/// or only reported.
	/// </summary>
	protected internal override bool VerifyColumnType(ColumnSchema dataColumn, UbiDomain propDomain, bool forceFix)
	{
		return InnerDialect.VerifyColumnType(dataColumn, propDomain, forceFix);
	}

	public override string XmlTypeString
	{
		get
		{
			return InnerDialect.XmlTypeString;
		}
	}

	public override void FillXmlDocumentParameter(IDbDataParameter parameter)
	{
		InnerDialect.FillXmlDocumentParameter(parameter);
	}

	public override XmlDocument GetXmlDocument(UbiSqlResultSet rs, int index)
	{
		return InnerDialect.GetXmlDocument(rs, index);
	}

	public override void PutXmlDocument(XmlDocument document, IDbDataParameter parameter)
	{
		InnerDialect.PutXmlDocument(document, parameter);
	}

	/// <summary>
	/// Reports the inner dialect's driver, so the wrapper and its inner dialect expose the same
	/// driver.
	/// </summary>
	public override Drivers.Interface.ISbfDriver Driver 
	{
		get
		{
			return this.InnerDialect.Driver;
		}
	}

	/// <summary>
	/// The remaining flags and strings also forward to the inner dialect on every read.
	/// </summary>
	internal override string SingleLineCommentMark 
	{ 
		get
		{
			return this.InnerDialect.SingleLineCommentMark;
		}
	}

	protected internal override bool SupportAlterColumn 
	{
		get
		{
			return this.InnerDialect.SupportAlterColumn;
		}
	}	

	public override bool SupportDbSort
	{
		get
		{
			return this.InnerDialect.SupportDbSort;
		}
	}

	protected internal override bool SupportEscalatedPrivileged
	{
		get
		{
			return this.InnerDialect.SupportEscalatedPrivileged;
		}
	}		
	
	protected internal override bool AllowPaging
	{
		get
		{
			return this.InnerDialect.AllowPaging;	
		}
	}

	public override string GuidTypeString
	{
		get
		{
			return this.InnerDialect.GuidTypeString;
		}
	}

	internal override bool HandlesDefaultValues
	{
		get
		{
			return this.InnerDialect.HandlesDefaultValues;
		}
	}	

	/// <summary>
	/// The timestamp format string is the inner dialect's, used unchanged.
	/// </summary>
	internal override string TimestampFormat
	{
		get
		{
			return this.InnerDialect.TimestampFormat;
		}
	}

	}
}
