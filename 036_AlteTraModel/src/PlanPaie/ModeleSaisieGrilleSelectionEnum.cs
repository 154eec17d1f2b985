/*
 * Names three 16-bit values (employee, establishment and collective status). Each has a position
 * equal to its value.
 */
using System;
using Sage.Shared.Core;

namespace AlteTra.Model.PlanPaie
{
	[EnumSqlType(typeof(Int16), ResourceManagerHolder = typeof(PlanPaieBaseStrings))]
	[EnumOrderedMembers(true)]
	public enum ModeleSaisieGrilleSelectionEnum : short
	{
		[EnumMemberPositionAttribute(0)]
		Salarie = 0,
		[EnumMemberPositionAttribute(1)]
		Etablissement = 1,
		[EnumMemberPositionAttribute(2)]
		StatutConventionnel = 2,
	}
}
