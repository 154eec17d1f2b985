/*
 * Creates a connection from a connection string and returns it as a plain object.
 */
namespace Valdera.Kernel.Sql.Drivers.Interface
{
	public interface ISbfDriverForSData : ISbfDriver
	{
		object CreateConnection(string connectionString);
	}
}
