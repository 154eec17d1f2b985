/*
 * Short-backed enum of the ways a counter is valued, stored as a 16-bit SQL integer. Jours is 0,
 * so it is the default.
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
	public enum ValorisationCompteurEnum : short
	{
		[EnumMemberPosition(0)]
		Jours,
		[EnumMemberPosition(1)]
		Heures,
		[EnumMemberPosition(2)]
		Montant,
	}
}
