namespace Valdera.Kernel.ServiceBus
{
	/// <summary>
	/// Settings of a service bus queue (none are read yet).
	/// </summary>
	public class SbfSbQueueSettings
	{
	}
}
