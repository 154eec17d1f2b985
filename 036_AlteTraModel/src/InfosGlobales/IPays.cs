/*
 * Describes a country record as four settable strings, Code, Libelle, Nationalite and CodeISO2, on
 * the shared Valdera transactable and bindable contracts.
 */
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.InfosGlobales
{
	public interface IPays : AlteTra.Model.Main.IPaieTransactable, Valdera.Kernel.Meta.UbiTransactable, Valdera.Kernel.Meta.UbiPropertyContainer, Valdera.Kernel.Meta.UbiBindable, Valdera.Kernel.Meta.UbiClassInstance, Valdera.Kernel.Core.UbiScriptable, Valdera.Kernel.Meta.IUbiInstanceIdHolder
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

		string Nationalite
		{
			get;
			set;
		}

		string CodeISO2
		{
			get;
			set;
		}
	}
}
