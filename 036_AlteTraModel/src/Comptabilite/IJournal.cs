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
	/// Ce modèle ediotn l'ensemble des champs de la table Journal
	/// </summary>
	///
	public interface IJournal : IPaieTransactable, UbiTransactable
	{
		// Export
		// Propriétés
		String Code { get; set; }

		/// <summary>
		/// Label shown alongside the journal code.
		/// </summary>
		String Libelle { get; set; }
		
		// Associations
		[System.ComponentModel.Browsable (false)]
		UbiList<IPiece> Pieces { get; }
		// Autres méthodes
		IPiece GetFromPieces(Guid instanceId);

	}
}
