using System;
using Sage.Shared.Core;

namespace AlteTra.Model.PlanPaie
{
	/// <summary>
	/// Stored as a byte, so any new member must stay within 0 to 255.
	/// </summary>
	[EnumSqlType(typeof(Byte), ResourceManagerHolder = typeof(PlanPaieBaseStrings))]
	[EnumOrderedMembers(true)]
	public enum NatureCumul : byte
	{
		/// <summary>
		/// Cumul de bulletin
		/// </summary>
		[EnumMemberPositionAttribute(0)]
		Bulletin = 0,

		/// <summary>
		/// Cumul de comptabilité
		/// </summary>
		[EnumMemberPositionAttribute(1)]
		Compta = 1,

		/// <summary>
		/// Cumul DADSU
		/// </summary>
		[EnumMemberPositionAttribute(2)]
		Dadsu = 2,
	}
}
