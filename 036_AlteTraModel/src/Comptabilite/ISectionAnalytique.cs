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
	/// Le modele represente les differentes section analytique.
    /// Les sections analytiques sont les éléments de base de la comptabilité analytique 
	/// </summary>
	///
	public interface ISectionAnalytique : IPaieTransactable, UbiTransactable
	{
		// Export
		// Propriétés
		String Code { get; set; }

		/// <summary>
		/// Label shown alongside the section code.
		/// </summary>
		String Libelle { get; set; }

		/// <summary>
		/// Flag marking the section as active.
		/// </summary>
		Boolean Active { get; set; }
		
		// Associations
		IAssociationSalariePosteSectionAnalytique AddSalariePostes(AlteTra.Model.Salaries.ISalariePoste salariePoste);
			/// <summary>
			/// Employee positions assigned to this section.
			/// </summary>
			[System.ComponentModel.Browsable (false)]
		UbiList<AlteTra.Model.Salaries.ISalariePoste> SalariePostes { get; }
			[System.ComponentModel.Browsable (false)]
		UbiList<IAssociationSalariePosteSectionAnalytique> AssoiationSalariePosteSectionAnalytiques { get; }
		/// <summary>
		/// Lookup is by employee position id.
		/// </summary>
		IAssociationSalariePosteSectionAnalytique GetFromAssoiationSalariePosteSectionAnalytiques(Guid idSalariePoste);
	}
}
