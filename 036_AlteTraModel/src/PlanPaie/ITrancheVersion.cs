/*
 * Describes one band version, tied by id and reference to its band and its plan update. It repeats
 * three of the band's string settings.
 */
using System;
using System.ComponentModel;
using AlteTra.Model.Main;
using Sage.Shared.Core;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.PlanPaie
{
	public interface ITrancheVersion : IPaieTransactable, IVersion
	{
        Guid IdTranche { get; set; }
        Guid IdMiseAJourPlanPaie { get; set; }
		[Browsable(false)]
		ITranche Tranche { get; set; }
		[Browsable(false)]
		IMiseAJourPlanPaie MiseAJourPlanPaie { get; set; }
		String Plancher { get; set; }
		String Plafond { get; set; }
		String RapportReference { get; set; }
	}
}
