/*
 * Extends ISbfDriver with a liveness check and a connection factory, both driven by a connection
 * string, and with table-name listing over a UbiSqlConnection.
 */
using System.Data;
using Valdera.Kernel.Sql;
using Valdera.Kernel.Core;

namespace Valdera.Kernel.Sql.Drivers.Interface
{
    public interface ISbfDriverForMySql : ISbfDriver
    {
        bool StandaloneServerIsAlive(string connectionString);
        IDbConnection CreateConnection(string connectionString);
        string[] GetTableNames(UbiSqlConnection cnx);
    }
}
