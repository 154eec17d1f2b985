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
	/// Ce modèle permet de définir les différents schéma d'écriture regroupés sous un modéle commun
	/// </summary>
	///
	public interface ISchemaEcritures : IPaieTransactable, UbiTransactable
	{
		// Export
		// Propriétés
		String Code { get; set; }

		/// <summary>
		/// Label shown alongside the template code.
		/// </summary>
		String Libelle { get; set; }
		
		// Associations
		[System.ComponentModel.Browsable (false)]
		UbiList<IPiece> Pieces { get; }
		// Autres méthodes
		IPiece GetFromPieces(Guid instanceId);
		/// <summary>
		/// Writes this template's generated pieces into the given generation.
		/// </summary>
		void GenerationPassation(IGenerationEcriture generationEcriture);


	}
}
