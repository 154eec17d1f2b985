/*
 * Describes a family-situation record as a settable Code and Libelle pair, on the same Valdera
 * transactable and bindable contracts as the other reference types here.
 */
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.InfosGlobales
{
	public interface ISituationFamiliale : AlteTra.Model.Main.IPaieTransactable, Valdera.Kernel.Meta.UbiTransactable, Valdera.Kernel.Meta.UbiPropertyContainer, Valdera.Kernel.Meta.UbiBindable, Valdera.Kernel.Meta.UbiClassInstance, Valdera.Kernel.Core.UbiScriptable, Valdera.Kernel.Meta.IUbiInstanceIdHolder
	{
		string Code
		{
			get;
			set;
		}

		string Libelle
		{
			get;
			set;
		}
	}
}
