/*
 * Declares an input-grid template with a code and label. Its lines place variables or rubriques in
 * columns, and its selections hold typed filter criteria.
 */
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using System.ComponentModel;
using AlteTra.Model.Main;

namespace AlteTra.Model.PlanPaie
{
	public interface IModeleSaisieGrille : IPaieTransactable, UbiScriptable
	{
		string Code {get; set; }
		string Libelle {get; set; }
		/// <summary>
		/// Start and end bounds for establishment and conventional status, with the Tous flags
		/// declared alongside them.
		/// </summary>
		string EtablissementDebut {get; set; }
		string EtablissementFin {get; set; }
		string StatutConventionnelDebut {get; set; }
		string StatutConventionnelFin {get; set; }
		bool TousEtablissements {get; set; }
		bool TousStatuts {get; set; }
		bool TousSalaries {get; set; }
		bool Favori { get; set; }
		bool ModifieUtilisateur { get; set; }
		bool Utilise { get; set; }
        

        [Browsable(false)]
		UbiList<IModeleSaisieGrilleLigne> Lignes { get; }
		/// <summary>
		/// A line is found by column order plus instance Guid, so both must be supplied.
		/// </summary>
		IModeleSaisieGrilleLigne GetFromLignes(int ordreColonne, Guid instanceId);
		
        [Browsable(false)]
		UbiList<IModeleSaisieGrilleSelection> Selections { get; }
		IModeleSaisieGrilleSelection GetFromSelections(ModeleSaisieGrilleSelectionEnum typeCritere, Guid idCritere);
		
	}
}
