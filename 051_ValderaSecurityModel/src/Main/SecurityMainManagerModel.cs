/*
 * Abstract base for the security main manager model, passing world, type and name unchanged to the
 * kernel's main manager factory and adding no state.
 */
using System.Diagnostics.CodeAnalysis;
using Valdera.Kernel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using UbiDomain = Valdera.Kernel.Meta.UbiDomain;

namespace Valdera.Security.Model.Main
{
	[System.Serializable, SuppressMessage("Microsoft.Usage", "CA2240:ImplementISerializableCorrectly")]
	public abstract class SecurityMainManagerModel : Valdera.Kernel.Meta.SbfBaseMainManager.Factory
	{
        protected SecurityMainManagerModel(Valdera.Kernel.Meta.UbiBaseWorld world, System.Type type, string name)
        : base(world, type, name)
        {
        }
    }
}
