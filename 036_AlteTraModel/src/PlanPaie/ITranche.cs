/*
 * Describes a band whose floor, ceiling and three ratio settings are strings. It has its own
 * versions, which GetFromVersions finds by plan update id. ITrancheVersion holds only Plancher,
 * Plafond and RapportReference, so RapportPlancher and RapportPlafond exist only on the band
 * itself.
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
	public interface ITranche : IPaieTransactable, IEntiteVersions
	{
		String Code { get; set; }
		String Libelle { get; set; }
		String Plancher { get; set; }
		String Plafond { get; set; }
		String RapportPlancher { get; set; }
		String RapportPlafond { get; set; }
		String RapportReference { get; set; }
		ITrancheVersion VersionEnCours { get; set; }
        Boolean EstFiscal { get; set; }
        [Browsable(false)]
        UbiList<ITrancheVersion> Versions { get; }
		ITrancheVersion GetFromVersions(Guid idMiseAJourPlanPaie);
	    /// <summary>
	    /// Adds any problems it finds to the caller's error container, so the result comes back
	    /// through that argument.
	    /// </summary>
	    void ValidateCompleteExpressions(UbiErrorContainer errors);
	}
}
