/*
 * Flags enum stored as a byte. Each member is a distinct power of two, so modes combine, for
 * example Server | Client = 12.
 */
using System;
using Sage.Shared.Core;
using Valdera.Kernel.Core;

namespace Valdera.Kernel.Meta
{
	[Flags]
	[EnumSqlType(typeof(Byte))]
    [EnumOrderedMembers(true)]
	public enum SbfServerModeEnum : byte
	{
		[EnumMemberPosition(0)]
		MonoInstance = 1,
		[EnumMemberPosition(1)]
		MultiInstance = 2,
		[EnumMemberPosition(2)]
		Server = 4,
		[EnumMemberPosition(3)]
		Client = 8,
		[EnumMemberPosition(4)]
		AppContainer = 16
	}
}
