using System;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DataType;

using AlteTra.Model.Main;

namespace AlteTra.Model.Comptabilite
{

	// DomaineFonctionnelEnum: Comptabilite
	///
	/// <summary>
	/// Ce Composant Métier permet d'éditer les champs de la table asocication section analytique  <-> salariePoste 
	/// </summary>
	///
	public interface IAssociationSalariePosteSectionAnalytique : IPaieTransactable, UbiTransactable
	{
		// Export
		// Propriétés
		Guid IdSectionAnalytique { get; set; }
			/// <summary>
			/// Navigation to the section, hidden from property grids.
			/// </summary>
			[System.ComponentModel.Browsable (false)]
		ISectionAnalytique SectionAnalytique { get; set; }
		/// <summary>
		/// Id of the linked employee position.
		/// </summary>
		Guid IdSalariePoste { get; set; }
			/// <summary>
			/// Navigation to the employee position, hidden from property grids.
			/// </summary>
			[System.ComponentModel.Browsable (false)]
		AlteTra.Model.Salaries.ISalariePoste SalariePoste { get; set; }

	}
}
