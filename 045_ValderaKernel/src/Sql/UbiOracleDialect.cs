/*
 * Oracle dialect of the SQL layer. It returns the Oracle driver, wraps names in double quotes, and
 * supplies a schema object that rebuilds the list of tables and columns from USER_TAB_COLUMNS and
 * then fills in the column types.
 */
namespace Valdera.Kernel.Sql
{
    using System;
    using Valdera.Kernel.Sql.Drivers;
    using Valdera.Kernel.Sql.Drivers.Interface;

    /// <summary>
    /// Oracle, through the Oracle driver plug-in: quoted names, and the schema read from the
    /// data dictionary of the connected user.
    /// </summary>
    public class UbiOracleDialect : UbiSqlDialect
    {
        protected internal UbiOracleDialect(string name) : base(name)
        {
        }

        public override ISbfDriver Driver
        {
            get { return SbfSqlDriversManager.Instance.Oracle; }
        }

        public override string BracketName(string name)
        {
            // For example ORDERS becomes "ORDERS" with the quotes, so Oracle matches the name
            // exactly as written, case included.
            return "\"" + name + "\"";
        }

        protected internal override DbSchema CreateEmptyDatabaseSchema()
        {
            return new OracleDbSchema();
        }

        sealed class OracleDbSchema : DbSchema
        {
            internal override void InitFromDb(UbiSqlConnection cnx, string dbSchemaName, string filter)
            {
                TableSchema currentTable = null;
                // The ORDER BY keeps each table's rows together and in column order. The grouping
                // below depends on it, since a table name seen again after another table's rows
                // would start a second table.
                using (UbiSqlResultSet rs = cnx.ExecuteQuery("SELECT TABLE_NAME, COLUMN_NAME, NULLABLE FROM USER_TAB_COLUMNS ORDER BY TABLE_NAME, COLUMN_ID"))
                    while (rs.MoveNext())
                    {
                        string tableName = rs.GetString(0);
                        // A new table starts whenever the name differs from the previous row's.
                        if (currentTable == null || tableName != currentTable.Name)
                        {
                            currentTable = new TableSchema(tableName);
                            AddTable(currentTable);
                        }
                        ColumnSchema column = new ColumnSchema(rs.GetString(1));
                        currentTable.AddColumn(column);
                        // Oracle reports Y or N here; anything but Y, in any case, makes the
                        // column not nullable.
                        column.IsNullable = String.Equals(rs.GetString(2), "Y", StringComparison.InvariantCultureIgnoreCase);
                    }

                // The column types are read from an empty select on each table.
                foreach (TableSchema table in Tables)
                    foreach (ColumnSchema column in table.Columns)
                        OldColumnDataTypeRetrieval(cnx, column);
            }
        }
    }
}
