/*
 * Bit flags that can be combined; Tout sets all three, 1 | 2 | 4 = 7.
 */
using System;

namespace AlteTra.Model.PlanPaie
{
	[Flags]
	public enum VariableReelleDtoElementEnum
	{
		Valeur = 1,
		FrontActivee = 2,
		FrontFavori = 4,
		Tout = Valeur | FrontActivee | FrontFavori,
	}
}
