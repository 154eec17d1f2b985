/*
 * Base contract for external data: a Code string with a value exposed as nullable long, raw object
 * and UbiVariant; the bulletin and establishment variants each add only their owner's Guid.
 */
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.LienPaieExterne
{
	public interface IDonneeExterne : AlteTra.Model.Main.IPaieTransactable, Valdera.Kernel.Meta.UbiTransactable, Valdera.Kernel.Meta.UbiPropertyContainer, Valdera.Kernel.Meta.UbiBindable, Valdera.Kernel.Meta.UbiClassInstance, Valdera.Kernel.Core.UbiScriptable, Valdera.Kernel.Meta.IUbiInstanceIdHolder
	{
		string Code
		{
			get;
			set;
		}

		System.Nullable<long> ValeurDomaine
		{
			get;
			set;
		}

		object ValeurStockee
		{
			get;
			set;
		}

		Valdera.Kernel.Core.UbiVariant Valeur
		{
			get;
			set;
		}
	}
}
