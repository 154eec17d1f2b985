/*
 * Short-backed enum of units, kept in position order and stored as a 16-bit SQL integer. Aucune is
 * 0, so it is the default value.
 */
using System;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Sage.Shared.Core;

namespace AlteTra.Model.PlanPaie
{
	[EnumOrderedMembers(true)]
	[EnumSqlTypeAttribute(typeof(Int16), ResourceManagerHolder = typeof(PlanPaieBaseStrings))]
	public enum UniteEnum : short
	{
		[EnumMemberPosition(0)]
		Aucune,
		[EnumMemberPosition(1)]
		Euros,
		[EnumMemberPosition(2)]
		Heures,
		[EnumMemberPosition(3)]
		Jours,
		[EnumMemberPosition(4)]
		Pourcents,
	}
}
