/*
 * Declares one version of a risk. It points to its risk and to a pay plan update both by Guid and
 * by navigation property, and repeats the risk's display and printing flags.
 */
using System;
using AlteTra.Model.Main;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.PlanPaie
{
	public interface IRisqueVersion : IPaieTransactable, IVersion
	{
		/// <summary>
		/// The Guid and the Risque object below express the same link, and both are settable.
		/// </summary>
		Guid IdRisque { get; set; }
		
		Guid IdMiseAJourPlanPaie { get; set; }

		bool AffichageDetailCadre { get; set; }

		bool AffichageDetailNonCadre { get; set; }

		bool ImpressionBase { get; set; }

		bool ImpressionTauxSalarial { get; set; }
		
		bool ImpressionTauxPatronal { get; set; }

		[System.ComponentModel.Browsable(false)]
		IMiseAJourPlanPaie MiseAJourPlanPaie { get; set; }

		[System.ComponentModel.Browsable(false)]
		IRisque Risque { get; set; }
	}
}
