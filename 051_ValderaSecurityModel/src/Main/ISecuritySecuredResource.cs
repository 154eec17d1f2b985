namespace Valdera.Security.Model.Main {

	using Valdera.Kernel.Collections ;

	using Valdera.Security.Model.Core ;

	/// <summary>
	/// <p>
	/// ubimodel.security.ISecuritySecuredResource
	/// </p>
	/// <p>
	/// This interface is implemented by security secured resources.
	/// Note that much care must be taken when using it and making a class implement it.
	/// </p>
	/// </summary>

	public interface ISecuritySecuredResource {
		/// <summary>
		/// <p>
		/// Each class implementing this interface must state which access right is needed to access a once that has been binded to this resource.
		/// </p>
		/// </summary>

		SecurityAccessRight AccessRight { get; }
	}
}
