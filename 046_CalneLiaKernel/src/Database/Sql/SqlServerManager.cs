using System;
using System.Data.SqlClient;
using System.Net;
using System.Security;
using CalneLia.Core.Log;

namespace CalneLia.Kernel.Database.Sql
{
    /// <summary>
    /// Access to the SQL Server of the site with one login: runs orders on a base, changes the
    /// login's password; the errors are kept in AddTreatError.
    /// </summary>
    public class SqlServerManager : ISqlServerManager
    {
        private readonly string serverName;
        private readonly string dataBaseName;

        public SqlServerManager(string serverName, string dataBaseName, string sqlUser, SecureString sqlPassword)
            : this(null, serverName, dataBaseName, sqlUser, sqlPassword)
        {
        }

        public SqlServerManager(ILogger logger, string serverName, string dataBaseName, string sqlUser, SecureString sqlPassword)
        {
            this.serverName = serverName;
            this.dataBaseName = dataBaseName;
            SqlUser = sqlUser;
            SqlPassword = sqlPassword;
            AddTreatError = new AddTreatError(logger);
        }

        public string SqlUser { get; }

        public SecureString SqlPassword { get; }

        public AddTreatError AddTreatError { get; }

        public string ConnectionStringWithoutPassword
        {
            get { return new SqlConnectionStringBuilder { DataSource = serverName, InitialCatalog = dataBaseName, UserID = SqlUser }.ConnectionString; }
        }

        /// <summary>
        /// True when the site names a SQL server and a base.
        /// </summary>
        public bool IsUsed()
        {
            return !string.IsNullOrEmpty(serverName) && !string.IsNullOrEmpty(dataBaseName);
        }

        private string ConnectionString(string baseName)
        {
            return new SqlConnectionStringBuilder
            {
                DataSource = serverName,
                InitialCatalog = baseName,
                UserID = SqlUser,
                Password = new NetworkCredential(string.Empty, SqlPassword).Password
            }.ConnectionString;
        }

        /// <summary>
        /// Runs the order on the base; false, with the error kept, when it fails.
        /// </summary>
        public bool ExecuteCommandSql(string commandSql, string baseName)
        {
            try
            {
                using (SqlConnection connection = new SqlConnection(ConnectionString(baseName)))
                using (SqlCommand command = new SqlCommand(commandSql, connection))
                {
                    connection.Open();
                    command.ExecuteNonQuery();
                }
                return true;
            }
            catch (Exception ex)
            {
                AddTreatError.AddError("ExecuteCommandSql", ex, () => baseName);
                return false;
            }
        }

        /// <summary>
        /// Gives the login a new password on the server.
        /// </summary>
        public bool ModifyPassword(string newPassword)
        {
            try
            {
                SqlConnection.ChangePassword(ConnectionString(dataBaseName), newPassword);
                return true;
            }
            catch (Exception ex)
            {
                AddTreatError.AddError("ModifyPassword", ex, () => SqlUser);
                return false;
            }
        }
    }
}
