/*
 * Lists the session handler kinds that IApplicationManager.GetSessionList takes, stored as a byte
 * with display names from ApplicationBaseStrings.
 */
using System.Resources;
using Sage.Shared.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Sql;
using System.Security;

namespace Sage.Components.Tenant.Model.Application
{
	[EnumSqlType(typeof(byte), ResourceManagerHolder = typeof(ApplicationBaseStrings))]
	[EnumOrderedMembers(true)]
	public enum SessionHandlerType : byte
	{
		/// <summary>
		/// Each position here equals its member's numeric value, whatever the declaration order.
		/// </summary>
		[EnumMemberPosition(0)]
		UbiTmlSessionPageHttpHandler = 0,
		[EnumMemberPosition(3)]
		UbiSgxSessionPageHttpHandler = 3,
		[EnumMemberPosition(2)]
		UbiReplicationHttpHandler = 2,
		[EnumMemberPosition(4)]
		AspNet = 4,
		[EnumMemberPosition(1)]
		SgxServer = 1
	}
}
