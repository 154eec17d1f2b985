namespace Valdera.Kernel.Services
{
	/// <summary>
	/// Represents the basic services made available to every object
	/// in the SBF. It only exposes a name.
	/// </summary>
	public interface ISbfService
	{
		/// <summary>
		/// The name under which the service identifies itself.
		/// </summary>
		string ServiceName { get; }
	}
}
