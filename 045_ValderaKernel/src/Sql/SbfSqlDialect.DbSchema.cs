/*
 * Keeps an in-memory picture of a database's structure (tables, their columns and their indices)
 * that dialect subclasses fill from a live connection and that schema-upgrade code compares with
 * the object model. A DbSchema owns its TableSchema list. AddColumn, AddIndex and the PrimaryKey
 * setter each set the child's Table back reference, and IndexSchema.AddColumn also registers the
 * index on the column, so the links between columns and indices run both ways. Lookups by table,
 * column and index name ignore case and return null when nothing matches. ColumnSchema.SetDomain
 * turns the type, nullability, length and decimal settings read from the database into a domain.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Text;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Meta;

namespace Valdera.Kernel.Sql
{
    public abstract partial class SbfSqlDialect
    {

        #region Nested type: DbSchema

        /// <summary>
        /// Base for per-dialect readers of a database structure; subclasses implement the
        /// per-schema InitFromDb and register each table they find through AddTable.
        /// </summary>
        public abstract class DbSchema
        {
            private readonly List<TableSchema> _tables = new List<TableSchema>();

            internal TableSchema this[string tableName]
            {
                get
                {
                    // Precondition: tableName is not empty, because its first character is read.
                    // When the name starts with '[', every bracket is removed, not only the outer
                    // pair, so "[dbo].[Orders]" becomes "dbo.Orders" before it is compared with
                    // the stored names.
                    if (tableName[0] == '[')
                    {
                        StringBuilder result = new StringBuilder();
                        for (int i = 0; i < tableName.Length; i++)
                        {
                            if (tableName[i] != '[' && tableName[i] != ']')
                            {
                                result.Append(tableName[i]);
                            }
                        }
                        tableName = result.ToString();
                    }

                    // Linear search; the first table whose name matches, ignoring case, is
                    // returned, and null when none does.
                    foreach (TableSchema t in Tables)
                    {
                        if (t.Name.Equals(tableName, StringComparison.InvariantCultureIgnoreCase))
                            return t;
                    }
                    return null;
                }
            }

            /// <summary>
            /// Reads a single schema; the overload below passes a null schemaName when the
            /// connection has no schema name of its own.
            /// </summary>
            internal abstract void InitFromDb(UbiSqlConnection cnx, string schemaName, string filter);

            /// <summary>
            /// Fallback way to find a column's CLR type: it runs a query that returns no rows,
            /// reads the reader's metadata for the column and derives the domain from that type.
            /// Returns false, after logging an error, when the column is not in the result.
            /// </summary>
            protected bool OldColumnDataTypeRetrieval(UbiSqlConnection connection, ColumnSchema column)
            {
                // "WHERE 1 = 0" keeps the result empty, so only the column metadata comes back and
                // no data is read.
                using (UbiSqlResultSet rs = connection.ExecuteQuery("SELECT * FROM " +
                                                               connection.Dialect.GetSqlFromClause(false, connection.Dialect.BracketName(column.Table.Name)) + " WHERE 1 = 0"))
                {
                    IDataReader dataReader = rs.DataReader;

                    int fieldIndex;
                    try
                    {
                        // GetOrdinal throws when no column has that name; any exception here is
                        // treated as "column not found".
                        fieldIndex = dataReader.GetOrdinal(column.Name);
                    }
                    catch
                    {
                        UbiLog.Error("READ_DB_SCHEMA",
                            "Could not read infos about column '" + column.Table.Name + "'.'" + column.Name + "'");
                        return false;
                    }
                    // SetDomain reads IsNullable.Value and, for strings and decimals, MaxLength or
                    // precision and scale, so these must already be set on the column before this
                    // method is called.
                    column.DataType = dataReader.GetFieldType(fieldIndex);
                    column.SetDomain(column.DataType);
                }
                return true;
            }

            protected internal void AddTable(TableSchema table)
            {
                _tables.Add(table);
            }

            internal IEnumerable<TableSchema> Tables
            {
                get { return _tables; }
            }

            /// <summary>
            /// When the connection has no schema name, the null schema is read first; then every
            /// name in AllSchemaNames is read as well. All tables found land in the same list.
            /// </summary>
            internal virtual void InitFromDb(UbiSqlConnection cnx, string filter)
            {
                if (string.IsNullOrEmpty(cnx.ConnectionInfo.SchemaName))
                    InitFromDb(cnx, null, filter);

                foreach (string schemaName in cnx.ConnectionInfo.AllSchemaNames)
                    InitFromDb(cnx, schemaName, filter);
            }
        }

        #endregion

        #region Nested type: TableSchema

        /// <summary>
        /// One table as read from the database. Columns and ordinary indices are kept in insertion
        /// order. The primary key is held in its own field, so Indices does not return it unless it
        /// was also added through AddIndex.
        /// </summary>
        [DebuggerDisplay("Table {Name}")]
        public class TableSchema
        {
            private readonly List<ColumnSchema> _columns = new List<ColumnSchema>();
            private readonly List<IndexSchema> _indices = new List<IndexSchema>();
            private IndexSchema _primaryKey;

            internal TableSchema(string name)
            {
                Name = name;
            }

            /// <summary>
            /// Also sets the column's back reference, so a column points at the last table it was
            /// added to.
            /// </summary>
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
            /// Collects the indices that must be dropped and recreated because they use column,
            /// into lists the caller can share across several columns. The Contains checks keep an
            /// index from being queued twice when several changed columns share it. Each existing
            /// index is matched to the model index by name through the factory; an index the
            /// factory does not know is logged and queued for dropping with no replacement. The
            /// primary key is checked separately and replaced by factory.PrimaryKey.
            /// </summary>
            internal void RecreateReferencingIndices(UbiCache cache, UbiBaseObject.Factory factory, 
                ColumnSchema column, IList<IndexSchema> indicesToDelete, IList<UbiIndex> indicesToCreate)
            {
                foreach (IndexSchema index in Indices)
                {
                    if (index.UsesColumn(column) && !indicesToDelete.Contains(index))
                    {
                        indicesToDelete.Add(index);
                        UbiIndex indexToRecreate = factory.GetIndexByPrefixedName(cache, index.Name);
                        if (indexToRecreate == null)
                            UbiLog.Debug("TABLE_FIX : RecreateReferencingIndices - index = '" + index.Name + "' not found in factory '" + factory.Name + "'");
                        else
                            indicesToCreate.Add(indexToRecreate);
                    }
                }
                if (PrimaryKey != null && PrimaryKey.UsesColumn(column) && !indicesToDelete.Contains(PrimaryKey))
                {
                    indicesToDelete.Add(PrimaryKey);
                    indicesToCreate.Add(factory.PrimaryKey);
                }
            }

            /// <summary>
            /// Case-insensitive linear search that returns null when no column has that name.
            /// Unlike the table indexer, it does not strip brackets.
            /// </summary>
            internal ColumnSchema this[string columnName]
            {
                get
                {
                    foreach (ColumnSchema t in Columns)
                    {
                        if (t.Name.Equals(columnName, StringComparison.InvariantCultureIgnoreCase))
                            return t;
                    }
                    return null;
                }
            }

            public string Name { get; }

            internal IndexSchema PrimaryKey
            {
                get { return _primaryKey; }
                // value must not be null: the setter flags it as a primary key and points it at
                // this table.
                set
                {
                    _primaryKey = value;
                    value.IsPrimaryKey = true;
                    value.Table = this;
                }
            }

            internal IEnumerable<ColumnSchema> Columns
            {
                get { return _columns; }
            }

            internal IEnumerable<IndexSchema> Indices
            {
                get { return _indices; }
            }

            /// <summary>
            /// Same case-insensitive search as the column indexer, over the ordinary indices only;
            /// null when nothing matches.
            /// </summary>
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

            public override string ToString()
            {
                return "Table : " + Name;
            }
        }

        #endregion

        #region Nested type: ColumnSchema

        /// <summary>
        /// One column as read from the database. A null in any of its nullable properties means the
        /// dialect could not tell that fact.
        /// </summary>
        [DebuggerDisplay("Column {Name}")]
        public class ColumnSchema
        {
            /// <summary>
            /// Filled by IndexSchema.AddColumn; DropReferencingIndices walks this list to drop
            /// every index that uses the column.
            /// </summary>
            private readonly List<IndexSchema> _referencingIndices = new List<IndexSchema>();

            internal ColumnSchema(string name)
            {
                Name = name;
            }

            public TableSchema Table { get; set; }

            public string Name { get; }

            public Type DataType { get; internal set; }

            public UbiDomain Domain { get; protected internal set; }

            internal void AddReferencingIndices(IndexSchema index)
            {
                _referencingIndices.Add(index);
            }

            internal IEnumerable<IndexSchema> ReferencingIndices
            {
                get { return _referencingIndices; }
            }

            public bool IsComputed { get; set; }
            public bool? IsNullable { get; internal set; }
            public bool DroppedByTableUpdate { get; internal set; }

            /// <summary>
            /// The base column always reports no default value; a subclass may override this.
            /// </summary>
            public virtual bool HasDefaultValue
            {
                get { return false; }
            }

            public int? MaxLength { get; internal set; }
            public int? DecimalScale { get; internal set; }
            public int? DecimalPrecision { get; internal set; }

            /// <summary>
            /// A column whose nullability is not known (null) counts as up to date. Otherwise the
            /// read flag must equal the property's SqlColumnIsNullable.
            /// </summary>
            internal bool NullableFlagIsUpToDate(SbfSqlDialect dialect, UbiProperty property)
            {
                if (IsNullable != null)
                {
                    if (IsNullable.Value != property.SqlColumnIsNullable)
                        return false;
                }
                return true;
            }

            /// <summary>
            /// For example "Column 'Code', nullable, type=String"; a non-nullable column adds no
            /// nullability text.
            /// </summary>
            public override string ToString()
            {
                string str = "Column '" + Name + "'";
                if (DroppedByTableUpdate)
                    str += ", DROPPED";
                if (IsNullable != null)
                {
                    if (IsNullable.Value)
                        str += ", nullable";
                }
                if (DataType != null)
                    str += ", type=" + DataType.Name;
                if (HasDefaultValue)
                    str += ", hasDefaultValue";
                return str;
            }

            /// <summary>
            /// Maps the CLR type to a UbiType code and picks the domain through the overload below.
            /// </summary>
            protected internal void SetDomain(Type dataType)
            {
                SetDomain(UbiType.GetUbiTypeFromSystemType(dataType));
            }

            /// <summary>
            /// Precondition: IsNullable has a value, because every branch other than Memo,
            /// ByteArray and XmlDocument reads IsNullable.Value. An unknown type code throws.
            /// </summary>
            protected internal void SetDomain(byte ubiType)
            {
                switch (ubiType)
                {
                    case UbiType.Memo:
                        Domain = UbiMemo.DefaultDomain;
                        break;
                    case UbiType.ByteArray:
                        Domain = UbiByteArray.DefaultDomain;
                        break;
                    case UbiType.Guid:
                        Domain = IsNullable.Value ? UbiGuid.NullableDomain : UbiGuid.DefaultDomain;
                        break;
                    case UbiType.Boolean:
                        Domain = IsNullable.Value ? UbiBoolean.NullableDomain : UbiBoolean.DefaultDomain;
                        break;
                    case UbiType.XmlDocument:
                        Domain = UbiXmlDocument.DefaultDomain;
                        break;
                    case UbiType.String:
                        // A positive MaxLength gives a bounded string domain; for example,
                        // MaxLength 50 gives a domain of length 50. A null, zero or negative
                        // length falls back to a nullable-aware memo domain.
                        if (MaxLength != null && MaxLength.Value > 0)
                            Domain = UbiString.Domain.Make(MaxLength.Value, IsNullable.Value);
                        else
                            Domain = UbiMemo.Domain.Make(IsNullable.Value);
                        break;
                    case UbiType.StringUnicode:
                        // Unlike String, this case requires MaxLength to have a value. The other
                        // arguments fix upper-case comparison and no character constraint.
                        Domain = UbiString.Domain.Make(MaxLength.Value,
                            UbiString.Domain.CmpEnum.CmpUpper, UbiString.Domain.CharConstraintEnum.None, false, IsNullable.Value, true);
                        break;
                    case UbiType.Integer:
                        // The width is taken from DataType, so DataType must be set. Byte, short,
                        // int and long are tried in that order, and any other integer type throws.
                        if (UbiType.IsTypeByte(DataType))
                            Domain = IsNullable.Value ? UbiInteger.ByteDomain.MakeNullable() : UbiInteger.ByteDomain;
                        else
                            if (UbiType.IsTypeShort(DataType))
                                Domain = IsNullable.Value ? UbiInteger.NullableInt16Domain : UbiInteger.Int16Domain;
                            else
                                if (UbiType.IsTypeInt(DataType))
                                    Domain = IsNullable.Value ? UbiInteger.NullableInt32Domain : UbiInteger.Int32Domain;
                                else
                                    if (UbiType.IsTypeLong(DataType))
                                        Domain = IsNullable.Value ? UbiInteger.NullableInt64Domain : UbiInteger.Int64Domain;
                                    else
                                        throw new UbiException("Invalid integer type : " + DataType.FullName);
                        break;
                    case UbiType.Timestamp:
                        // A nullable column gets DefaultDomain and a non-nullable one gets
                        // NotNullableDomain.
                        Domain = IsNullable.Value ? UbiTimestamp.DefaultDomain : UbiTimestamp.NotNullableDomain;
                        break;
                    // Only double and decimal are accepted. A decimal needs both DecimalPrecision
                    // and DecimalScale, which go straight into the domain.
                    case UbiType.Real:
                        // The nullable and default domains are chosen the same way as for the
                        // other types here.
                        if (UbiType.IsTypeDouble(DataType))
                            Domain = IsNullable.Value ? UbiDouble.NullableDomain : UbiDouble.DefaultDomain;
                        else
                            if (UbiType.IsTypeDecimal(DataType))
                                Domain = UbiDecimal.Domain.Make(DecimalPrecision.Value, DecimalScale.Value, IsNullable.Value);
                            else
                                throw new UbiException("Invalid decimal type : " + DataType.FullName);
                        break;
                    default:
                        throw new UbiException("Invalid ubiType : " + ubiType);
                }
            }
        }

        #endregion

        #region Nested type: IndexSchema

        /// <summary>
        /// One index read from the database, with its columns in key order. Table is set by
        /// TableSchema.AddIndex or the PrimaryKey setter, and DroppedByTableUpdate is set by
        /// DropReferencingIndices.
        /// </summary>
        internal class IndexSchema
        {
            private readonly List<ColumnSchema> _columns = new List<ColumnSchema>();

            internal IndexSchema(string name, bool isUnique)
            {
                Name = name;
                IsUnique = isUnique;
            }

            internal TableSchema Table { get; set; }

            /// <summary>
            /// Compares by reference, so the ColumnSchema must be the same instance that was added,
            /// not merely one with an equal name.
            /// </summary>
            internal bool UsesColumn(ColumnSchema column)
            {
                foreach (ColumnSchema col in _columns)
                {
                    if (col == column)
                        return true;
                }
                return false;
            }

            internal bool DroppedByTableUpdate { get; set; }

            internal string Name { get; }

            internal bool IsUnique { get; }

            internal IEnumerable<ColumnSchema> Columns
            {
                get { return _columns; }
            }

            internal void AddColumn(ColumnSchema column)
            {
                _columns.Add(column);
                column.AddReferencingIndices(this);
            }

            internal bool IsPrimaryKey { get; set; }

            /// <summary>
            /// True only when the read index has the same number of columns as the model index,
            /// with names matching position by position (ignoring case), and the same primary-key
            /// flag. For example, a read index on (A, B) does not match a model index on (B, A).
            /// </summary>
            internal bool MatchesIndex(SbfSqlDialect dialect, UbiIndex index)
            {
                if (_columns.Count != index.Properties.Length)
                    return false;
                int i = 0;
                // When AllowsUniqueIndex is false, uniqueness is not compared, so an index that
                // differs only in being unique still matches.
                if (dialect.AllowsUniqueIndex() && index.IsUnique != IsUnique)
                    return false;
                if (index.IsPrimaryKey != IsPrimaryKey)
                    return false;
                foreach (ColumnSchema dataColumn in Columns)
                {
                    UbiProperty prop = index.Properties[i];
                    i++;
                    if (!prop.ColumnName.Equals(dataColumn.Name, StringComparison.InvariantCultureIgnoreCase))
                        return false;
                }
                return true;
            }

            public override string ToString()
            {
                string str = "Index : " + Name;
                if (IsUnique)
                    str += ", unique";
                return str;
            }
        }

        #endregion
    }
}
