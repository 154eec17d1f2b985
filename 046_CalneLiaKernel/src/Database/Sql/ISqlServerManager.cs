/*
 * Internal interface to change the SQL Server password, run a named SQL command, and expose an
 * AddTreatError value.
 */
using CalneLia.Core.Log;

namespace CalneLia.Kernel.Database.Sql
{
    interface ISqlServerManager
    {
        bool ModifyPassword(string newPassword);

        bool ExecuteCommandSql(string commandSql, string functionName);

        AddTreatError AddTreatError
        {
            get;
        }
    }
}
