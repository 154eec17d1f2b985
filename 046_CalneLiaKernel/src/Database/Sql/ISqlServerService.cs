/*
 * Defines SQL Server access: queries return DataTables, and commands and stored procedures run
 * with or without a SqlParameter list. Credentials are exposed with the password as a
 * SecureString, beside a connection string without it.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Security;

namespace CalneLia.Kernel.Database.Sql
{
    /// <summary>
    /// Database kinds numbered 0 to 2 by declaration order: TypeAccess, TypeMsde, TypeMySql.
    /// </summary>
    public enum typeSGDB
    {
        TypeAccess = 0,
        TypeMsde,
        TypeMySql
    }

    public interface ISqlServerService
    {
        string ConnectionStringWithoutPassWord { get; }

        string SqlUser
        {
            get;
        }

        SecureString SqlPswd
        {
            get;
        }

        /// <summary>
        /// Reads the column named columnName from a DataRow as type T.
        /// </summary>
        T GetValueFieldDataRow<T>(DataRow source, string columnName);

        DataTable Select(string query, List<SqlParameter> parameters, string tableName);

        DataTable Select(string query, string tableName);

        void Execute(string query, List<SqlParameter> parameters);

        void ExecuteStoredProc(string query);

        void ExecuteStoredProc(string query, List<SqlParameter> parameters);

        void Execute(string query);

        bool TestConnection();
    }
}
