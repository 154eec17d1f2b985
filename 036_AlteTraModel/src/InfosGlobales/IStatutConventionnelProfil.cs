/*
 * Extends IProfil with a back link to one convention status, stored both as the Guid
 * IdStatutConventionnel and as the IStatutConventionnel object, the counterpart of
 * IStatutConventionnel.StatutConventionnelProfil, hidden from property browsing.
 */
using System;
using System.ComponentModel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.InfosGlobales
{
	public interface IStatutConventionnelProfil : AlteTra.Model.PlanPaie.IProfil, AlteTra.Model.Main.IPaieTransactable, Valdera.Kernel.Meta.UbiTransactable, Valdera.Kernel.Meta.UbiPropertyContainer, Valdera.Kernel.Meta.UbiBindable, Valdera.Kernel.Meta.UbiClassInstance, Valdera.Kernel.Core.UbiScriptable, Valdera.Kernel.Meta.IUbiInstanceIdHolder
	{
		System.Guid IdStatutConventionnel
		{
			get;
			set;
		}

		[Browsable(false)]
		global::AlteTra.Model.InfosGlobales.IStatutConventionnel StatutConventionnel
		{
			get;
			set;
		}
	}
}
