/*
 * Bulletin comment models as a short-backed enum: four distinct values, 0 to 3, each with a
 * matching position and no aliases.
 */
namespace AlteTra.Model.Bulletins
{
	using Sage.Shared.Core;
	using AlteTra.Model;

	/// <summary>
	/// Type enuméré AlteTra.Model.Bulletins.TypeCommentaireBulletinEnum
	/// </summary>
	[EnumSqlType(typeof(short), ResourceManagerHolder = typeof(BulletinsBaseStrings))]
	[EnumOrderedMembers(true)]
	public enum TypeCommentaireBulletinEnum : short
	{
		[EnumMemberPosition(0)]
		Modele1 = 0,
		[EnumMemberPosition(1)]
		Modele2 = 1,
		[EnumMemberPosition(2)]
		Modele3 = 2,
		[EnumMemberPosition(3)]
		SansIndication = 3,
	}
}
