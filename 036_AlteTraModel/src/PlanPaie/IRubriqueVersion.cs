/*
 * Describes one version of a pay item's five formula strings, which have the same names as the
 * values on IRubriqueReelleDto. IdMiseAJourPlanPaie ties the version to a plan update, IdRubrique
 * ties it to an item, and the nullable IdSousRisque can tie it to a sub-risk. The id properties
 * sit beside settable object references that name the same entities.
 */
using System;
using System.ComponentModel;
using AlteTra.Model.Declarations;
using AlteTra.Model.Main;
using Sage.Shared.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.PlanPaie
{
	public interface IRubriqueVersion : IPaieTransactable, IVersion
	{
        Guid IdMiseAJourPlanPaie { get; set; }
		[Browsable(false)]
		ISousRisque SousRisque { get; set; }
		[Browsable(false)]
		IRubrique Rubrique { get; set; }
		[Browsable(false)]
		IMiseAJourPlanPaie MiseAJourPlanPaie { get; set; }
		String Base { get; set; }
		String TauxSalarial { get; set; }
		String MontantSalarial { get; set; }
		String TauxPatronal { get; set; }
		String MontantPatronal { get; set; }
		Guid IdRubrique { get; set; }
        /// <summary>
        /// Null means no sub-risk. ISousRisque.GetFromRubriqueVersions takes the same nullable
        /// Guid.
        /// </summary>
        Nullable<Guid> IdSousRisque { get; set; }
	}
}
