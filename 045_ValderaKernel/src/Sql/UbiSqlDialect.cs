using System;
using System.Data;
using System.Data.Common;
using System.Text;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using log4net;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Meta.Information;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.IO;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Sql.Drivers;
using Valdera.Kernel.Sql.Drivers.Interface;

namespace Valdera.Kernel.Sql
{
	/// \cond NOINTERNAL

    /// <summary>
	/// Description du gestionnaire de différents dialectes SQL.
    /// </summary>
    public abstract class UbiSqlDialect : SbfSqlDialect
	{
        // Marker for commands that are not to be executed directly as SQL : will call method ExecuteSpecialCommand instead
        internal const string SpecialCommandMarkerPrefix = "##SPECIAL";

		protected internal abstract override DbSchema CreateEmptyDatabaseSchema();
		
		public abstract override ISbfDriver Driver {get;}

        /// <summary>
        /// The comparison type is stored per thread. The compatibility check in the constructor
        /// therefore only sees dialects created on the same thread. Until one has been created
        /// there, the getter reports SqlServer.
        /// </summary>
        [ThreadStatic]
        static StringComparisonTypeEnum _currentStringComparisonType = StringComparisonTypeEnum.NotSet;
        internal static StringComparisonTypeEnum StringComparisonType
        {
            get
            {
                if (_currentStringComparisonType == StringComparisonTypeEnum.NotSet)
                    return StringComparisonTypeEnum.SqlServer;
                else
                    return _currentStringComparisonType;
            }
        }

		internal override void ReleaseConnections(System.Collections.Generic.IEnumerable<UbiSqlConnection> connections)
		{
			// Closes every connection passed in. One that throws stops the rest from being closed.
			foreach (UbiSqlConnection cnx in connections)
				cnx.Close();
		}

		public override String BooleanTypeString
		{
			get
			{
				return "SMALLINT";
			}
		}
		
		public override bool GetBooleanValue(UbiSqlResultSet rs, int colIndex)
		{
			// Booleans are stored as SMALLINT, so any non-zero value reads as true.
			short val = rs.GetShort(colIndex);
			return (val != 0);
		}

		public override string FormatBoolean(object val)
		{
			// Only a value equal to UbiBoolean.True yields "1". Null and every other value,
			// including a plain true bool if it does not equal UbiBoolean.True, yield "0".
			return val != null ? val.Equals(UbiBoolean.True) ? "1" : "0" : "0";
		}

		/// <summary>
		/// Accepts "1", "0" and "true"/"false" in any case. Anything else throws. What counts as
		/// null depends on IsNullValue, which a dialect may override.
		/// </summary>
		public override bool? ParseBoolean(String str) 
		{
			if (IsNullValue(str)) return null;
			else if (str == "1") return true;
			else if (str == "0") return false;
			else if (str.Equals("true", StringComparison.InvariantCultureIgnoreCase)) return true;
			else if (str.Equals("false", StringComparison.InvariantCultureIgnoreCase)) return false;
			else throw new UbiException("Invalid boolean value: " + str);
		}

		public override void FillBooleanParameter(IDbDataParameter parameter)
		{
            parameter.DbType = DbType.Boolean;
		}
		
		public override void PutBoolean(object val, IDbDataParameter parameter)
		{
			if (val == null) 
				parameter.Value = DBNull.Value;
			else 
				parameter.Value = val;
		}
		
		public override String GuidTypeString 
		{
			get
			{
				return "UNIQUEIDENTIFIER"; // MS SQL SERVER ONLY
			}
		}
		
		/// <summary>
		/// Rearranges the 16 bytes in place. The array must hold at least 16 bytes or an
		/// IndexOutOfRangeException is thrown partway through, leaving it partly rearranged. The
		/// exact order of reads and writes matters because two temporaries carry bytes between
		/// slots.
		/// </summary>
		protected static void SwapBytesFromSql(byte[] bytes) 
		{
		
			// http://support.microsoft.com/default.aspx?scid=kb;EN-US;316921
			
			byte v;
		
			v = bytes[ 12 ];
			bytes[ 12 ] = bytes[ 0 ];
			byte v1 = bytes[ 1 ];
			bytes[ 1 ] = v;
			 
			v = bytes[ 13 ];
			bytes[ 13 ] = v1;
			bytes[ 0 ] = v;
		
			v = bytes[ 14 ];
			bytes[ 14 ] = bytes[ 2 ];
			v1 = bytes[ 5 ];
			bytes[ 5 ] = v;
			
			v = bytes[ 11 ];
			bytes[ 11 ] = v1;
			bytes[ 2 ] = v;
		
			v = bytes[ 15 ];
			bytes[ 15 ] = bytes[ 3 ];
			v1 = bytes[ 4 ];
			bytes[ 4 ] = v;
			
			v = bytes[ 10 ];
			bytes[ 10 ] = v1;
			bytes[ 3 ] = v;
		
			v = bytes[ 8 ];
			bytes[ 8 ] = bytes[ 6 ];
			v1 = bytes[ 7 ];
			bytes[ 7 ] = v;
			
			v = bytes[ 9 ];
			bytes[ 9 ] = v1;
			bytes[ 6 ] = v;
       } 
        
        /// <summary>
        /// Also works in place on at least 16 bytes, with its own fixed arrangement. Any change
        /// here must be kept consistent with SwapBytesFromSql.
        /// </summary>
        protected static void SwapBytesToSql(byte[] bytes) 
        {
           // http://support.microsoft.com/default.aspx?scid=kb;EN-US;316921
			
			byte v;
		
			v = bytes[ 13 ];
			bytes[ 13 ] = bytes[ 0 ];
			byte v1 = bytes[ 1 ];
			bytes[ 1 ] = v;
			 
			v = bytes[ 12 ];
			bytes[ 12 ] = v1;
			bytes[ 0 ] = v;
		
			v = bytes[ 11 ];
			bytes[ 11 ] = bytes[ 2 ];
			v1 = bytes[ 5 ];
			bytes[ 5 ] = v;
			
			v = bytes[ 14 ];
			bytes[ 14 ] = v1;
			bytes[ 2 ] = v;
		
			v = bytes[ 10 ];
			bytes[ 10 ] = bytes[ 3 ];
			v1 = bytes[ 4 ];
			bytes[ 4 ] = v;
			
			v = bytes[ 15 ];
			bytes[ 15 ] = v1;
			bytes[ 3 ] = v;
		
			v = bytes[ 9 ];
			bytes[ 9 ] = bytes[ 6 ];
			v1 = bytes[ 7 ];
			bytes[ 7 ] = v;
			
			v = bytes[ 8 ];
			bytes[ 8 ] = v1;
			bytes[ 6 ] = v;
       } 

		public override Guid ToDbGuid(Guid guid)
		{	
			return guid;			
		}
		
		public override Guid FromDbGuid(Guid dbGuid)
		{
			return dbGuid;
		}
		
		public override Guid GetGuidValue(UbiSqlResultSet rs, int colIndex)
		{
			return FromDbGuid(rs.GetGuid(colIndex));
		}
		
		/// <summary>
		/// Unboxing anything that is not a boxed Guid, null included, throws. The catch turns every
		/// such case into null.
		/// </summary>
		internal override object ConvertGuidValue(object obj)
		{
			try
			{
				return (Guid) obj;
			}
			catch (Exception)
			{
				return null;
			}
		}
		
		/// <summary>
		/// A non-null argument that is not a Guid throws InvalidCastException. The text goes
		/// through ToDbGuid, so a dialect that overrides it changes the literal as well.
		/// </summary>
		public override String FormatGuid(object guid)
		{
			if (guid == null) 
				return "NULL";
			else 
				// it does not matter wether it's on all databases we want to access
				// but it could be a problem if we generate the DDL for a given type of database
				// unfortunately the DDL does not contain the database reference
				// so no matter which SQL dialect is currently being used the values are using the same encoding 
				return "'" + ToDbGuid((Guid) guid).ToString() + "'";
		}
		
		public override void FillGuidParameter(IDbDataParameter parameter) 
		{
			parameter.DbType = DbType.Guid;
			parameter.Size = 16;
		}	

		public override void PutGuid(object guid, IDbDataParameter parameter) 
		{
			if (guid == null) 
			{
				parameter.Value = DBNull.Value;
			}
			else 
			{     
				// The value is converted by ToDbGuid here too, so parameters and SQL literals stay
				// in the same encoding.
				parameter.Value = ToDbGuid((Guid)guid);
			}
		}

		public override string ByteTypeString
		{
			get
			{
				return "TINYINT"; // MS SQL SERVER ONLY
			}
		}
		
		public override string ShortTypeString
		{
			get
			{
				return "SMALLINT";
			}
		}
		
		public override string IntegerTypeString
		{
			get
			{
				return "INTEGER";
			}
		}
		
		public override string LongTypeString
		{
			get
			{
				return "BIGINT";
			}
		}
		
		public override short GetShort(UbiSqlResultSet rs, int index) 
		{
			return rs.GetShort(index);
		}
		
		public override byte GetByte(UbiSqlResultSet rs, int index) 
		{
			return rs.GetByte(index);
		}

        [Obsolete("use GetByte instead")]
        public override sbyte GetSByte(UbiSqlResultSet rs, int index)
         {
            return rs.GetSByte(index);
         }

		public override int GetInt(UbiSqlResultSet rs, int index) 
		{
			return rs.GetInt(index);
		}
		
		public override long GetLong(UbiSqlResultSet rs, int index) 
		{
			return rs.GetLong(index);
		}
		
		public static void FillIntParameter(IDbDataParameter parameter) 
		{
			parameter.DbType = DbType.Int32;
		
		}
		
		public static void FillLongParameter(IDbDataParameter parameter) 
		{
			parameter.DbType = DbType.Int64;
		}

        protected internal override void FillStringParameter(IDbDataParameter parameter, UbiString.Domain domain)
        {
            parameter.DbType = DbType.String;
            // The parameter size comes from the domain's maximum length.
            parameter.Size = domain.MaxLength;
        }

		public static void PutInt(object val, IDbDataParameter parameter) 
		{
			parameter.Value = val;
		}

		public static void PutLong(object val, IDbDataParameter parameter) 
		{
			parameter.Value = val;
		}

        /// <summary>
        /// Read once from configuration when the type is first used. It defaults to true when not
        /// configured.
        /// </summary>
        private static bool _checkStringComparisonCompatibility =
            UbiConfiguration.GetBooleanValue(UbiConfigurationKeys.CheckStringComparisonCompatibility, true);
		public static bool CheckStringComparisonCompatibility {
			get { return _checkStringComparisonCompatibility; }
			set 
			{
				// Logs only on an actual change, with the stack trace, so it can be seen who
				// switched the check.
				if (_checkStringComparisonCompatibility == value) return; 
				string msg = "Dialects : string comparison check has been " + (value? "enabled" : "disabled");
				msg += ", stacktrace = " + Environment.StackTrace;
				UbiLog.Info("CONFIG", msg);
				_checkStringComparisonCompatibility = value;
				
			}
		}

		public override String GetStringTypeString(int maxLength) 
		{
			return "VARCHAR(" + maxLength + ")";
		}

		public override string GetString(UbiSqlResultSet rs, int colIndex) 
		{
			return rs.GetString(colIndex);
		}
		
		public override String FormatString(String val) 
		{
			return val == null ? "NULL" : "'" + UbiString.SqlEscape(val) + "'";
		}

		public override void PutString(String val, IDbDataParameter parameter) 
		{
			if (val == null) 
				parameter.Value = DBNull.Value;
			else 
				parameter.Value = val;
		}
		
		public override String GetRealTypeString(Type javaType) 
		{
			return "DOUBLE";
		}

		public override double GetDouble(UbiSqlResultSet rs, int colIndex) 
		{
			return rs.GetDouble(colIndex);
		}

		public static float GetFloat(UbiSqlResultSet rs, int colIndex) 
		{
			return rs.GetFloat(colIndex);
		}

		public override String GetDecimalTypeString(int precision, int scale) 
		{
			return "DECIMAL(" + precision + "," + scale + ")";
		}

		public override decimal GetDecimal(UbiSqlResultSet rs, int colIndex) 
		{
			return rs.GetDecimal(colIndex);
		}
		
		public override String DateTypeString 
		{
			get
			{
				return "DATE";
			}
		}
		
		/// <summary>
		/// A fixed non-null date used in index values in place of a null date, since IndexNullDate
		/// hands it out instead of null.
		/// </summary>
		private static readonly UbiDate NullDate = new UbiDate(1901, 2, 3);
		
		public override object IndexNullString 
		{
			get 
			{
				// Strings use an empty value in index positions in place of null.
				return "";
			}
		}
		
		public override object IndexNullDate 
		{
			get 
			{
				return NullDate;
			}
		}
		
		public override UbiDate GetDate(UbiSqlResultSet rs, int colIndex) 
		{
			System.DateTime date = rs.GetDateTime(colIndex);
			// The reader's null sentinel comes back as a null UbiDate rather than a real date.
			return (date == UbiTimestamp.DateTimeNull) ? null : new UbiDate(date);
		}
		
		public override string FormatDate(UbiDate date) 
		{
			if (date == null)
				return "NULL";
			else 
				return "'" + date.SqlFormat("-") + "'";
		}

		public override void FillDateParameter(IDbDataParameter parameter) 
		{
			parameter.DbType = DbType.DateTime;
		}

		public override void PutDate(UbiDate val, IDbDataParameter parameter) 
		{
			if (val == null) 
				parameter.Value = DBNull.Value;
			else
				parameter.Value = val.ToDateTime();
		}

		public override string FormatDuration(UbiDuration duration)
		{
			if (duration == null) 
				return "NULL";
			else
				return "" + duration.Millis;
		}
		
		public override UbiDuration GetDuration(UbiSqlResultSet rs, int colIndex) 
		{
			long val = rs.GetLong(colIndex);
			// The stored number is always read back as milliseconds, matching FormatDuration and
			// PutDuration.
			return new UbiDuration(val, UbiDuration.UnitEnum.Millisecond);
		}
		
		public override void PutDuration(UbiDuration val, IDbDataParameter parameter) 
		{
			if (val == null)
				parameter.Value = DBNull.Value;
			else 
				parameter.Value = val.Millis;
		}
		
		public override string ByteArrayTypeString 
		{
			get 
			{
				return "IMAGE";
			}
		}
		
		public override byte[] GetBytesValue(UbiSqlResultSet rs, int colIndex)
		{
			return rs.GetBytes(colIndex);
		}
		
		public override string FormatBytes(byte[] bytes) 
		{
			// An empty array gives an empty quoted string instead of hexadecimal text. Longer
			// arrays are written as hexadecimal by UbiByteArray.AsHex.
			if (bytes == null) 
				return "NULL";
			else if (bytes.Length == 0) 
				return "''";
			else 
				return UbiByteArray.AsHex(bytes);
		}
		
		public override void FillBytesParameter(IDbDataParameter parameter) 
		{
			parameter.DbType = DbType.Binary;
		}
	
		public override void PutBytes(byte[] val, IDbDataParameter parameter) 
		{
			if (val == null) 
				parameter.Value = DBNull.Value;
			else 
				parameter.Value = val;
		}
		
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
				return true;
			}
		}
		
		public override String TimestampTypeString 
		{
			get
			{
				return "TIMESTAMP";
			}
		}

		public UbiTimestamp GetTimestamp(UbiSqlResultSet rs, int colIndex)
		{
			// get the .net datetime representation of the timestamp object
			System.DateTime date = rs.GetDateTime(colIndex);
			// Null is detected before any time zone conversion, so the sentinel itself is never
			// shifted.
			if (date == UbiTimestamp.DateTimeNull) return null;
			
			// take timezone into account
			if (NeedsTimestampGmtConversion)
				date = date.ToLocalTime();
						
			return new UbiTimestamp(date);
		}

		internal override String TimestampFormat 
		{
			get 
			{
				return "yyyy-MM-dd HH:mm:ss";
			}
		}

		public override string FormatTimestamp(UbiTimestamp val)
		{
			if (val == (UbiTimestamp)null) 
				return "NULL";
			else 
				// UbiTimestamp does not take the DateTimeKind argument. It's no logical to ajout this inside the UbiTimestamp class, therer is no DateTimeKind.World !
				return "'" + val.Format(TimestampFormat, System.Globalization.CultureInfo.InvariantCulture, NeedsTimestampGmtFormatting) + "'";
		}
		
		public override void PutTimestamp(UbiTimestamp val, IDbDataParameter parameter) 
		{
			if (val == (UbiTimestamp)null) 
				parameter.Value = DBNull.Value;
			else
				parameter.Value = val.ToDateTime(NeedsTimestampGmtConversion);
		}

		public String TimeTypeString 
		{
			get 
			{
				return IntegerTypeString;
			}
		}
		
		public static UbiTime GetTime(UbiSqlResultSet rs, int colIndex) 
		{
			int val = rs.GetInt(colIndex);
			// Reads the time from an integer column, matching TimeTypeString.
			return new UbiTime(val);
		}
		
		public override void FillTimeParameter(IDbDataParameter parameter) 
		{
			parameter.DbType = DbType.Int64;
		}
		
		public override void PutTime(UbiTime time, IDbDataParameter parameter) 
		{
			if (time == null) 
				parameter.Value = DBNull.Value;
			else 
				parameter.Value = time.ToTimeSpan().TotalMilliseconds;
		}

		public override String XmlTypeString
		{
			get
			{
                // http://stackoverflow.com/questions/370469/what-is-the-difference-between-text-ntext-and-image-in-sqlserver/370558#370558
				return "NTEXT"; 
			}
		}
		
		public override XmlDocument GetXmlDocument(UbiSqlResultSet rs, int index)
		{
			return rs.GetXmlDocument(index);
		}
		
		public override void FillXmlDocumentParameter(IDbDataParameter parameter) 
		{
			// A size of -1 means no length limit for the XML parameter.
			parameter.Size = -1;
			parameter.DbType = DbType.Xml;
		}

		public override void PutXmlDocument(XmlDocument document, IDbDataParameter parameter) 
		{
			if (document == null) 
				parameter.Value = DBNull.Value;
			else 
				parameter.Value = FormatXmlDocument(document, false);
		}	
		
		public override String FormatXmlDocument(object document) 
		{
			return FormatXmlDocument(document, true);
		}

        /// <summary>
        /// Anything that is not an XmlDocument is written as NULL. A document without a root
        /// element gives an empty value. With quotes the root's XML is fully quoted; without them
        /// it is left as is, for use as a parameter value.
        /// </summary>
        protected string FormatXmlDocument(object document, bool addQuotes)
        {
            XmlDocument doc = document as XmlDocument;
            if (doc == null)
                return "NULL";
            else
            {
                XmlElement e = doc.DocumentElement;
                if (e == null)
                {
                    if (addQuotes)
                        return "''";
                    else
                        return "";
                }
                else if (addQuotes)
                    return UbiString.Quote(e.OuterXml);
                else
                    return e.OuterXml;
            }
        }
		
		internal string GetTableAlias(string tablename)
		{
			return "sql_" + tablename;
		}

		/// <summary>
		/// Is the current "dialect" extended to a system table
		/// </summary>
		public override bool IsSystemTable(string tablename) 
		{
			return false ;
		}
		
		protected internal override int ReadFrameworkMetaVersionFromDb(UbiCache cache, UbiSqlConnection connection)
		{
			string table = cache.GetTableName(cache.World.InformationManagerFactory.InformationFactory, HasExtraColumns());
			// Only the first row is read. An empty table gives 0, meaning no version.
			string sql = "SELECT " + UbiInformationObject.Factory.FrameworkMetaModelVersionColumnName +
				" " + GetSqlFromClause(table);
			using (UbiSqlResultSet rs = connection.ExecuteQuery(sql))
			{
				// 0 is used because the version column has no row yet.
				if (!rs.MoveNext()) return 0; // 0 means no version
				else return rs.GetInt(0);
			}
		}
		
		protected internal override int ReadVelnefenMetaVersionFromDb(UbiCache cache, UbiSqlConnection connection)
		{
			// -1 is returned when no version row exists at all.
			int version = -1;
			string table = cache.GetTableName(cache.World.InformationManagerFactory.InformationFactory, HasExtraColumns());
			string sql = "SELECT " + UbiInformationObject.Factory.VelnefenMetaModelVersionColumnName +
				" " + GetSqlFromClause(table);
			
			// A row for the current world name is tried first, and the row with a null model name
			// only as a fallback. A stored version of -1 in the named row also falls through to
			// the fallback.
			using (UbiSqlResultSet rs = connection.ExecuteQuery(sql + 
				                                                " WHERE VelnefenMetaModelName = " +
			                                                    FormatString(cache.World.Name)))
			{
				if (rs.MoveNext()) version = rs.GetInt(0);
			}
				
			if (version != -1)
				return version;
			
			using (UbiSqlResultSet rs = connection.ExecuteQuery(sql + " WHERE VelnefenMetaModelName IS NULL"))
			{
				if (rs.MoveNext()) version = rs.GetInt(0);
			}
			return version;
		}
		
		protected internal override Exception TestConnection(UbiSqlConnection connection) 
		{
			return null;
		}

		/// <summary>
		/// Failures are returned, not thrown, and a warning is logged. A query that runs but
		/// returns no row also counts as a failure.
		/// </summary>
		protected Exception TestConnection(UbiSqlConnection connection, string checkQuery) 
		{
			Exception exception = null ;
			try 
			{
				using (UbiSqlResultSet rs = connection.ExecuteQuery(checkQuery))
				{
				if (!rs.DataReader.Read()) exception = new UbiException("Can't read the datareader");
				}
			}
			catch(Exception e) 
			{
				exception = e ;
			}
			
			if (exception != null)
				UbiLog.Warning("TEST_CONNECTION", "The connection is invalid (" + connection.Dialect.Url + ") " + exception.Message) ;
			
			return exception ;
		}
		
		internal override void ExecuteSpecialCommand(UbiSqlConnection connection, string specialCommand)
		{}
		
		internal override string SingleLineCommentMark
		{
			get
			{
				return "-- "; // two dashes
			}
		}
		
		/// <remarks>we may also add /* */ API for multi-line comments or just convert multi-line into multiple dash line
		/// comments</remarks>
		internal string ConvertToComment(string strToConvert)
		{
			StringBuilder result = new StringBuilder();
			// Splits only on Environment.NewLine, and every line, the last one included, ends with
			// a newline. For example "a\r\nb" gives "-- a\r\n-- b\r\n".
			string[] split = strToConvert.Split(new string[1]{System.Environment.NewLine}, StringSplitOptions.None);
			string strOneLine;
			for (int LineCounter=0 ; LineCounter < split.Length ; LineCounter++)
			{
				strOneLine = split[LineCounter];
				result.Append(SingleLineCommentMark);
				result.AppendLine(strOneLine);
			}
			return result.ToString();
		}
		
#if UBISQLDIALECT_SCHEMA_COPY // older copy of SbfSqlDialect.StringComparisonTypeEnum (the base class one is used)
		protected internal enum StringComparisonTypeEnum
		{
			NotSet = 0,
			SqlServer = 1,
			SqlServerCE = 2,
			MySql = 3
		}
#endif
		
		internal override StringComparisonTypeEnum GetStringComparisonType()
		{
			return StringComparisonTypeEnum.SqlServer;
		}
		
		/// <summary>
		/// The comparison type comes from a virtual call made inside the base constructor, so a
		/// derived override runs before the derived constructor body and must not rely on the
		/// derived class's own fields.
		/// </summary>
		protected internal UbiSqlDialect(String name) : base(name)
		{			
			SbfSqlDriversManager driversManager = SbfSqlDriversManager.Instance;
			
			StringComparisonTypeEnum currenttype = GetStringComparisonType();
			
			// Only the first dialect created on a thread sets the comparison type. A later dialect
			// with a different type either throws or only logs a warning, depending on
			// CheckStringComparisonCompatibility. Dialects of the same type can be created any
			// number of times.
			if (_currentStringComparisonType != currenttype)
			{
                if (_currentStringComparisonType != StringComparisonTypeEnum.NotSet)
                {
                    string msg = "This dialect is incompatible with a previously instantiated dialect " +
                        "(these 2 dialects do not compare strings the same way : " + currenttype + " vs " +
						_currentStringComparisonType + "), dialectType = " + this.GetType().FullName;
                    if (CheckStringComparisonCompatibility)
                        throw new UbiException(msg);
                    else
                    {
                        UbiLog.Warning("INIT", msg);
                    }
                }
			    _currentStringComparisonType = currenttype;
                UbiLog.Info("INIT", "String comparison type is set to " + currenttype + ", dialectType = " + this.GetType().FullName);
			}
			else
			{
				// no problem to instantiate several dialects of the same type, this is the case when users want to
				// open a new connection
			}
			
			// New integer mapping is on for every new dialect. SetCompatIntMapping turns it off
			// and nothing here turns it back on.
			_supportNewIntMapping = true;
			_name = name;
			// Registration is keyed by the lower-cased name, and a later dialect with the same
			// name replaces the earlier one. A null name throws before registration.
			lock (_registeredDialects.SyncRoot)
			    _registeredDialects[name.ToLower()] = this;
			
		}

        public Boolean SupportNewIntMapping
        {
            get
            {
                return _supportNewIntMapping;
            }
        }

        public void SetCompatIntMapping()
        {
            // used after metaload if it's an old version
            _supportNewIntMapping = false;
        }

		private bool _supportNewIntMapping;
		private string _name;

		public string Name
		{
			get{ return _name; }
		}

		public static UbiSqlDialect LookupByName(string name)
		{
			// Lookup lower-cases the name too, so "MsAccess" and "msaccess" find the same dialect.
			// It returns null when nothing is registered under that name.
			lock (_registeredDialects.SyncRoot)
				return (UbiSqlDialect)_registeredDialects[name.ToLower()];
		}

		public static UbiSqlDialect FindByName(string name)
		{
			UbiSqlDialect result = LookupByName(name);
			if (result == null)
				throw UbiCore.InternalError("Invalid SQL dialect: " + name);
			return result;
		}
		
		public override string[] GetTableNames(UbiSqlConnection cnx)
		{
			throw new UbiException("NIY") ;
		}

		public virtual bool ExistSchema(UbiSqlConnection cnx) 
		{
			throw new UbiException("This operation is not available for this dialect.") ;
		}

		public virtual void CreateSchema(UbiSqlConnection cnx) 
		{
			throw new UbiException("This operation is not available for this dialect.") ;
		}

        /// <summary>
        /// Create a new and empty database
        /// </summary>
		public virtual string CreateDataBase(String serverName, String dbName, String adminLogin, String adminPwd) 
		{
			return CreateDataBase(serverName, dbName, adminLogin, adminPwd, true);
		}

        /// <summary>
        /// Create a new and empty database and specify if an error is thrown when a database with the same name exists
        /// </summary>
		/// <see cref="Sage.Shared.Scripting.Helpers.Sgbd.SgbdDatabase.CreateIfNotExists"/>
		public virtual string CreateDataBase(String serverName, String dbName, String adminLogin, String adminPwd, bool errorIfExists) 
		{
			throw new UbiException("This operation is not available for this dialect.");
		}

		/// <summary>
		/// The base class form (password as SecureString) goes to the form above.
		/// </summary>
		public override string CreateDataBase(String serverName, String dbName, String adminLogin, System.Security.SecureString adminPwd, bool errorIfExists)
		{
			return CreateDataBase(serverName, dbName, adminLogin, Sage.Common.Tools.Base.SecureStringExtensions.ConvertToUnsecureString(adminPwd), errorIfExists);
		}

        /// <summary>
        /// Create a new database by copying a file without any sanity checks
        /// </summary>
		protected static void CreateDataBaseByCopyingTemplateFile(string logHeader, string templateFullPath, string destinationFolder)
		{
			UbiLog.Info(logHeader, "CreateDataBase invoked (templateFullPath = '" + templateFullPath + "', destinationFolder = '" + destinationFolder + "'");
			// check out that the folder is there
			if (!Directory.Exists(destinationFolder))
			{
				Directory.CreateDirectory(destinationFolder);
				UbiLog.Info(logHeader, "Folder '" + destinationFolder + "' has been created");
			}
			// copy the database
			UbiLog.Info(logHeader, "Copying the template dataBase");
			
			try
			{
				UbiFile.Copy(templateFullPath, destinationFolder, true);
			}
			catch (Exception e)
			{
				UbiLog.Exception(e);
				throw new UbiException("Could not copy the template dataBase");
			}
			
			UbiLog.Info(logHeader, "Creation is over");
		}


		public DbSchema ReadDbSchema(UbiSqlConnection connection)
		{
			return ReadDbSchema(connection, null);
		}

		public DbSchema ReadDbSchema(UbiSqlConnection connection, string filter)
		{
			DbSchema dbSchema = CreateEmptyDatabaseSchema();
			dbSchema.InitFromDb(connection, filter);
			return dbSchema;
		}

#if UBISQLDIALECT_SCHEMA_COPY // older copy of the schema classes of SbfSqlDialect.DbSchema.cs (the base class): left out, the base ones are used
		//=====================================================
		// DbSchema
		//=====================================================

		public abstract class DbSchema
		{
			private readonly List<TableSchema> _tables = new List<TableSchema>();

			protected DbSchema()
			{
			}

			/// <summary>
			/// A case-insensitive linear scan that returns the first match, or null.
			/// </summary>
			internal TableSchema this[string tableName]
			{
				get
				{
					foreach (TableSchema table in Tables)
					{
						if (table.Name.Equals(tableName, StringComparison.InvariantCultureIgnoreCase))
							return table;
					}
					return null;
				}
			}

            /// <summary>
            /// "WHERE 1 = 0" returns no rows but still exposes column metadata, so the type is read
            /// without fetching data. A column not found in the result is logged and false is
            /// returned.
            /// </summary>
            protected bool OldColumnDataTypeRetrieval(UbiSqlConnection connection, ColumnSchema column)
            {               
                using (UbiSqlResultSet rs = connection.ExecuteQuery("SELECT * " + 
					connection.Dialect.GetSqlFromClause(connection.Dialect.BracketName(column.Table.Name)) + " WHERE 1 = 0"))
                {
                    IDataReader reader = rs.DataReader;
                    int ordinal;
                    try
                    {
                        ordinal = reader.GetOrdinal(column.Name);
                    }
                    catch
                    {
                        UbiLog.Error("READ_DB_SCHEMA", "Could not read infos about column '" + column.Table.Name + "'.'" + column.Name + "'");
                        return false;
                    }
                    column.DataType = reader.GetFieldType(ordinal);
                    // SetDomain reads IsNullable.Value for most types, so nullability must be
                    // filled in before this call. Otherwise an InvalidOperationException is
                    // thrown.
                    column.SetDomain(column.DataType);
                }
                return true;
            }

			internal abstract void InitFromDb(UbiSqlConnection cnx, string filter);

			protected internal void AddTable(TableSchema table)
			{
				_tables.Add(table);
			}

			internal IEnumerable<TableSchema> Tables
			{
				get
				{
					return _tables;
				}
			}


		}

		//=====================================================
		// TableSchema
		//=====================================================

        [System.Diagnostics.DebuggerDisplay("Table {_name}")]
        public class TableSchema
		{
            private IndexSchema _primaryKey;
			private readonly string _name;
			private readonly List<ColumnSchema> _columns = new List<ColumnSchema>();
			private readonly List<IndexSchema> _indices = new List<IndexSchema>();

			internal TableSchema(string name)
			{
				_name = name;
			}

			internal void AddColumn(ColumnSchema column)
			{
				_columns.Add(column);
				column.Table = this;
			}

			internal void AddIndex(IndexSchema index)
			{
				_indices.Add(index);
				index.Table = this;
			}

			/// <summary>
			/// Each index using the column is queued for deletion only once, even across several
			/// calls with the same lists. An index the factory no longer defines is dropped without
			/// being recreated, with only a debug log.
			/// </summary>
			internal void RecreateReferencingIndices(UbiCache cache, UbiBaseObject.Factory factory, ColumnSchema column, IList<IndexSchema> indicesToDelete, IList<UbiIndex> indicesToCreate)
			{
				foreach (IndexSchema index in this.Indices)
				{
					if (!index.UsesColumn(column))
					{
						continue;	
					}
					else if (!indicesToDelete.Contains(index))
					{
						indicesToDelete.Add(index);
						UbiIndex dataIndex = factory.GetIndexByPrefixedName(cache, index.Name);
						if (dataIndex == null)
							UbiLog.Debug("TABLE_FIX : RecreateReferencingIndices - index = '" + index.Name + "' not found in factory '" + factory.Name + "'");
						else
							indicesToCreate.Add(dataIndex);
					}
				}
				if (this.PrimaryKey != null)
				{
					// The primary key is replaced by the factory's current primary key definition,
					// not by the existing one.
					if (this.PrimaryKey.UsesColumn(column))
					{
						if (!indicesToDelete.Contains(PrimaryKey))
						{
							indicesToDelete.Add(PrimaryKey);
							indicesToCreate.Add(factory.PrimaryKey);
						}
					}
				}
			}

			internal ColumnSchema this[string columnName]
			{
				get
				{
					// Column lookup is case-insensitive and returns null when the column is
					// absent.
					foreach (ColumnSchema column in Columns)
					{
						if (column.Name.Equals(columnName, StringComparison.InvariantCultureIgnoreCase))
							return column;
					}
					return null;
				}
			}

			public string Name
			{
				get
				{
					return _name;
				}
			}

            internal IndexSchema PrimaryKey
			{
				get
				{
                    return _primaryKey;
				}
				// Assigning null throws. Assignment marks the index as primary key and attaches it
				// to this table.
				set
				{
                    _primaryKey = value;
					value.IsPrimaryKey = true;
					value.Table = this;
				}
			}

			internal IEnumerable<ColumnSchema> Columns
			{
				get
				{
					return _columns;
				}
			}

			internal IEnumerable<IndexSchema> Indices
			{
				get
				{
					return _indices;
				}
			}

            internal IndexSchema GetIndex(string indexName)
            {
                if (_indices == null)
                    return null;
                foreach (IndexSchema index in _indices)
                {
                    if (index.Name.Equals(indexName, StringComparison.InvariantCultureIgnoreCase))
                        return index;
                }
                return null;
            }

			public override String ToString()
			{
				return "Table : " + Name;
			}
		}

		//=====================================================
		// ColumnSchema
		//=====================================================

        [System.Diagnostics.DebuggerDisplay("Column {_name}")]
        public class ColumnSchema
		{
            private readonly string _name;
			private Type _dataType;
    		private UbiDomain _domain;
			private bool? _isNullable;
			private int? _maxLength;
			private int? _decimalScale;
			private int? _decimalPrecision;
			private bool _droppedByTableUpdate;

			private TableSchema _table;
			private readonly List<IndexSchema> _referencingIndices = new List<IndexSchema>();

			internal ColumnSchema(string name)
			{
				_name = name;
			}

			public TableSchema Table
			{
				get
				{
					return _table;
				}
				set
				{
					_table = value;
				}
			}

			public string Name
			{
				get
				{
					return _name;
				}
			}

			public Type DataType
			{
				get
				{
					return _dataType;
				}
				internal set
				{
					_dataType = value;
				}
			}

			public UbiDomain Domain
			{
				get
				{
					return _domain;
				}
				protected internal set
				{
					_domain = value;
				}
			}

			internal void AddReferencingIndices(IndexSchema index)
			{
				_referencingIndices.Add(index);
			}

			internal IEnumerable<IndexSchema> ReferencingIndices
			{
				get
				{
					return _referencingIndices;
				}
			}

			public bool? IsNullable
			{
				get
				{
					return _isNullable;
				}
				internal set
				{
					_isNullable = value;
				}
			}

			public bool DroppedByTableUpdate
			{
				get {return _droppedByTableUpdate;}
				internal set {_droppedByTableUpdate = value;}
			}

			public virtual bool HasDefaultValue
			{
				get {return false;}
			}
			
			public int? MaxLength
			{
				get
				{
					return _maxLength;
				}
				internal set
				{
					_maxLength = value;
				}
			}
			
			public int? DecimalScale
			{
				get
				{
					return _decimalScale;
				}
				internal set
				{
					_decimalScale = value;
				}
			}
			
			public int? DecimalPrecision
			{
				get
				{
					return _decimalPrecision;
				}
				internal set
				{
					_decimalPrecision = value;
				}
			}

			internal bool NullableFlagIsUpToDate(UbiSqlDialect dialect, UbiProperty property)
			{
				// Unknown nullability on the database side counts as up to date.
				if (IsNullable.HasValue && IsNullable.Value != property.SqlColumnIsNullable) return false;
				return true;
			}

			public override String ToString()
			{
				string ret = "Column '" + Name + "'";
				if (DroppedByTableUpdate) ret += ", DROPPED";
				if (IsNullable.HasValue && IsNullable.Value) ret += ", nullable";
				if (DataType != null) ret += ", type=" + DataType.Name;
				if (HasDefaultValue) ret += ", hasDefaultValue";
				return ret;
			}

			protected internal void SetDomain(Type dataType)
			{
				SetDomain(UbiType.GetUbiTypeFromSystemType(dataType));
			}

			/// <summary>
			/// Maps a type code to a domain. Unknown codes throw. Most branches require IsNullable
			/// to have a value. A string type with no positive MaxLength falls back to a memo
			/// domain. The decimal branch also requires precision and scale.
			/// </summary>
			protected internal void SetDomain(byte ubiType)
			{
				if (ubiType == 21)
					Domain = Core.UbiMemo.DefaultDomain;
				else if (ubiType == 22)
					Domain = Core.UbiByteArray.DefaultDomain;
				else if (ubiType == 23)
					Domain = IsNullable.Value ? Core.UbiGuid.NullableDomain : Core.UbiGuid.DefaultDomain;
				else if (ubiType == 5)
					Domain = IsNullable.Value ? Core.UbiBoolean.NullableDomain : Core.UbiBoolean.DefaultDomain;
				else if (ubiType == 18)
					Domain = UbiXmlDocument.DefaultDomain;
				else if (ubiType == 10)
				{
					// A positive maximum length gives a bounded string domain. Otherwise the
					// column is treated as unbounded text.
					if (MaxLength.HasValue && MaxLength.Value > 0)  
						Domain = Core.UbiString.Domain.Make(MaxLength.Value, IsNullable.Value);
					else 
						Domain = Core.UbiMemo.Domain.Make(IsNullable.Value);
				}
				else if (ubiType == 6)
				{
					if (UbiType.IsTypeByte(DataType))
					{
						Domain = (IsNullable.Value ? Core.UbiInteger.ByteDomain.MakeNullable() : Core.UbiInteger.ByteDomain);
					}
					else if (UbiType.IsTypeShort(DataType))
					{
						Domain = (IsNullable.Value ? Core.UbiInteger.NullableInt16Domain : Core.UbiInteger.Int16Domain);
					}
					else if (UbiType.IsTypeInt(DataType))
					{
						Domain = (IsNullable.Value ? Core.UbiInteger.NullableInt32Domain : Core.UbiInteger.Int32Domain);
					}
					else if (UbiType.IsTypeLong(DataType))
					{
						Domain = (IsNullable.Value ? Core.UbiInteger.NullableInt64Domain : Core.UbiInteger.Int64Domain);
					}
					else throw new UbiException("Invalid integer type : " + DataType.FullName);
				}
				else if (ubiType == 13)
					Domain = IsNullable.Value ? UbiTimestamp.DefaultDomain : UbiTimestamp.NotNullableDomain;
				else if (ubiType == 8)
				{
					if (UbiType.IsTypeDouble(DataType))
					{
						Domain = IsNullable.Value ? Core.UbiDouble.NullableDomain : Core.UbiDouble.DefaultDomain;
					}
					else if (UbiType.IsTypeDecimal(DataType))
					{
						// Both precision and scale must be known here, or reading .Value throws.
						Domain = Core.UbiDecimal.Domain.Make(DecimalPrecision.Value, DecimalScale.Value, IsNullable.Value);
					}
					else throw new UbiException("Invalid decimal type : " + DataType.FullName);
				}
				else throw new UbiException("Invalid ubiType : " + ubiType);
			}
		}

		//=====================================================
		// IndexSchema
		//=====================================================

		internal class IndexSchema
		{
            private readonly string _name;
            private readonly bool _isUnique;
			private bool _isPrimaryKey;
			private bool _droppedByTableUpdate;

			private TableSchema _table;
			private readonly List<ColumnSchema> _columns = new List<ColumnSchema>();

			internal IndexSchema(string name, bool isUnique)
			{
				_name = name;
				_isUnique = isUnique;
			}

			internal TableSchema Table
			{
				get
				{
					return _table;
				}
				set
				{
					_table = value;
				}
			}

			internal bool UsesColumn(ColumnSchema column)
			{
				foreach (ColumnSchema col in _columns)
				{
					if (col == column)
						return true;
				}
				return false;
			}

			internal bool DroppedByTableUpdate
			{
				get {return _droppedByTableUpdate;}
				set {_droppedByTableUpdate = value;}
			}

			internal string Name
			{
				get
				{
					return _name;
				}
			}

			internal bool IsUnique
			{
				get
				{
					return _isUnique;
				}
			}

			internal IEnumerable<ColumnSchema> Columns
			{
				get
				{
					return _columns;
				}
			}

			internal void AddColumn(ColumnSchema column)
			{
				_columns.Add(column);
				column.AddReferencingIndices(this);
			}

			internal bool IsPrimaryKey
			{
				get
				{
					return _isPrimaryKey;
				}
				set
				{
					_isPrimaryKey = value;
				}
			}

			/// <summary>
			/// Column count, uniqueness (only when the dialect supports unique indexes), the
			/// primary key flag, and then column names in order must all match. The same columns in
			/// another order do not match.
			/// </summary>
			internal bool MatchesIndex(UbiSqlDialect dialect, UbiIndex index)
			{
				if (_columns.Count != index.Properties.Length)
					return false;

				int i = 0;

				if (dialect.AllowsUniqueIndex() && index.IsUnique != IsUnique)
					return false;
				if (index.IsPrimaryKey != IsPrimaryKey)
					return false;
				foreach (ColumnSchema column in this.Columns)
				{
					UbiProperty property = index.Properties[i++];
					if (!property.ColumnName.Equals(column.Name, StringComparison.InvariantCultureIgnoreCase))
						return false;
				}

				return true;
			}

			public override String ToString()
			{
				string ret = "Index : " + Name;
				if (IsUnique) ret += ", unique";
				return ret;
			}
		}
#endif

		//=====================================================
		// VerifyTable
		//=====================================================
		
		internal override void VerifyTable(
			UbiCache cache, 
			UbiBaseObject.Factory factory,
			String tableName,
			TableSchema schema,
			IList<UbiProperty> columnsToCreate, 
			IDictionary<ColumnSchema, SbfSqlSchemaUpgrader.ColumnFullDefinition> columnsToUpdate,
			IList<ColumnSchema> columnsToDelete, 
			IList<SbfSqlSchemaUpgrader.ColumnFullDefinition> outOfDateNullable,
			IList<UbiIndex> indicesToCreate, 
			IList<IndexSchema> indicesToUpdate,
			IList<IndexSchema> indicesToDelete
		)
		{}

		//=====================================================
		// AddSqlCommand... methods
		//=====================================================

		internal override void AddSqlCommandUpdateIndex(String tableName, IndexSchema sqlIndex, UbiIndex index, UbiCache cache, IList<string> sqlCommands) 
		{
			// An index already dropped while its table was updated is not dropped again. The drop
			// always precedes the create.
			if (sqlIndex != null && !sqlIndex.DroppedByTableUpdate) AddSqlCommandDropIndex(tableName, sqlIndex, sqlCommands) ;
			sqlCommands.Add(index.GetSqlCreateString(this, cache));
		}

		internal override void AddSqlCommandDropIndex(string tableName, IndexSchema sqlIndex, IList<string> sqlCommands)
		{
			sqlCommands.Add("DROP INDEX " + BracketName(sqlIndex.Name));
		}

		internal override void AddSqlCommandDropPrimaryKey(string tableName, IndexSchema existingPK, IList<string> sqlCommands)
		{
			// The constraint name is built from the table name, e.g. table Customer gives
			// [PK_Customer]. The existing key's own name is not used.
			sqlCommands.Add("ALTER TABLE " + BracketName(tableName) + " DROP CONSTRAINT " + BracketName("PK_" + tableName));
		}
		
		internal override void AddSqlCommandCreatePrimaryKey(UbiCache cache, string tableName, UbiBaseObject.Factory factory, IList<string> sqlCommands)
		{
			sqlCommands.Add("ALTER TABLE " + BracketName(tableName) + " ADD " + factory.SqlGetPrimaryKeyConstraint(this, cache));
		}
		
		internal override void AddSqlCommandUpdatePrimaryKey(UbiCache cache, String tableName, UbiBaseObject.Factory factory, IndexSchema existingPK, IList<String> sqlCommands)
		{
			// A key already dropped during the table update is skipped, so it is never dropped
			// twice.
			if (existingPK != null && !existingPK.DroppedByTableUpdate) AddSqlCommandDropPrimaryKey(tableName, existingPK, sqlCommands) ;
			AddSqlCommandCreatePrimaryKey(cache, tableName, factory, sqlCommands);
		}

		internal override void AddSqlCommandAddColumn(string tableName, UbiProperty property, IList<string> sqlCommands)
		{
			string columnName = BracketName(property.ColumnName);
			sqlCommands.Add("ALTER TABLE " + BracketName(tableName) + " ADD " + columnName 
			                	+ " " + property.RawDomain.GetSqlTypeString(this));
		}

		internal override void AddSqlCommandChangeColumnType(string tableName, UbiProperty property, 
		                                                    ColumnSchema currentColumnSchema, IList<string> sqlCommands)
		{
			UbiDomain newDomain = property.RawDomain;
			string statement = "ALTER TABLE " + BracketName(tableName) + " ALTER COLUMN " + BracketName(property.ColumnName) 
				 		+ " " + newDomain.GetSqlTypeString(this);
			sqlCommands.Add(statement);
		}
		
		internal override void AddSqlCommandRemoveColumn(string tableName, ColumnSchema column, IList<string> sqlCommands) 
		{
			sqlCommands.Add("ALTER TABLE " + BracketName(tableName) + " DROP COLUMN " + BracketName(column.Name));
		}

		internal void AddSqlCommandFixColumn(string tableName, UbiProperty property, ColumnSchema currentColumnSchema, 
		                                     IList<string> sqlCommands)
		{
			// The type change comes first. The nullable change is added only when the property
			// allows nulls.
			AddSqlCommandChangeColumnType(tableName, property, currentColumnSchema, sqlCommands);
			if (property.SqlColumnIsNullable)
				AddSqlCommandSetColumnAsNullable(tableName, property, currentColumnSchema, sqlCommands);
		}

		internal override void AddSqlCommandUpdateNullValues(string tableName, UbiProperty property, IList<string> sqlCommands)
		{
			// The property's own default wins. The domain default is used only when it is null.
			object defaultValue = property.DefaultValue;
			if (defaultValue == null)
				defaultValue = property.RawDomain.DefaultValue;
			string formattedDefaultValue = property.RawDomain.FormatSqlValue(this, defaultValue);
			sqlCommands.Add("UPDATE " + BracketName(tableName) + " SET " + BracketName(property.ColumnName) 
			                + " = " + formattedDefaultValue
			                + " WHERE " + BracketName(property.ColumnName) + " is NULL");
		}

		internal override void AddSqlCommandSetColumnAsNullable(string tableName, UbiProperty property, 
		                                                       ColumnSchema existingColumn, IList<string> sqlCommands)
		{
		}

		internal override void AddSqlCommandSetColumnAsNotNullable(string tableName, UbiProperty property, 
		                                                          ColumnSchema existingColumn, IList<string> sqlCommands)
		{
		}

		internal override void AddSqlCommandDeleteDefaultValue(string tableName, UbiProperty property, 
		                                                      ColumnSchema existingColumn, IList<string> sqlCommands)
		{
		}

		protected internal override bool SupportAlterColumn
		{
			get {return true;}
		}

		//=====================================================
		// Other miscellaneous methods
		//=====================================================
		
		protected void DropReferencingIndices(string tableName, ColumnSchema column, IList<string> sqlCommands)
		{
			// Each index dropped here is flagged, so later update and primary key steps skip their
			// own drop of it.
			if (column == null)
				return;
			foreach (IndexSchema index in column.ReferencingIndices)
			{
				if (index.DroppedByTableUpdate)
				{
				}
				else
				{
					if (index.IsPrimaryKey)
						AddSqlCommandDropPrimaryKey(tableName, index, sqlCommands);
					else
						AddSqlCommandDropIndex(tableName, index, sqlCommands);
					index.DroppedByTableUpdate = true;					
				}
			}
		}

		internal override bool HandlesDefaultValues 
		{
			get 
			{
				return true;
			}
		}
		
		public override bool HandlesIndices 
		{
			get 
			{
				return false;
			}
		}

		//=====================================================

		/// <returns>The database connection</returns>
		public static IDbConnection CreateConnection(string dsn, string login, string password)
		{	
			// Without a login, no credentials are added and the DSN's own settings apply. The
			// connection is already open when returned, and the caller owns it and must close it.
			string strConnection = "DSN=" + dsn + ";";
			if(login != null) strConnection += "UID=" + login + ";PWD=" + password + ";";
			IDbConnection conn = new System.Data.Odbc.OdbcConnection(strConnection);
			conn.Open();
			return conn;
		}

		/// <summary>
		/// Called for each new connection. It does nothing unless a dialect needs session setup.
		/// </summary>
		public override void InitConnection(UbiSqlConnection cnx) {}
		
		public override string DriverName
		{
			get { return "com.ms.jdbc.odbc.JdbcOdbcDriver"; }
		}

		public override String BracketName(String name) 
		{
			// A single name is bracketed whole. A dotted name is bracketed per part, e.g.
			// "dbo.Customer" gives "[dbo].[Customer]".
			string[] split = name.Split('.');
			if(split.Length == 1) return "[" + name + "]";
			return "[" + split[0] + "].[" + split[1] + "]";
		}

		/// <remarks>The names could be prepended with database name or server name etc. depending on
		/// the database name</remarks>
		public override string FullTableName(string name)
		{
			return name;
		}

		public override bool SupportsTimeoutSettings 
		{
			get 
			{
				return true;
			}
		}


		public override bool HasExtraColumns() 
		{
			return false;
		}

		public override bool AllowsUniqueIndex() 
		{
			return true;
		}

		public override string CountString
		{
			get
			{
				return "COUNT(*)" ;
			}
		}

		/**
		 * This property tells weither or not this Sgbd accepts SQL triggers that will be called from othe applications/drivers
		 */
		public override bool AllowsExternalTriggers
		{
			get
			{
				return false;
			}
		}

		/**
		 * Is the query string to be returned at the beginning or at the end of the final query string.
		 */

		protected internal override string GetSelectLimitClause(long limit)
		{
			return "";
		}

		protected internal virtual bool PlaceLimitClauseAtTheEndOfQuery 
		{
			get 
			{
				return false;
			}
		}

		/// <summary>
		/// A limit clause placed at the end of the query (MySQL's LIMIT) follows the ORDER BY.
		/// </summary>
		internal override string GetSqlQueryString(string selectClause, string fromClause, string whereClause, string orderByClause, long firstRow, long maxRows)
		{
			if (!PlaceLimitClauseAtTheEndOfQuery || maxRows < 0)
				return base.GetSqlQueryString(selectClause, fromClause, whereClause, orderByClause, firstRow, maxRows);
			return base.GetSqlQueryString(selectClause, fromClause, whereClause, orderByClause, firstRow, -1) + GetSelectLimitClause(maxRows);
		}

		internal virtual string GetSqlFromClause(String tableName) 
		{
			return GetSqlFromClause(tableName, false);
		}

		internal virtual string GetSqlFromClause(String[] subTableNames) 
		{
			return GetSqlFromClause(subTableNames, false);
		}

		internal virtual string GetSqlFromClause(String tableName, bool withlock) 
		{
			return "FROM " + tableName;
		}
			
		internal virtual string GetSqlFromClause(String[] subTableNames, bool withlock) 
		{
			return "FROM " + String.Join(", ", subTableNames);
		}
			
		internal override string GetSqlSchemaColumnClause(string tableName)
		{
			// Single quotes in the table name are doubled so the name stays one SQL literal.
			string escapedTableName = tableName == null ? null : tableName.Replace("'", "''");
			return "FROM INFORMATION_SCHEMA.columns where table_name='" + escapedTableName + "';";
		}

		protected internal virtual string GetIndexHint(UbiIndex index, bool asc)
		{
			return null;
		}

		public override string GetParameterString(Int32 offset, UbiDomain domain, UbiSqlConnection.ParameterUsageEnum usage)
		{
			// Parameters are numbered by offset, e.g. offset 3 gives "@P3".
			return "@P" + offset;
		}

		public override String TextTypeString 
		{
			get
			{
				return "NTEXT" ; // see http://www.connectionstrings.com/articles/show/appendix-a-data-type-mapping for other more efficient types... (not available in the SQLServerCE 90 Bytes page size limit .ado net driver)
			}
		}

		public override String MemoTypeString 
		{
			get
			{
				return "TEXT"; 
			}
		}


        public override string GetSqlName(string name)
        {
            return name;
        }

		public static string SqlNotNull 
		{
			get 
			{
				return "NOT NULL";
			}
		}
		
		
		public override bool IsNullValue(object val)
		{
			return (val == null) ;
		}

		protected internal override bool ForceNullableFlag(UbiProperty property) 
		{
			return false;
		}

		/// <summary>
		/// This function return true if the type are compatible and can be used even if they don't match
		/// dataColumn : column where the property is allready mapped
		/// propType : property
		/// forceFix : compare the table in the database and the propDomains. and return false if the type or size change.
		/// </summary>
		protected internal override bool VerifyColumnType(ColumnSchema dataColumn, UbiDomain propDomain, bool forceFix)
		{
			// Returns true when the column can hold the property as it is. Exact type matches are
			// compared on length and decimal settings only when column fixing is enabled or
			// forced.
			Type type = dataColumn.DataType;
			Type propType = propDomain.Type;
			// Example : For the Nullable Integer type : 'Nullable`1' will always fail so take 'Nullable`1[System.Int16]' and continue the test based on System.Int16.
			// Replace 'Nullable`1' by 'Nullable`1[System.Int16]'
			if (propDomain.IsNullable) 
			{
				// A nullable domain carries a Nullable<T> type, e.g. Nullable<Int16>. It is
				// compared through its underlying type, Int16.
				if (propType.IsGenericType) 
				{
					propType = propType.GetGenericArguments()[0]; // then it's equivalent to NULLABLE<T>.UNDERLYINGTYPE
				}
			}
			
			if (type == propType) 
			{
				
				if (SbfCacheConfigContainer.ExtFixColumns || forceFix)
				{
					int? scale, precision;
					
					if (type == typeof(string) && propType == typeof(string) &&
					    (dataColumn.MaxLength != propDomain.StorageSize && dataColumn.MaxLength > 0)) {
						return false;
					}
					
					if (type == typeof(decimal) && propType == typeof(decimal))
					{
						precision = dataColumn.DecimalPrecision;
						scale = dataColumn.DecimalScale;
						Core.UbiDecimal.Domain dm = (UbiDecimal.Domain)propDomain;
						// A scale or precision the database did not report is not compared.
						if( (scale != null && scale != dm.Scale) || (precision != null && precision != dm.Precision) ) 
							return false;
					}
				}
				
				return true;
			} 
			
			// Some differing types are still accepted: dates and timestamps in DateTime columns,
			// float in double columns, times in int columns and Guids in string columns.
			if ((propType == typeof(Valdera.Kernel.DateTime.UbiDate)) ||
			    (propType == typeof(Valdera.Kernel.DateTime.UbiTimestamp))) 
			{
				if (type == typeof(System.DateTime))
					return true;
			}

			if (propType == typeof(float))
			{
				if (type == typeof(double)) 
					return true;
			}

			if (propType == typeof(Valdera.Kernel.DateTime.UbiTime))
			{
				if (type == typeof(int))
					return true;
			}

			if (propType == typeof(System.Guid))
			{
				if (type == typeof(String))
					return true;
			}
			
			return false;
		}
		
		public virtual bool HasCustomDataColumns
		{
			get {return false;}
		}
		
		public virtual void InitCustomDataColumnDescriptors(UbiSqlConnection sqlConnection, UbiCache cache)
		{
		}

        public override void CreateTable(UbiSqlConnection cnx, string tableName)
        {
            throw new UbiException("NIY");
        }
        
        public override IEnumerable Query(UbiSqlConnection cnx, UbiBaseObject.Factory factory)
        {
            throw new UbiException("NIY");
        }

		protected internal override bool SupportEscalatedPrivileged 
		{
		    get {return false;} 
		}

		public override bool SupportNullableAttribute 
		{
			get
			{
				return false;
			}
		}

        public override bool SupportDbSort
        {
            get
            {
                return true;
            }
        }

        #region Connection strings builder methods

        internal override string GetPrefixForUrl()
        {
            return null;
        }

        internal override string GetArgsForUrl()
        {
            return null;
        }

        public override string GetUrl(string serverName, string databaseName)
        {
            // A null prefix or null arguments are written as empty text by string.Format, e.g.
            // ":server=S; database=D; ".
            return string.Format("{0}:server={1}; database={2}; {3}", GetPrefixForUrl(), serverName, databaseName, GetArgsForUrl());
        }

        public override void ParseDatabaseUrl(string databaseUrl, SbfSqlConnectionInfo connectionInfo)
        {
        }

		public override System.Configuration.ConnectionStringSettings BuildConnectionStringSettings(string name, SbfSqlConnectionInfo connectionInfo)
		{
			return null;
		}

		public override string Url
		{
			get
			{
				return UbiCache.DatabaseUrl;
			}
		}

        public override string Login
        {
            get
            {
                return UbiCache.DatabaseLogin;
            }
        }

        public virtual string Password
        {
            get
            {
                return Sage.Common.Tools.Base.SecureStringExtensions.ConvertToUnsecureString(UbiCache.DatabasePassword);
            }
        }
        #endregion

#if UBISQLDIALECT_SCHEMA_COPY // older copy of SbfSqlDialect.StringFunctionEnum (the base class one is used)
        [Serializable]
        public enum StringFunctionEnum
        {
			Left = 1,
			Right = 2,
			PatIndex = 3,
			Length = 4,
			Substring = 5
		}
#endif
		
        //not the same function names in SQL server...
        public override string GetStringFunction(StringFunctionEnum func)
		{
			// Maps to the function names used by SQL Server. Dialects with other names override
			// this. Unknown values throw.
			if (func == StringFunctionEnum.Left)
				return "LEFT";
			else if (func == StringFunctionEnum.Right)
				return "RIGHT";
			else if (func == StringFunctionEnum.PatIndex)
				return "PATINDEX";
			else if (func == StringFunctionEnum.Length)
				return "LEN";
			else if (func == StringFunctionEnum.Substring)
				return "SUBSTRING";
			else
				throw new UbiException("bad function: " + func);
		}
		
		public bool HasSqlSupport
		{
			get
			{
				// A dialect without a driver counts as supporting SQL.
				if (Driver == null)
					return true;
				return Driver.HasSqlSupport;
			}
		}
	
		/// <summary>
		/// Created on first access. Construction also registers the instance under "msaccess", so
		/// it takes part in the string comparison check like any other dialect.
		/// </summary>
		public static UbiSqlDialect MsAccess 
		{
			get
			{
				if (_msAccess == null)
					_msAccess = new UbiAccessDialect("MsAccess", false);
				return _msAccess;
			}
		}
		
		static UbiSqlDialect _msAccess;
		
		/// <summary>
		/// Same lazy creation as MsAccess, registered under "msaccesssource" with the second
		/// constructor argument set to true.
		/// </summary>
		public static UbiSqlDialect MsAccessSource 
		{
			get
			{
				if (_msAccessSource == null)
					_msAccessSource = new UbiAccessDialect("MsAccessSource", true);
				return _msAccessSource;
			}
		}
		
		static UbiSqlDialect _msAccessSource;
	
		private static readonly UbiHashtable _registeredDialects = new UbiHashtable();
	}
	/// \endcond
}
