/*
 * Short-backed enum of period kinds, stored as a 16-bit SQL integer: Mensuel is 0, Trimestriel 1
 * and Annuel 2. Combined with a year and a period number, it keys history records.
 */
using System;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Sage.Shared.Core;

namespace AlteTra.Model.RepriseCiel
{
	[EnumOrderedMembers(true)]
	[EnumSqlTypeAttribute(typeof(Int16), ResourceManagerHolder = typeof(RepriseCielBaseStrings))]
	public enum TypeReprisePeriodeEnum : short
	{
		[EnumMemberPosition(0)]
		Mensuel,
		[EnumMemberPosition(1)]
		Trimestriel,
		[EnumMemberPosition(2)]
		Annuel,
	}
}
