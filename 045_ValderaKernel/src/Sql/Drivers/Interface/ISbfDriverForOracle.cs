/*
 * Extends ISbfDriver with one member, which builds an IDbConnection from a connection string.
 */
using System.Data;
using Valdera.Kernel.Sql;

namespace Valdera.Kernel.Sql.Drivers.Interface
{
    public interface ISbfDriverForOracle : ISbfDriver
    {
        IDbConnection CreateConnection(string connectionString);
    }
}
