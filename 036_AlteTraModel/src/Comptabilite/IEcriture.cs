/*
 * Describes one accounting entry inside a piece. Its parent is set through IdPiece or Piece, and
 * its accounts through nullable ids or navigation properties. Its payroll rubriques and cumuls are
 * linked through association objects, which are reached by Add, list and lookup members.
 */
using System;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;

using AlteTra.Model.Main;

namespace AlteTra.Model.Comptabilite
{

	// DomaineFonctionnelEnum: Comptabilite
	///
	/// <summary>
	/// Ce modèle gére les differents element est attribut de la table Ecriture
	/// Les écritures sont les éléments de base de la Comptabilité
	/// </summary>
	///
	public interface IEcriture : IPaieTransactable, UbiTransactable
	{
		// Export
		// Propriétés
		long NumeroPiece { get; }

		/// <summary>
		/// Get-only, as is CodeCompteAuxiliaire; the settable account links are the id and
		/// navigation pairs below.
		/// </summary>
		String CodeCompteGeneral { get; }

		String CodeCompteAuxiliaire { get; }

		String Reference { get; set; }

		String Libelle { get; set; }

		SensComptableEnum Sens { get; set; }

		Int64 Numero { get; set; }

		Boolean DetailSalarie { get; set; }

		/// <summary>
		/// Nullable, so an entry may lack a general or auxiliary account, whereas IdPiece is a
		/// plain Guid and always holds a value.
		/// </summary>
		Guid? IdCompteGeneral { get; set; }
		Guid? IdCompteAuxiliaire { get; set; }
			
		[System.ComponentModel.Browsable (false)]
		ICompteGeneral CompteGeneral { get; set; }
		[System.ComponentModel.Browsable (false)]
		ICompteAuxiliaire CompteAuxiliaire { get; set; }

		// parent
		Guid IdPiece { get;set; }
		
		// Associations
		IAssociationEcritureRub AddRubriques(AlteTra.Model.PlanPaie.IRubrique rubrique);
			[System.ComponentModel.Browsable (false)]
		UbiList<AlteTra.Model.PlanPaie.IRubrique> Rubriques { get; }
			[System.ComponentModel.Browsable (false)]
		UbiList<IAssociationEcritureRub> AssociationsEcritureRub { get; }
		/// <summary>
		/// Keyed only by rubrique id, since within one entry the rubrique identifies the
		/// association; the manager's lookup takes the entry id plus the rubrique id.
		/// </summary>
		IAssociationEcritureRub GetFromAssociationsEcritureRub(Guid idRubrique);
		IAssociationEcritureCumul AddCumuls(AlteTra.Model.PlanPaie.ICumul cumul);
			[System.ComponentModel.Browsable (false)]
		UbiList<AlteTra.Model.PlanPaie.ICumul> Cumuls { get; }
			[System.ComponentModel.Browsable (false)]
		UbiList<IAssociationEcritureCumul> AssociationsEcritureCumul { get; }
		IAssociationEcritureCumul GetFromAssociationsEcritureCumul(Guid idCumul);
            [System.ComponentModel.Browsable (false)]
        IPiece Piece { get; set; }
		
		IAssociationEcritureCumul GetAssociationEcritureCumulByCumul(Guid idCumul);
		IAssociationEcritureRub GetAssociationEcritureRubByRubrique(Guid idRubrique);
	}
}
