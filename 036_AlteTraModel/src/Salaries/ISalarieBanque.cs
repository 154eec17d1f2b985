/*
 * Extends IBanque with its owning employee: IdSalarie holds the key, and a Salarie navigation
 * reference is hidden from property grids.
 */
using System;
using System.ComponentModel;
using AlteTra.Model.Bulletins;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Salaries;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.Salaries
{
	public interface ISalarieBanque : IBanque
	{
		Guid IdSalarie { get; set; }

		[Browsable(false)]
		ISalarie Salarie { get; set; }
	}
}
