using System;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DataType;
using Valdera.Kernel.Exceptions;
using Valdera.Kernel.Script.Core;
using Valdera.Kernel.Extended;
using Valdera.Kernel.DateTime;

using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;

namespace AlteTra.Model.Comptabilite
{

	// DomaineFonctionnelEnum: Comptabilite
	///
	/// <summary>
	/// Ce modèle permet d'établir les liens entre une ecriture et une rubrique
	/// </summary>
	///
	public interface IAssociationEcritureRub : IPaieTransactable, UbiTransactable
	{
		// Export
		// Propriétés
		Guid IdEcriture { get; set; }
			/// <summary>
			/// Navigation to the entry, hidden from property grids.
			/// </summary>
			[System.ComponentModel.Browsable (false)]
		IEcriture Ecriture { get; set; }
		/// <summary>
		/// Id of the linked pay item; the pair with IdEcriture is the secondary key.
		/// </summary>
		Guid IdRubrique { get; set; }
			/// <summary>
			/// Navigation to the pay item, hidden from property grids.
			/// </summary>
			[System.ComponentModel.Browsable (false)]
		IRubrique Rubrique { get; set; }
	}
}
