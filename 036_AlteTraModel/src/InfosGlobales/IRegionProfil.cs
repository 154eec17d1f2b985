/*
 * Extends IProfil with a back link to one region, held both as the Guid IdRegion and as the
 * IRegion object, the counterpart of IRegion.RegionProfil.
 */
using System;
using System.ComponentModel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.InfosGlobales
{
	public interface IRegionProfil : AlteTra.Model.PlanPaie.IProfil, AlteTra.Model.Main.IPaieTransactable, Valdera.Kernel.Meta.UbiTransactable, Valdera.Kernel.Meta.UbiPropertyContainer, Valdera.Kernel.Meta.UbiBindable, Valdera.Kernel.Meta.UbiClassInstance, Valdera.Kernel.Core.UbiScriptable, Valdera.Kernel.Meta.IUbiInstanceIdHolder
	{
		System.Guid IdRegion
		{
			get;
			set;
		}

		/// <summary>
		/// Hidden from property browsing; IdRegion carries the same link as a plain Guid.
		/// </summary>
		[Browsable(false)]
		global::AlteTra.Model.InfosGlobales.IRegion Region
		{
			get;
			set;
		}
	}
}
