/*
 * Declares a risk: a code, a label, display and printing flags, a fiscal flag, a current version,
 * and versions looked up by the Guid of a pay plan update, plus its sub-risk version links.
 */
using System;
using AlteTra.Model.Main;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.PlanPaie
{
	public interface IRisque : IPaieTransactable, IEntiteVersions
	{
		String Code { get; set; }

		String Libelle { get; set; }

		bool AffichageDetailCadre { get; set; }

		bool AffichageDetailNonCadre { get; set; }

		bool ImpressionBase { get; set; }

		bool ImpressionTauxSalarial { get; set; }

		/// <summary>
		/// Settable, so the current version is assigned rather than derived through this interface;
		/// its display and printing flags repeat those declared on IRisque.
		/// </summary>
		IRisqueVersion VersionEnCours { get; set; }

		bool ImpressionTauxPatronal { get; set; }

		bool EstFiscal { get; set; }
		
		[System.ComponentModel.Browsable(false)]
		UbiList<IRisqueVersion> Versions { get; }

		IRisqueVersion GetFromVersions(Guid idMiseAJourPlanPaie);

		void DeleteAllVersions();

		[System.ComponentModel.Browsable(false)]
		UbiList<ISousRisqueVersion> SousRisqueVersions { get; }

		/// <summary>
		/// The parameter is named idRisque, although the lookup runs over sub-risk versions.
		/// </summary>
		ISousRisqueVersion GetFromSousRisqueVersions(Guid idRisque);

		UbiList<ISousRisque> GetSousRisques();
	}
}
