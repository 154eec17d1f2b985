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
	/// Ce modèle contient l'ensemble des champs de la table pièces de passation 
	/// </summary>
	///
	public interface IPassationPiece : IPaieTransactable, UbiTransactable
	{
		// Export
		// Propriétés
		Int64 Numero { get; set; }

		/// <summary>
		/// Journal code as a string; it is copied, not linked to the journal record.
		/// </summary>
		String Journal { get; set; }

		/// <summary>
		/// Accounting date of the piece.
		/// </summary>
		UbiDate Date { get; set; }

		String Nature { get; set; }

		String TypeEcriture { get; set; }

		/// <summary>
		/// ISO currency code of the piece.
		/// </summary>
		String CodeISOMonaie { get; set; }
		
		// Parent
		Guid IdGenerationEcriture { get; set; }
		
		/// <summary>
		/// Label of the generated piece.
		/// </summary>
		String Libelle { get; set; }

		// Associations
		[System.ComponentModel.Browsable (false)]
		UbiList<IPassationEcriture> PassationEcritures { get; }
			// Autres méthodes
		IPassationEcriture GetFromPassationEcritures(Int64 numero);
		/// <summary>
		/// Navigation back to the owning generation.
		/// </summary>
		[System.ComponentModel.Browsable (false)]
			IGenerationEcriture GenerationEcriture { get; set; }
	}
}
