namespace Valdera.Security.Model.Core {
	using Valdera.Security.Model.Main ;

	/// <summary>
	/// Interface of the persistent class SecuritySecurityPrincipal whose collections
	/// SecuritySecurityPrincipalModel builds.
	/// </summary>
	public interface SecuritySecurityPrincipal : ISecuritySecurityTransactable {
	}
}
