/*
 * Three-state Oui/Non value stored as a short. NonDefinie is 0, so default(DTSMSAOuiNonEnum) reads
 * as NonDefinie.
 */
using Valdera.Kernel.Core;

using Sage.Shared.Core;

namespace AlteTra.Model.DeclarationMSA
{
	[EnumSqlType(typeof(short), ResourceManagerHolder=typeof(DeclarationMSABaseStrings))]
	[EnumOrderedMembers(true)]
	public enum DTSMSAOuiNonEnum: short
	{
		[EnumMemberPosition(0)]
		NonDefinie = 0,
		[EnumMemberPosition(1)]
		Oui = 1,
		[EnumMemberPosition(2)]
		Non = 2
	}
}
