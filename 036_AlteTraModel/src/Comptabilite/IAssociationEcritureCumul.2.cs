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
	/// Ce modèle permet d'établir les liens entre une ecriture et un cumul
	/// Ce lien existe pour ce modèle si l'ecriture représente un montant de cumul
	/// </summary>
	///
	public interface IAssociationEcritureCumul : IPaieTransactable, UbiTransactable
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
		/// Id of the linked pay total; the pair with IdEcriture is the secondary key.
		/// </summary>
		Guid IdCumul { get; set; }
			/// <summary>
			/// Navigation to the total, hidden from property grids.
			/// </summary>
			[System.ComponentModel.Browsable (false)]
		ICumul Cumul { get; set; }
	}
}
