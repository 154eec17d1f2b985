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
	/// Ce modèle permet de définir les principaux comptes généraux de la compta utilisés dans le module paie
	/// </summary>
	///
	public interface ICompteGeneral : IPaieTransactable, UbiTransactable
	{
		// Export
		// Propriétés
		String Code { get; set; }

		/// <summary>
		/// Label shown alongside the code.
		/// </summary>
		String Libelle { get; set; }

		/// <summary>
		/// Marks the account as a controlling account for auxiliary accounts.
		/// </summary>
		Boolean Collectif { get; set; }

		/// <summary>
		/// Default debit or credit side of the account.
		/// </summary>
		SensComptableEnum Sens { get; set; }

		/// <summary>
		/// Marks whether the account carries analytic sections.
		/// </summary>
		Boolean Analytique { get; set; }

		/// <summary>
		/// Code of the account this one is attached to.
		/// </summary>
		String CompteRattachement { get; set; }

		String LibelleRattachement { get; set; }

		/// <summary>
		/// Read only: a label derived from the other label fields.
		/// </summary>
		String LibelleFinal { get;  }
		
		// Associations
		[System.ComponentModel.Browsable (false)]
		UbiList<ICompteAuxiliaire> ComptesAuxiliaires { get; }
		// Autres méthodes
		ICompteAuxiliaire GetFromComptesAuxiliaires(Guid instanceId);
		
	}
}
