/*
 * Ties a history entry (IHistorique) to its employee through a Salarie reference that is hidden
 * from property grids.
 */
using System.ComponentModel;
using AlteTra.Model.Bulletins;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Salaries;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.Salaries
{
	public interface ISalarieHistorique : IHistorique
	{
		[Browsable(false)]
		ISalarie Salarie { get; set; }
	}
}
