// Stands in for Tools.DbReplication (the maker's database replication tool, not available):
// copies the rows of every table of a source database into the same tables of a target database.
using System;
using System.Collections.Generic;
using System.Data;
using Valdera.Kernel.Core;
using Valdera.Kernel.Sql;

namespace Tools.DbReplication
{
    public class DbRepDatabaseProcess
    {
        private readonly SbfSqlConnectionInfo _source;
        private readonly SbfSqlConnectionInfo _target;

        public DbRepDatabaseProcess(SbfSqlConnectionInfo source, SbfSqlConnectionInfo target)
        {
            _source = source;
            _target = target;
        }

        /// <summary>
        /// Copies each source table into the target table of the same name; a table missing in the
        /// target, or a failed copy, is added to the errors.
        /// </summary>
        public void Execute(UbiErrorContainer errors)
        {
            using (UbiSqlConnection source = new UbiSqlConnection(_source))
            using (UbiSqlConnection target = new UbiSqlConnection(_target))
            {
                foreach (string table in source.Dialect.GetTableNames(source))
                {
                    if (!target.HasTable(table))
                    {
                        errors.AddError("Table " + table + " is missing in the target database");
                        continue;
                    }
                    try
                    {
                        CopyTable(source, target, table);
                    }
                    catch (Exception e)
                    {
                        errors.AddError("Table " + table + " : " + e.Message);
                    }
                }
            }
        }

        private static void CopyTable(UbiSqlConnection source, UbiSqlConnection target, string table)
        {
            var rows = new List<object[]>();
            string[] columns;
            using (IDataReader reader = source.ExecuteReader("select * from " + table))
            {
                columns = new string[reader.FieldCount];
                for (int i = 0; i < columns.Length; i++)
                    columns[i] = reader.GetName(i);
                while (reader.Read())
                {
                    var values = new object[columns.Length];
                    reader.GetValues(values);
                    rows.Add(values);
                }
            }
            foreach (object[] values in rows)
            {
                using (IDbCommand command = target.CreateCommand())
                {
                    var names = new string[columns.Length];
                    for (int i = 0; i < columns.Length; i++)
                    {
                        IDbDataParameter parameter = command.CreateParameter();
                        parameter.ParameterName = "@p" + i;
                        parameter.Value = values[i];
                        command.Parameters.Add(parameter);
                        names[i] = parameter.ParameterName;
                    }
                    command.CommandText = "insert into " + table + " (" + string.Join(", ", columns) + ") values (" + string.Join(", ", names) + ")";
                    command.ExecuteNonQuery();
                }
            }
        }
    }
}
