/*
 * Extends ISbfDriver with building connections and creating databases from a connection string,
 * and with returning an ISbfDialect.
 */
using System.Data;
using Valdera.Kernel.Sql;

namespace Valdera.Kernel.Sql.Drivers.Interface
{
    public interface ISbfDriverForSQLite : ISbfDriver
    {
        IDbConnection CreateConnection(string connectionString);
        ISbfDialect GetDialect();
        void CreateDataBase(string connectionString);
    }
}
