using System;
using System.Data;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Xml;
using System.Xml;

namespace Valdera.Kernel.Sql
{
    /// <summary>
    /// This class encapsulates a SqlDataReader 
    /// </summary>
    public sealed class UbiSqlResultSet : UbiObject, IDisposable
    {
        #region Fields
        /// <summary>
        /// Row values cached by InitValues; null means the current row has not been read yet.
        /// </summary>
        private object[] _values;
        #endregion
        /// <summary>
        /// Initializes a new instance of the <see cref="UbiSqlResultSet"/> class.
        /// </summary>
        /// <param name="reader">Query result.</param>
        public UbiSqlResultSet(IDataReader reader, string sql)
        {
            DataReader = reader;
            SqlQuery = sql;
        }

        /// <summary>
        /// Closes this instance.
        /// </summary>
        public void Close()
        {
            if (DataReader != null)
                DataReader.Dispose();
            DataReader = null;
        }

        /// <summary>
        /// Advances read cursor.
        /// </summary>
        /// <returns><value>true</value> if the next line is non empty. Otherwise, <value>false</value></returns>
        public bool MoveNext()
        {
            // Dropping the cache here makes the next getter reload values for the new row instead
            // of returning the previous row's values.
            _values = null;
            return DataReader.Read();
        }

        /// <summary>
        /// Retrieve column's types.
        /// </summary>
        /// <param name="index">Column's ordinal</param>
        /// <returns>The type if any</returns>
        /// <remarks>This is used for debug purpose only to log the argument that have been passed to stored procedures.</remarks>
        public Type GetFieldType(int index)
        {
            return DataReader.GetFieldType(index);
        }

        /// <summary>
        /// Initializes the col values.
        /// </summary>
        private void InitValues()
        {
            // Values are fetched once per row, so several getters on one row cost a single
            // GetValues call.
            if (_values != null) return;
            _values = new object[DataReader.FieldCount];
            DataReader.GetValues(_values);
        }

        /// <summary>
        /// Retrieves the addressed column.
        /// </summary>
        /// <param name="index">An integer that indicates the column ordinal</param>
        /// <returns>An object that contains the column value</returns>
        public object GetValue(int index)
        {
            InitValues();
            return _values[index];
        }

        /// <summary>
        /// Retrieves all columns of the current row in an array.
        /// </summary>
        /// <returns>the array of all columns of the current row</returns>
        public object[] GetValues()
        {
            InitValues();
            // The cached array itself is returned, so a caller that writes into it changes what
            // later getters on this row return.
            return _values;
        }

        /// <summary>
        /// Determines whether the specified database <value>NULL</value>.
        /// </summary>
        /// <param name="index">An integer that indicates the column ordinal</param>
        /// <returns>
        /// 	<c>true</c> if the specified database is <value>NULL</value>; otherwise, <c>false</c>.
        /// </returns> 
        public bool IsNull(int index)
        {
            // Every getter below maps DBNull to a default (0, false, null, Guid.Empty or
            // DateTimeNull), so a NULL column cannot be told apart from a stored default without
            // calling this first.
            return GetValue(index) == DBNull.Value;
        }

        /// <summary>
        /// Gets the boolean.
        /// </summary>
        /// <param name="index">An integer that indicates the column ordinal</param>
        /// <returns>An object that contains the column value</returns>
        public bool GetBoolean(int index)
        {
            object obj = GetValue(index);
            if (obj == DBNull.Value) return false;
            return (bool)obj;
        }

        /// <summary>
        /// Gets the XML document.
        /// </summary>
        /// <param name="index">The index.</param>
        public XmlDocument GetXmlDocument(int index)
        {
            object obj = GetValue(index);
            if (obj == DBNull.Value) return null;
            return UbiXml.ParseXml((string)obj);
        }

        /// <summary>
        /// Gets the string.
        /// </summary>
        /// <param name="index">An integer that indicates the column ordinal</param>
        /// <returns>An object that contains the column value</returns>
        public string GetString(int index)
        {
            object obj = GetValue(index);
            if (obj == DBNull.Value) return null;
            return (string)obj;
        }

        /// <summary>
        /// Gets the short.
        /// </summary>
        /// <param name="index">An integer that indicates the column ordinal</param>
        /// <returns>An object that contains the column value</returns>
        public short GetShort(int index)
        {
            object obj = GetValue(index);
            if (obj == DBNull.Value) return 0;
            if (obj is short) return (short)obj;
            // The decimal case is checked before the general conversion because some providers
            // return integer columns as decimal; the cast truncates, so 12.9 becomes 12.
            if (obj is decimal) return (short)(decimal)obj;
            string text = obj as string;
            // A string column is parsed, so "42" gives 42 and text that is not a number throws.
            if (text != null) return Convert.ToInt16(text);
            return Convert.ToInt16(obj);
        }

        /// <summary>
        /// Gets the byte.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <returns>An object that contains the column value</returns>
        public byte GetByte(int index)
        {
            object obj = GetValue(index);
            if (obj == DBNull.Value) return 0;
            if (obj is byte) return (byte)obj;
            // These casts are unchecked: an int of 300 becomes 44 instead of throwing.
            if (obj is short) return (byte)(short)obj;
            if (obj is int) return (byte)(int)obj;
            if (obj is decimal) return (byte)(decimal)obj;
            return (byte)Convert.ToInt32(obj);
        }

        /// <summary>
        /// Gets the bytes.
        /// </summary>
        /// <param name="index">An integer that indicates the column ordinal</param>
        /// <returns>An object that contains the column value</returns>
        public byte[] GetBytes(int index)
        {
            Object obj = GetValue(index);
            if (obj == DBNull.Value) return null;
            return (byte[])obj;
        }

        /// <summary>
        /// Gets the S byte.
        /// </summary>
        /// <param name="index">An integer that indicates the column ordinal</param>
        /// <returns>An object that contains the column value</returns>
        [Obsolete("use GetByte instead")]
        public sbyte GetSByte(int index)
        {
            Object obj = GetValue(index);
            if (obj == DBNull.Value) return 0;
            return (sbyte)obj;
        }

        /// <summary>
        /// Gets the unique identifier.
        /// </summary>
        /// <param name="index">An integer that indicates the column ordinal</param>
        /// <returns>An object that contains the column value</returns>
        public Guid GetGuid(int index)
        {
            Object obj = GetValue(index);
            if (obj == DBNull.Value) return Guid.Empty;
            string text = obj as string;
            if (text != null)
            {
                // Text columns holding a GUID are parsed, so a GUID stored as text reads the same
                // as a native one.
                return new Guid(text);
            }
            return (Guid)obj;
        }

        /// <summary>
        /// Gets the int.
        /// </summary>
        /// <param name="index">An integer that indicates the column ordinal</param>
        /// <returns>An object that contains the column value</returns>
        public int GetInt(int index)
        {
            object obj = GetValue(index);
            if (obj == DBNull.Value) return 0;
            if (obj is int) return (int)obj;
            if (obj is decimal) return (int)(decimal)obj;
            // The exact-type test means only a boxed short takes this path; other small types fall
            // through to Convert.ToInt32.
            if (obj.GetType() == typeof(short)) return (short)obj;
            return Convert.ToInt32(obj);
        }

        /// <summary>
        /// Gets the long.
        /// </summary>
        /// <param name="index">An integer that indicates the column ordinal</param>
        /// <returns>An object that contains the column value</returns>
        public long GetLong(int index)
        {
            object obj = GetValue(index);
            if (obj == DBNull.Value) return 0;
            if (obj is long) return (long)obj;
            // Casting decimal to long truncates toward zero and throws if the value is out of
            // range.
            if (obj is decimal) return (long)(decimal)obj;
            if (obj is int) return (int)obj;
            if (obj is short) return (short)obj;
            return Convert.ToInt64(obj);
        }

        /// <summary>
        /// Gets the float.
        /// </summary>
        /// <param name="index"> An integer that indicates the column ordinal</param>
        /// <returns>An object that contains the column value</returns>
        public float GetFloat(int index)
        {
            object obj = GetValue(index);
            if (obj == DBNull.Value) return 0;
            if (obj is float) return (float)obj;
            if (obj is decimal) return (float)(decimal)obj;
            return Convert.ToSingle(obj);
        }

        /// <summary>
        /// Gets the double.
        /// </summary>
        /// <param name="index"> An integer that indicates the column ordinal</param>
        /// <returns>An object that contains the column value</returns>
        public double GetDouble(int index)
        {
            object obj = GetValue(index);
            if (obj == DBNull.Value) return 0.0;
            if (obj is double) return (double)obj;
            if (obj is decimal) return (double)(decimal)obj;
            if (obj is float) return (float)obj;
            return Convert.ToDouble(obj);
        }

        /// <summary>
        /// Gets the decimal.
        /// </summary>
        /// <param name="index"> An integer that indicates the column ordinal</param>
        /// <returns>An object that contains the column value</returns>
        public decimal GetDecimal(int index)
        {
            object obj = GetValue(index);
            if (obj == DBNull.Value) return 0.0M;
            if (obj is decimal) return (decimal)obj;
            // Casting a double or float to decimal throws if the value is NaN, infinite or beyond
            // the decimal range.
            if (obj is double) return (decimal)(double)obj;
            if (obj is float) return (decimal)(float)obj;
            return Convert.ToDecimal(obj);
        }

        /// <summary>
        /// Gets the date time.
        /// </summary>
        /// <param name="index"> An integer that indicates the column ordinal</param>
        /// <returns>An object that contains the column value</returns>
        public System.DateTime GetDateTime(int index)
        {
            object obj = GetValue(index);
            // A NULL date comes back as the shared DateTimeNull marker, so callers compare against
            // that value, not default(DateTime).
            if (obj == DBNull.Value) return UbiTimestamp.DateTimeNull;
            return (System.DateTime)obj;
        }

        /// <summary>
        /// Gets the text.
        /// </summary>
        /// <param name="index"> An integer that indicates the column ordinal</param>
        /// <returns>An object that contains the column value</returns>
        public string GetText(int index)
        {
            object obj = GetValue(index);
            if (obj == DBNull.Value) return null;
            return (string)obj;
        }

        /// <summary>
        /// Gets the schema table.
        /// </summary>
        /// <returns>a schema table instance</returns>
        public DataTable GetSchemaTable()
        {
            return DataReader.GetSchemaTable();
        }

        /// <summary>
        /// Gets a column's ordinal.
        /// </summary>
        /// <param name="columnName">Column name.</param>
        /// <returns>An integer indicates the column ordinal.</returns>
        public int GetOrdinal(string columnName)
        {
            return DataReader.GetOrdinal(columnName);
        }

        #region properties

        public string SqlQuery { get; }

        /// <summary>
        /// Gets the field count.
        /// </summary>
        /// <value>The field count.</value>
        public int FieldCount
        {
            get { return DataReader.FieldCount; }
        }

        /// <summary>
        /// Gets or sets the data reader.
        /// </summary>
        /// <value>The data reader.</value>
        public IDataReader DataReader { get; private set; }

    #endregion

        /// <summary>
        /// Dispose and Close are the same, and both may be called more than once.
        /// </summary>
        public void Dispose()
        {
            Close();
        }
    }
}
