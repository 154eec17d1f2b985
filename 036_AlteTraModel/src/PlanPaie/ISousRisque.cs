/*
 * Describes a sub-risk that belongs to a risk through IdRisque and Risque and has its own version
 * list. GetFromVersions looks up a version by plan update id, and DeleteAllVersions empties the
 * list. RubriqueVersions gives the pay item versions that refer to this sub-risk, and GetRubriques
 * returns pay items as a separate list.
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
	public interface ISousRisque : IPaieTransactable, IEntiteVersions
	{
		String Code { get; set; }
		String Libelle { get; set; }
		Guid IdRisque { get; set; }
		ISousRisqueVersion VersionEnCours { get; set; }
		IRisque Risque { get; set; }
        Boolean EstFiscal { get; set; }
        [Browsable(false)]
        UbiList<ISousRisqueVersion> Versions { get; }
		ISousRisqueVersion GetFromVersions(Guid idMiseAJourPlanPaie);
		void DeleteAllVersions();
		[Browsable(false)]
		UbiList<IRubriqueVersion> RubriqueVersions { get; }
		IRubriqueVersion GetFromRubriqueVersions(Nullable<Guid> idSousRisque);
        UbiList<IRubrique> GetRubriques();
	}
}
