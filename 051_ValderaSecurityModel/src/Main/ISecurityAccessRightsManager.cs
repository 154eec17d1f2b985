namespace Valdera.Security.Model.Main {
	using System.Collections ;

	using Valdera.Security.Model.Core ;

	/// <summary>
	/// Looks up access rights. GetAccessRight returns null rather than throwing when the name is
	/// unknown.
	/// </summary>
	public interface ISecurityAccessRightsManager {
		/// <summary>
		/// <p>
		/// Returns all access right instances.
		/// </p>
		/// </summary>

		IEnumerable GetAllAccessRights();

		/// <summary>
		/// <p>
		/// Returns an access right whose name is the one given as parameter. If no access right exists for the given name, the method returns NULL.
		/// </p>
		/// </summary>

		SecurityAccessRight GetAccessRight(string name);
	}
}
