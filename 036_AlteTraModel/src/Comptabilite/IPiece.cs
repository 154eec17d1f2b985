/*
 * Describes a numbered accounting piece, tied to one journal and one schema by non-nullable ids,
 * flagged as used, and owning its entries.
 */
using System;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;

using AlteTra.Model.Main;

namespace AlteTra.Model.Comptabilite
{

	// DomaineFonctionnelEnum: Comptabilite
	///
	/// <summary>
	/// Le but de ce modèle est de définir la table Pièces
	/// </summary>
	///
	public interface IPiece : IPaieTransactable, UbiTransactable
	{
		// Export
		// Propriétés
		Int64 Numero { get; set; }

		/// <summary>
		/// Get-only like CodeSchema; the journal and schema are set through the id or navigation
		/// properties.
		/// </summary>
		String CodeJournal { get; }

		String Reference { get; set; }

		String Libelle { get; set; }

		String CodeSchema { get; }
		
		// Parent
		Guid IdJournal { get; set; }
		
		Guid IdSchema { get; set; }
		
		Boolean Utilisee { get; set; }
		
		[System.ComponentModel.Browsable (false)]
		IJournal Journal { get; set; }
		
		[System.ComponentModel.Browsable (false)]
		UbiList<IEcriture> Ecritures { get; }
		/// <summary>
		/// Finds an owned entry by its Guid, while the manager fetches entries globally by Numero.
		/// </summary>
		IEcriture GetFromEcritures(Guid instanceId);
		[System.ComponentModel.Browsable (false)]
		ISchemaEcritures Schema { get; set; }
		void Recopie(Guid idPiece);

	}
}
