/*
 * Ties a history entry (IHistorique) to a person address through a navigation reference that
 * Browsable(false) hides from property grids.
 */
using System.ComponentModel;
using AlteTra.Model.Bulletins;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Salaries;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.Salaries
{
	public interface ISalarieAdresseHistorique : IHistorique
	{
		[Browsable(false)]
		IPersonneAdresse PersonneAdresse { get; set; }
	}
}
