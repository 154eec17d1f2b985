/*
 * Declares a dated payroll-plan update with a label and description. It holds versions of
 * rubriques, variables, tranches, compteurs, grilles, risques and sous-risques. Each version kind
 * has a list hidden from property grids and a lookup by instance Guid.
 */
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using System.ComponentModel;
using AlteTra.Model.Main;

namespace AlteTra.Model.PlanPaie
{
	public interface IMiseAJourPlanPaie : IPaieTransactable, UbiScriptable
	{
		UbiDate Date {get; set; }
		string Libelle {get; set; }
		string Description {get; set; }
		
        [Browsable(false)]
		UbiList<IRubriqueVersion> RubriqueVersions { get; }
		
		IRubriqueVersion GetFromRubriqueVersions(Guid instanceId);
		
        [Browsable(false)]
		UbiList<IVariableVersion> VariableVersions { get; }
		
		IVariableVersion GetFromVariableVersions(Guid instanceId);
		
        [Browsable(false)]
		UbiList<ITrancheVersion> TrancheVersions { get; }
		
		ITrancheVersion GetFromTrancheVersions(Guid instanceId);
		
        [Browsable(false)]
		UbiList<ICompteurVersion> CompteurVersions { get; }
		
		ICompteurVersion GetFromCompteurVersions(Guid instanceId);
		
        [Browsable(false)]
		UbiList<IGrilleVersion> GrilleVersions { get; }
		
		IGrilleVersion GetFromGrilleVersions(Guid instanceId);
		
        [Browsable(false)]
		UbiList<IRisqueVersion> RisqueVersions { get; }
		
		IRisqueVersion GetFromRisqueVersions(Guid instanceId);
		
        [Browsable(false)]
		UbiList<ISousRisqueVersion> SousRisqueVersions { get; }
		
		ISousRisqueVersion GetFromSousRisqueVersions(Guid instanceId);

        /// <summary>
        /// An int Id alongside the Guid instance ids that the version lookups use.
        /// </summary>
        int Id { get; set;}

        /// <summary>
        /// Read-only, unlike the other scalar properties, so callers can test it but not set it.
        /// </summary>
        bool IsForCurrentPayslipVersion { get; }
	}

    
    
}
