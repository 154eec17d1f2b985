/*
 * Joins the kernel main manager with a service container provider and adds access to the security
 * core manager.
 */
namespace Valdera.Security.Model.Main {
	using Sage.Common.Tools.Services ;

	using Valdera.Kernel ;
	using Valdera.Kernel.Meta ;

	using Valdera.Security.Model.Core ;

	public interface ISecurityMainManager : UbiMainManager, ISctServiceContainerProvider {
		/// <summary>
		/// <p>
		/// The SecurityCoreManager property
		/// </p>
		/// </summary>

		ISecurityCoreManager SecurityCoreManager { get; }
	}
}
