/*
 * Describes one transfer line under a transfer piece. It holds account codes as strings, one
 * amount with its debit or credit sense, and a done flag; InitialiseEdition feeds it into a
 * journal print line.
 */
using System;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;

using AlteTra.Model.Main;
using AlteTra.Model.Comptabilite.Editions;

namespace AlteTra.Model.Comptabilite
{

	// DomaineFonctionnelEnum: Comptabilite
	///
	/// <summary>
	/// Ce modèle contient l'ensemble des champs de la table ecriture de passation 
	/// </summary>
	///
	public interface IPassationEcriture : IPaieTransactable, UbiTransactable
	{
		// Export
		// Propriétés
		String CompteGeneral { get; set; }

		String CompteAuxiliaire { get; set; }

		Int64 Numero { get; set; }

		/// <summary>
		/// Get-only; lines are looked up by Numero within a piece.
		/// </summary>
		Int64 NumeroPiece { get; }

		String TypeCompte { get; set; }

		String Reference { get; set; }

		String Libelle { get; set; }

		String ModePaiement { get; set; }
		
		UbiDate DateEcheance { get; set; }

		SensComptableEnum Sens { get; set; }

		/// <summary>
		/// One amount paired with Sens, whereas the print line has separate Debit and Credit
		/// fields.
		/// </summary>
		Decimal Montant { get; set; }

		Boolean PassationFaite { get; set; }

		Guid IdPassationPiece { get; set; }
			
		String CompteAnalytique { get; set; }
		
		[System.ComponentModel.Browsable (false)]
		IPassationPiece PassationPiece { get; set; }
		// Méthodes propriétaires
		void InitialiseEdition(IListeJournalControle_Ecritures EditionLigneJournal);
		
	}
}
