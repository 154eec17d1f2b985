/*
 * Declares the two byte-backed cache enums, DialectType and LocationType, which take display names
 * from CacheBaseStrings and are registered as domains by SbfTenantModel.
 */
using System.Resources;
using Sage.Shared.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Sql;
using System.Security;

namespace Sage.Components.Tenant.Model.Cache
{
	/// <summary>
	/// Backs ServerType of SbfDbServerLocation; SqlServer is 0, so it is the default value.
	/// </summary>
	[EnumSqlType(typeof(byte), ResourceManagerHolder = typeof(CacheBaseStrings))]
	[EnumOrderedMembers(true)]
	public enum DialectType : byte
	{
		[EnumMemberPosition(1)]
		Oracle = 1,
		[EnumMemberPosition(2)]
		SqlAzure = 2,
		[EnumMemberPosition(0)]
		SqlServer = 0
	}

	/// <summary>
	/// Undefined is 4, not 0, so default(LocationType) is Fixed.
	/// </summary>
	[EnumSqlType(typeof(byte), ResourceManagerHolder = typeof(CacheBaseStrings))]
	[EnumOrderedMembers(true)]
	public enum LocationType : byte
	{
		[EnumMemberPosition(0)]
		Fixed = 0,
		[EnumMemberPosition(1)]
		ByWorld = 1,
		[EnumMemberPosition(2)]
		ByCache = 2,
		[EnumMemberPosition(3)]
		Auto = 3,
		[EnumMemberPosition(4)]
		Undefined = 4
	}
}
