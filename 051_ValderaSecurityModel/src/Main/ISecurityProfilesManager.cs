namespace Valdera.Security.Model.Main {
	using System.Collections ;

	using Valdera.Security.Model.Core ;

	/// <summary>
	/// Looks up profiles. GetProfile returns null rather than throwing when the name is unknown.
	/// </summary>
	public interface ISecurityProfilesManager {
		/// <summary>
		/// <p>
		/// Returns all security profile instances.
		/// </p>
		/// </summary>

		IEnumerable GetAllProfiles();

		/// <summary>
		/// <p>
		/// Returns a security profile whose name is the one given as parameter. If no profile exists for the given name, the method returns NULL.
		/// </p>
		/// </summary>

		SecurityProfile GetProfile(string name);
	}
}
