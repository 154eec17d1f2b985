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
	/// Ce modèle contient l'ensemble des champs de la table GénérationEcriture 
	/// Il contient une fonction pour la génération des écritures
	/// </summary>
	///
	public interface IGenerationEcriture : IPaieTransactable, UbiTransactable
	{
		// Export
		// Propriétés
		UbiDate DateDebut { get; set; }

		/// <summary>
		/// Start and end dates bound the generated period.
		/// </summary>
		UbiDate DateFin { get; set; }
		
		/// <summary>
		/// Stores the generated export file as raw bytes.
		/// </summary>
		Byte[] FichierEcriture { get; set; }

		/// <summary>
		/// Stores the control report as raw bytes.
		/// </summary>
		Byte[] EditionEcritures { get; set; }

		// Associations
		[System.ComponentModel.Browsable (false)]
		UbiList<IPassationPiece> PassationPieces { get; }
		// Autres méthodes
		IPassationPiece GetFromPassationPieces(Int64 numero);

		// Méthodes propriétaires
		byte[] GetFichierEcriture();
		/// <summary>
		/// Copies generation data into the control report header.
		/// </summary>
		void InitialiseEdition(IListeJournalControle editionEnteteJournal);
		
	}
}
