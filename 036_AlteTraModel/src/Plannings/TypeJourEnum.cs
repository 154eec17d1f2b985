/*
 * Short-backed enum of day-count kinds, stored as a 16-bit SQL integer.
 */
using System;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Sage.Shared.Core;

namespace AlteTra.Model.Plannings
{
	[EnumOrderedMembers(true)]
	[EnumSqlTypeAttribute(typeof(Int16), ResourceManagerHolder = typeof(PlanningsBaseStrings))]
	public enum TypeJourEnum : short
	{
		[EnumMemberPosition(0)]
		Ouvres,
		[EnumMemberPosition(1)]
		Ouvrables,
		[EnumMemberPosition(2)]
		Calendaires,
		[EnumMemberPosition(3)]
		Conges,
		/// <summary>
		/// The explicit 4 equals the value the member would get anyway, since Conges is 3.
		/// </summary>
		[EnumMemberPosition(4)]
		MoinsPasse = 4,
	}
}
