/*
 * Short-backed two-member enum stored as a 16-bit SQL integer. ATerme is 0 and is therefore the
 * default.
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
	public enum VersementEnum : short
	{
		[EnumMemberPosition(0)]
		ATerme,
		[EnumMemberPosition(1)]
		ATermeEchu,
	}
}
