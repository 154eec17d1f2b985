/*
 * Bulletin kinds as a short-backed enum with five distinct values, 0 to 4. Normal, Complementaire,
 * Rattrapage and BulletinEnCours are aliases of existing values.
 */
namespace AlteTra.Model.Bulletins
{
	using Sage.Shared.Core;
	using AlteTra.Model;

	/// <summary>
	/// Type enuméré AlteTra.Model.Bulletins.TypeBulletinEnum
	/// </summary>
	[EnumSqlType(typeof(short), ResourceManagerHolder = typeof(BulletinsBaseStrings))]
	[EnumOrderedMembers(true)]
	public enum TypeBulletinEnum : short
	{
		[EnumMemberPosition(0)]
		Bulletin = 0,
		[EnumMemberPosition(1)]
		RepriseCPEnCours = 1,
		[EnumMemberPosition(2)]
		RepriseCPPrecedent = 2,
		/// <summary>
		/// Normal and BulletinEnCours both equal Bulletin, 0, so these three names are one value
		/// and cannot be told apart once set.
		/// </summary>
		[EnumMemberPosition(0)]
		Normal = Bulletin,
		[EnumMemberPosition(3)]
		Ouvert = 3,
		[EnumMemberPosition(1)]
		Complementaire = RepriseCPEnCours,
		[EnumMemberPosition(2)]
		Rattrapage = RepriseCPPrecedent,
		[EnumMemberPosition(0)]
		BulletinEnCours = Bulletin,
		[EnumMemberPosition(4)]
		CumulPeriodique = 4,
	}
}
