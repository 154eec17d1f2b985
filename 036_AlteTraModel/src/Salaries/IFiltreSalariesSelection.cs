/*
 * Declares one selection criterion of an IFiltreSalaries: the owning filter's id, the criterion's
 * id and kind, and a navigation reference back to the filter.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using AlteTra.Model.Bulletins;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;
using AlteTra.Model.Outils;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.Salaries
{
	public interface IFiltreSalariesSelection : IPaieTransactable
	{
		Guid IdFiltreSalaries { get; set; }
		
		Guid IdCritere { get; set; }
		
		FiltreSalariesSelectionEnum TypeCritere { get; set; }
		
		/// <summary>
		/// Browsable(false) hides this reference from property grids, while IdFiltreSalaries keeps
		/// the key visible.
		/// </summary>
		[Browsable(false)]
		IFiltreSalaries FiltreSalaries { get; set; }
	}
}
