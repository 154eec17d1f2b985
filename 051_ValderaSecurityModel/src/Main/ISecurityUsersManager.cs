/*
 * Enumerates security users and creates new SecurityUser instances for callers.
 */
namespace Valdera.Security.Model.Main {
	using System.Collections ;

	using Valdera.Kernel.Collections ;

	using Valdera.Security.Model.Core ;

	public interface ISecurityUsersManager {
		IEnumerable GetAllUsers();

		SecurityUser CreateUser();
	}
}
