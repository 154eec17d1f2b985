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
	/// Ce modèle permet de définir les principaux comptes auxiliaires de la compta utilisés dans le module paie
	/// </summary>
	///
	public interface ICompteAuxiliaire : IPaieTransactable, UbiTransactable
	{
		// Export
		// Propriétés
		String Code { get; set; }

		/// <summary>
		/// Label shown alongside the code.
		/// </summary>
		String Libelle { get; set; }

		/// <summary>
		/// Read only: the code comes from the linked controlling general account.
		/// </summary>
		String CodeCompteCollectif { get; }
		/// <summary>
		/// Null when no controlling account is linked.
		/// </summary>
		Guid? IdCompteCollectif { get; set; }
		
		/// <summary>
		/// Hidden from property grids; callers go through IdCompteCollectif for binding.
		/// </summary>
		[System.ComponentModel.Browsable (false)]
		ICompteGeneral CompteCollectif { get; set; }

	}
}
