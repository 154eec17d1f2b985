/*
 * Journal statuses as a byte-backed enum with six distinct values, 0 to 5, each at the matching
 * position. Failed is 4 and NothingToSend is 5, and there are no aliases.
 */
namespace AlteTra.Model.Comptabilite
{
	using Sage.Shared.Core;
	using AlteTra.Model;

	/// <summary>
	/// Type enuméré AlteTra.Model.Comptabilite.GacJournalStatus
	/// </summary>
	[EnumSqlType(typeof(byte), ResourceManagerHolder = typeof(ComptabiliteBaseStrings))]
	[EnumOrderedMembers(true)]
	public enum GacJournalStatus : byte
	{
		[EnumMemberPosition(0)]
		Empty = 0,
		[EnumMemberPosition(1)]
		Filled = 1,
		[EnumMemberPosition(2)]
		Ready = 2,
		[EnumMemberPosition(3)]
		Published = 3,
		[EnumMemberPosition(4)]
		Failed = 4,
		[EnumMemberPosition(5)]
		NothingToSend = 5
	}
}
