/*
 * SQL Server CE driver that opens, creates, repairs and checks a database by connection string. It
 * also builds that string from connection info and sets the parameter type for memo values.
 */
using System.Data;
using Sage.Common.Tools.Plugins;

namespace Valdera.Kernel.Sql.Drivers.Interface
{
	public interface ISbfDriverForSqlServerCE : ISbfDriver
	{
		IDbConnection CreateConnection(string connectionString);
		void CreateDataBase(string connectionString);
		void RepairDataBase(string connectionString);
		int CheckConnection(string connectionString);

		string GetConnectionString(SbfSqlConnectionInfo connectionInfo);
		void SetDbTypeForMemo(IDbDataParameter parameter);
	}
}
