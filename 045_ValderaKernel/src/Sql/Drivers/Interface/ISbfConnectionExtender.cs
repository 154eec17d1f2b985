namespace Valdera.Kernel.Sql.Drivers.Interface
{
	/// <summary>
	/// What a driver adds to a connection (Azure table store).
	/// </summary>
	public interface ISbfConnectionExtender
	{
	}
}
