/*
 * Wraps one concrete SQL dialect, picked by a text key, and forwards to it every dialect member
 * except the connection details, which the wrapper holds itself. The constructor is private, so
 * instances come only from CreateDialectWrapper. That method calls _createDialect to choose the
 * inner dialect, then stores the login, password and URL it was given. Url, Login and Password
 * answer from those stored values. Every other override, including ToString and Driver, returns
 * whatever the inner dialect in _dialect gives.
 */
#region Using Directives

using System;
using System.Data;
using System.Xml;

using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Sql.Drivers;
using Valdera.Kernel.Sql.Drivers.Interface;

#endregion

namespace Valdera.Kernel.Sql
{
  public class UbiDialectWrapper : UbiSqlDialect
  {
    /// <summary>
    /// Inner dialect that receives every forwarded call; the factory's object initializer sets it,
    /// and nothing in this class reassigns it afterwards.
    /// </summary>
    UbiSqlDialect _dialect;
    /// <summary>
    /// Connection details copied unchanged from the factory arguments; they are not checked, so a
    /// null argument stays null here.
    /// </summary>
    string _login;
    string _password;
    string _url;

    /// <summary>
    /// Passes dialectName to the base, and the factory also gives that same name to the inner
    /// dialect, except in the azure branch where no name is passed.
    /// </summary>
    private UbiDialectWrapper(string name) : base(name)
    {
    }

    /// <summary>
    /// Matches the key with an invariant-culture, case-insensitive comparison, so "MySQL" and
    /// "MYSQL" both select UbiMySqlDialect. A null key throws NullReferenceException at the first
    /// Equals call, and an unmatched key such as "postgres" throws UbiException with the key in its
    /// message.
    /// </summary>
    static UbiSqlDialect _createDialect(string dialectStr, string dialectName)
    {
      UbiSqlDialect retVal;
      // The two SQL Server dialects take a second argument of false, while MySQL and Oracle take
      // only the name. The azure branch builds nothing: it takes the dialect from the driver
      // manager's Azure driver and casts it, so a non-UbiSqlDialect result throws
      // InvalidCastException.
      if (dialectStr.Equals("sqlserver", StringComparison.InvariantCultureIgnoreCase)) retVal = new UbiSqlServerDialect(dialectName, false);
      else if (dialectStr.Equals("sqlserver2005", StringComparison.InvariantCultureIgnoreCase)) retVal = new UbiSqlServer2005Dialect(dialectName, false);
      else if (dialectStr.Equals("mysql", StringComparison.InvariantCultureIgnoreCase)) retVal = new UbiMySqlDialect(dialectName);
      else if (dialectStr.Equals("oracle", StringComparison.InvariantCultureIgnoreCase)) retVal = new UbiOracleDialect(dialectName);
      else if (dialectStr.Equals("azure", StringComparison.InvariantCultureIgnoreCase)) retVal = (UbiSqlDialect)SbfSqlDriversManager.Instance.Azure.GetDialect();
      else throw new UbiException("Invalid dialect : " + dialectStr);
      return retVal;
    }

    /// <summary>
    /// Url, Login and Password return the wrapper's own fields instead of the inner dialect's, so
    /// the values passed to CreateDialectWrapper are the ones callers see.
    /// </summary>
    override public string Url
    {
      get { return _url; }
    }
    override public string Login
    {
      get { return _login; }
    }
    override public string Password
    {
      get { return _password; }
    }
    /// <summary>
    /// The object initializer runs after the private constructor returns and evaluates
    /// _createDialect first. If the key is invalid, the exception leaves the method and no wrapper
    /// is returned. For example, ("ORACLE", "main", user, pwd, url) yields a wrapper named "main"
    /// around a UbiOracleDialect named "main".
    /// </summary>
    static public UbiDialectWrapper CreateDialectWrapper(string dialectStr, string dialectName, string login, string password, string dbUrl)
    {
      return new UbiDialectWrapper(dialectName) { _dialect = _createDialect(dialectStr, dialectName), _login = login, _password = password, _url = dbUrl };
    }



    /// <summary>
    /// The schema-change methods from here through AddSqlCommandUpdatePrimaryKey add their
    /// statements to the caller's sqlCommands list through the inner dialect. The wrapper neither
    /// adds nor removes entries, so the list holds exactly what the inner dialect appended.
    /// </summary>
    internal override void AddSqlCommandAddColumn(string tableName, UbiProperty property, System.Collections.Generic.IList<string> sqlCommands)
    {
      _dialect.AddSqlCommandAddColumn(tableName, property, sqlCommands);
    }

    internal override void AddSqlCommandChangeColumnType(string tableName, UbiProperty property, ColumnSchema currentColumnSchema, System.Collections.Generic.IList<string> sqlCommands)
    {
      _dialect.AddSqlCommandChangeColumnType(tableName, property, currentColumnSchema, sqlCommands);
    }

    /// <summary>
    /// Returns the inner dialect's empty schema object as is, so schema comparisons use the
    /// concrete database's schema type.
    /// </summary>
    protected internal override DbSchema CreateEmptyDatabaseSchema()
    {
      return _dialect.CreateEmptyDatabaseSchema();
    }

    internal override void AddSqlCommandSetColumnAsNullable(string tableName, UbiProperty property, ColumnSchema existingColumn, System.Collections.Generic.IList<string> sqlCommands)
    {
      _dialect.AddSqlCommandSetColumnAsNullable(tableName, property, existingColumn, sqlCommands);
    }

    internal override void AddSqlCommandSetColumnAsNotNullable(string tableName, UbiProperty property, ColumnSchema existingColumn, System.Collections.Generic.IList<string> sqlCommands)
    {
      _dialect.AddSqlCommandSetColumnAsNotNullable(tableName, property, existingColumn, sqlCommands);
    }

    internal override void AddSqlCommandDeleteDefaultValue(string tableName, UbiProperty property, ColumnSchema existingColumn, System.Collections.Generic.IList<string> sqlCommands)
    {
      _dialect.AddSqlCommandDeleteDefaultValue(tableName, property, existingColumn, sqlCommands);
    }

    internal override void AddSqlCommandCreatePrimaryKey(UbiCache cache, string tableName, UbiBaseObject.Factory factory, System.Collections.Generic.IList<string> sqlCommands)
    {
      _dialect.AddSqlCommandCreatePrimaryKey(cache, tableName, factory, sqlCommands);
    }

    internal override void AddSqlCommandDropIndex(string tableName, IndexSchema sqlIndex, System.Collections.Generic.IList<string> sqlCommands)
    {
      _dialect.AddSqlCommandDropIndex(tableName, sqlIndex, sqlCommands);
    }

    internal override void AddSqlCommandDropPrimaryKey(string tableName, IndexSchema existingPK, System.Collections.Generic.IList<string> sqlCommands)
    {
      _dialect.AddSqlCommandDropPrimaryKey(tableName, existingPK, sqlCommands);
    }

    internal override void AddSqlCommandRemoveColumn(string tableName, ColumnSchema column, System.Collections.Generic.IList<string> sqlCommands)
    {
      _dialect.AddSqlCommandRemoveColumn(tableName, column, sqlCommands);
    }

    internal override void AddSqlCommandUpdateIndex(string tableName, IndexSchema sqlIndex, UbiIndex index, UbiCache cache, System.Collections.Generic.IList<string> sqlCommands)
    {
      _dialect.AddSqlCommandUpdateIndex(tableName, sqlIndex, index, cache, sqlCommands);
    }

    internal override void AddSqlCommandUpdatePrimaryKey(UbiCache cache, string tableName, UbiBaseObject.Factory factory, IndexSchema existingPK, System.Collections.Generic.IList<string> sqlCommands)
    {
      _dialect.AddSqlCommandUpdatePrimaryKey(cache, tableName, factory, existingPK, sqlCommands);
    }

    /// <summary>
    /// Capability flags such as this one are read on every access rather than cached, so they
    /// always match the inner dialect.
    /// </summary>
    public override bool AllowsExternalTriggers
    {
      get { return _dialect.AllowsExternalTriggers; }
    }

    public override bool AllowsUniqueIndex()
    {
      return _dialect.AllowsUniqueIndex();
    }

    public override string BooleanTypeString
    {
      get { return _dialect.BooleanTypeString; }
    }

    public override string BracketName(string name)
    {
      return _dialect.BracketName(name);
    }

    public override string ByteArrayTypeString
    {
      get { return _dialect.ByteArrayTypeString; }
    }

    public override string ByteTypeString
    {
      get { return _dialect.ByteTypeString; }
    }

    public override string CountString
    {
      get { return _dialect.CountString; }
    }

    /// <summary>
    /// The string returned comes entirely from the inner dialect; the admin credentials passed here
    /// are forwarded and are separate from the stored Login and Password.
    /// </summary>
    public override string CreateDataBase(string serverName, string dbName, string adminLogin, string adminPwd, bool errorIfExists)
    {
      return _dialect.CreateDataBase(serverName, dbName, adminLogin, adminPwd, errorIfExists);
    }

    public override string DateTypeString
    {
      get { return _dialect.DateTypeString; }
    }

    public override string DriverName
    {
      get { return _dialect.DriverName; }
    }

    public override void FillBooleanParameter(IDbDataParameter parameter)
    {
      _dialect.FillBooleanParameter(parameter);
    }

    public override void FillBytesParameter(IDbDataParameter parameter)
    {
      _dialect.FillBytesParameter(parameter);
    }

    public override void FillDateParameter(IDbDataParameter parameter)
    {
      _dialect.FillDateParameter(parameter);
    }

    protected internal override void FillStringParameter(IDbDataParameter parameter, UbiString.Domain domain)
    {
      _dialect.FillStringParameter(parameter, domain);
    }

    /// <summary>
    /// Format* methods turn values into literal SQL text using the inner dialect's quoting and date
    /// rules; the wrapper adds no escaping of its own.
    /// </summary>
    public override string FormatBoolean(object val)
    {
      return _dialect.FormatBoolean(val);
    }

    public override string FormatBytes(Byte[] bytes)
    {
      return _dialect.FormatBytes(bytes);
    }

    public override string FormatDate(UbiDate date)
    {
      return _dialect.FormatDate(date);
    }

    public override string FormatString(string val)
    {
      return _dialect.FormatString(val);
    }

    public override string FormatTimestamp(UbiTimestamp val)
    {
      return _dialect.FormatTimestamp(val);
    }

    public override string FullTableName(string name)
    {
      return _dialect.FullTableName(name);
    }

    /// <summary>
    /// Result-set readers pass the column position unchanged, so column numbering follows the inner
    /// dialect's convention.
    /// </summary>
    public override bool GetBooleanValue(UbiSqlResultSet rs, int colIndex)
    {
      return _dialect.GetBooleanValue(rs, colIndex);
    }

    public override byte GetByte(UbiSqlResultSet rs, int index)
    {
      return _dialect.GetByte(rs, index);
    }

    public override byte[] GetBytesValue(UbiSqlResultSet rs, int colIndex)
    {
      return _dialect.GetBytesValue(rs, colIndex);
    }

    public override UbiDate GetDate(UbiSqlResultSet rs, int colIndex)
    {
      return _dialect.GetDate(rs, colIndex);
    }

    public override decimal GetDecimal(UbiSqlResultSet rs, int colIndex)
    {
      return _dialect.GetDecimal(rs, colIndex);
    }

    public override string GetDecimalTypeString(int precision, int scale)
    {
      return _dialect.GetDecimalTypeString(precision, scale);
    }

    public override double GetDouble(UbiSqlResultSet rs, int colIndex)
    {
      return _dialect.GetDouble(rs, colIndex);
    }

    /// <summary>
    /// An index hint comes only from the inner dialect, so whether a hint is produced depends on
    /// which dialect the key selected.
    /// </summary>
    protected internal override string GetIndexHint(UbiIndex index, bool asc)
    {
      return _dialect.GetIndexHint(index, asc);
    }

    public override int GetInt(UbiSqlResultSet rs, int index)
    {
      return _dialect.GetInt(rs, index);
    }

    public override Int64 GetLong(UbiSqlResultSet rs, int index)
    {
      return _dialect.GetLong(rs, index);
    }

    /// <summary>
    /// The offset, domain and usage go through unchanged, so placeholder syntax follows the inner
    /// dialect.
    /// </summary>
    public override string GetParameterString(int offset, UbiDomain domain, UbiSqlConnection.ParameterUsageEnum usage)
    {
      return _dialect.GetParameterString(offset, domain, usage);
    }

    public override string GetRealTypeString(Type javaType)
    {
      return _dialect.GetRealTypeString(javaType);
    }

    /// <summary>
    /// Keeps the Obsolete marker on the override, so code calling GetSByte through this type still
    /// gets the compiler warning, while the call itself still reaches the inner dialect.
    /// </summary>
    [Obsolete("use GetByte instead")]
    public override SByte GetSByte(UbiSqlResultSet rs, int index)
    {
      return _dialect.GetSByte(rs, index);
    }

    public override short GetShort(UbiSqlResultSet rs, int index)
    {
      return _dialect.GetShort(rs, index);
    }

    /// <summary>
    /// Both GetSqlFromClause overloads are forwarded separately, so the one-argument form uses the
    /// inner dialect's own default for locking and does not go through the two-argument override
    /// here.
    /// </summary>
    internal override string GetSqlFromClause(string tableName)
    {
      return _dialect.GetSqlFromClause(tableName);
    }

    internal override string GetSqlFromClause(string tableName, bool withlock)
    {
      return _dialect.GetSqlFromClause(tableName, withlock);
    }

    public override string GetSqlName(string name)
    {
      return _dialect.GetSqlName(name);
    }

    internal override string GetSqlSchemaColumnClause(string tableName)
    {
      return _dialect.GetSqlSchemaColumnClause(tableName);
    }

    public override string GetString(UbiSqlResultSet rs, int colIndex)
    {
      return _dialect.GetString(rs, colIndex);
    }

    public override string GetStringFunction(StringFunctionEnum func)
    {
      return _dialect.GetStringFunction(func);
    }

    public override string GetStringTypeString(int maxLength)
    {
      return _dialect.GetStringTypeString(maxLength);
    }

    /// <summary>
    /// Table listing runs on the caller's connection with the inner dialect's query; the stored Url
    /// is not used here.
    /// </summary>
    public override string[] GetTableNames(UbiSqlConnection cnx)
    {
      return _dialect.GetTableNames(cnx);
    }

    public override bool HandlesIndices
    {
      get { return _dialect.HandlesIndices; }
    }

    public override bool HasCustomDataColumns
    {
      get { return _dialect.HasCustomDataColumns; }
    }

    public override bool HasExtraColumns()
    {
      return _dialect.HasExtraColumns();
    }

    public override object IndexNullDate
    {
      get { return _dialect.IndexNullDate; }
    }

    public override object IndexNullString
    {
      get { return _dialect.IndexNullString; }
    }

    /// <summary>
    /// Connection setup is done entirely by the inner dialect; the wrapper's login, password and
    /// URL are not applied here.
    /// </summary>
    public override void InitConnection(UbiSqlConnection cnx)
    {
      _dialect.InitConnection(cnx);
    }

    public override void InitCustomDataColumnDescriptors(UbiSqlConnection sqlConnection, UbiCache cache)
    {
      _dialect.InitCustomDataColumnDescriptors(sqlConnection, cache);
    }

    public override string IntegerTypeString
    {
      get { return _dialect.IntegerTypeString; }
    }

    /// <summary>
    /// Deciding what counts as a database null is left to the inner dialect, so values such as
    /// IndexNullDate and IndexNullString stay consistent with that choice.
    /// </summary>
    public override bool IsNullValue(object val)
    {
      return _dialect.IsNullValue(val);
    }

    public override string LongTypeString
    {
      get { return _dialect.LongTypeString; }
    }

    public override string MemoTypeString
    {
      get { return _dialect.MemoTypeString; }
    }

    public override bool NeedsTimestampGmtConversion
    {
      get { return _dialect.NeedsTimestampGmtConversion; }
    }

    public override bool NeedsTimestampGmtFormatting
    {
      get { return _dialect.NeedsTimestampGmtFormatting; }
    }

    /// <summary>
    /// Put* methods write values into parameters the Fill* methods prepared; both come from the
    /// same inner dialect, so the two steps match.
    /// </summary>
    public override void PutBoolean(object val, IDbDataParameter parameter)
    {
      _dialect.PutBoolean(val, parameter);
    }

    public override void PutBytes(byte[] val, IDbDataParameter parameter)
    {
      _dialect.PutBytes(val, parameter);
    }

    public override void PutDate(UbiDate val, IDbDataParameter parameter)
    {
      _dialect.PutDate(val, parameter);
    }

    public override void PutString(string val, IDbDataParameter parameter)
    {
      _dialect.PutString(val, parameter);
    }

    public override string ShortTypeString
    {
      get { return _dialect.ShortTypeString; }
    }

    public override bool SupportNullableAttribute
    {
      get { return _dialect.SupportNullableAttribute; }
    }

    public override bool SupportsTimeoutSettings
    {
      get { return _dialect.SupportsTimeoutSettings; }
    }

    public override string TextTypeString
    {
      get { return _dialect.TextTypeString; }
    }

    public override string TimestampTypeString
    {
      get { return _dialect.TimestampTypeString; }
    }

    /// <summary>
    /// Returns the inner dialect's text rather than this wrapper's type name, so logs show the
    /// concrete dialect.
    /// </summary>
    public override string ToString()
    {
      return _dialect.ToString();
    }

    /// <summary>
    /// forceFix is passed through, so whether a mismatched column is reported or fixed is decided
    /// by the inner dialect.
    /// </summary>
    protected internal override bool VerifyColumnType(ColumnSchema dataColumn, UbiDomain propDomain, bool forceFix)
    {
      return _dialect.VerifyColumnType(dataColumn, propDomain, forceFix);
    }

    public override string XmlTypeString
    {
      get { return _dialect.XmlTypeString; }
    }

    public override void FillXmlDocumentParameter(IDbDataParameter parameter)
    {
      _dialect.FillXmlDocumentParameter(parameter);
    }

    /// <summary>
    /// XML columns are read and written through the inner dialect, which handles converting between
    /// XmlDocument and the provider value.
    /// </summary>
    public override XmlDocument GetXmlDocument(UbiSqlResultSet rs, int index)
    {
      return _dialect.GetXmlDocument(rs, index);
    }

    public override void PutXmlDocument(XmlDocument document, IDbDataParameter parameter)
    {
      _dialect.PutXmlDocument(document, parameter);
    }

    /// <summary>
    /// Reports the inner dialect's driver, so code asking the wrapper for its driver reaches the
    /// one tied to the selected database.
    /// </summary>
    public override ISbfDriver Driver
    {
      get { return _dialect.Driver; }
    }
  }
}
