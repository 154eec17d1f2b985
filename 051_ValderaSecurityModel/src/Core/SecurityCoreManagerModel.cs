using System.Diagnostics.CodeAnalysis;
using Valdera.Kernel.Meta;
using Valdera.Security.Model.Main;

namespace Valdera.Security.Model.Core
{
	/// <summary>
	/// Model factory for the security core manager that SecurityModel.SecurityCoreModel returns.
	/// </summary>
	[System.Serializable, SuppressMessage("Microsoft.Usage", "CA2240:ImplementISerializableCorrectly")]
	public abstract class SecurityCoreManagerModel : SecuritySecurityTransactableModel
	{
		protected SecurityCoreManagerModel(UbiBaseWorld world, System.Type type, string name, string externalName)
			: base(world, type, name, externalName)
		{
			this.SetIsManager();
		}
	}
}
