/*
 * Declares a manager whose only member beyond its UbiManager base is the main paie manager.
 */
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.PlanPaie.Editions
{
	/// <summary> IEditionsManager </summary>
	public interface IEditionsManager : UbiManager
	{
		AlteTra.Model.Main.IPaieMainManager MainManager { get; }
	}
}
