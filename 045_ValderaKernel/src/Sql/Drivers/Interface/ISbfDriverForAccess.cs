/*
 * Extends ISbfDriver with one operation that takes a connection and a command string and hands
 * back a path string through an out parameter.
 */
using System.Data;
using Valdera.Kernel.Sql;

namespace Valdera.Kernel.Sql.Drivers.Interface
{
    public interface ISbfDriverForAccess : ISbfDriver
    {
        void ExecuteSpecialCommandViaDAO(IDbConnection connection, string specialCommand, out string dbFullPath);
    }
}
