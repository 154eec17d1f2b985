// Stands in for SQL Server Management Objects (Microsoft.SqlServer.Management.Smo/Common), whose
// NuGet package can't be restored here: a server's databases and running a batch in one of them,
// over the given SqlConnection.
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace Microsoft.SqlServer.Management.Common
{
    public class ServerConnection
    {
        public ServerConnection(SqlConnection sqlConnection)
        {
            SqlConnectionObject = sqlConnection;
        }

        public SqlConnection SqlConnectionObject { get; }
    }
}

namespace Microsoft.SqlServer.Management.Smo
{
    using Microsoft.SqlServer.Management.Common;

    public class Server
    {
        public Server(ServerConnection connection)
        {
            ConnectionContext = connection;
            Databases = new DatabaseCollection(this);
        }

        public ServerConnection ConnectionContext { get; }

        public DatabaseCollection Databases { get; }

        internal DataSet Execute(string databaseName, string sql)
        {
            SqlConnection cnx = ConnectionContext.SqlConnectionObject;
            if (cnx.State != ConnectionState.Open)
                cnx.Open();
            using (SqlCommand command = cnx.CreateCommand())
            {
                command.CommandText = "USE [" + databaseName.Replace("]", "]]") + "];\n" + sql;
                DataSet dataSet = new DataSet();
                new SqlDataAdapter(command).Fill(dataSet);
                return dataSet;
            }
        }
    }

    /// <summary>
    /// The databases of the server (sys.databases), by name.
    /// </summary>
    public class DatabaseCollection : IEnumerable
    {
        private readonly Server _server;

        internal DatabaseCollection(Server server)
        {
            _server = server;
        }

        /// <summary>
        /// Any name gives a new Database here, even one the server lacks, unlike SMO, whose indexer
        /// gives null for a name it doesn't find.
        /// </summary>
        public Database this[string name] => new Database(_server, name);

        public IEnumerator GetEnumerator()
        {
            List<Database> databases = new List<Database>();
            foreach (DataRow row in _server.Execute("master", "SELECT name FROM sys.databases").Tables[0].Rows)
                databases.Add(new Database(_server, (string)row[0]));
            return databases.GetEnumerator();
        }
    }

    public class Database
    {
        private readonly Server _server;

        internal Database(Server server, string name)
        {
            _server = server;
            Name = name;
        }

        public string Name { get; }

        public DataSet ExecuteWithResults(string sqlCommand)
        {
            return _server.Execute(Name, sqlCommand);
        }
    }
}
