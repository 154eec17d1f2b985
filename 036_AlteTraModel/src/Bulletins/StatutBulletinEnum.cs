/*
 * Bulletin statuses as a short-backed enum with seven distinct values, 0 to 6; every member after
 * EmailSent is an alias name for one of those values.
 */
namespace AlteTra.Model.Bulletins
{
	using Sage.Shared.Core;
	using AlteTra.Model;

	/// <summary>
	/// Type enuméré AlteTra.Model.Bulletins.StatutBulletinEnum
	/// </summary>
	[EnumSqlType(typeof(short), ResourceManagerHolder = typeof(BulletinsBaseStrings))]
	[EnumOrderedMembers(true)]
	public enum StatutBulletinEnum : short
	{
		[EnumMemberPosition(0)]
		EnCours = 0,
		[EnumMemberPosition(1)]
		Calcule = 1,
		[EnumMemberPosition(2)]
		Recalcule = 2,
		[EnumMemberPosition(3)]
		Imprime = 3,
		[EnumMemberPosition(4)]
		Valide = 4,
		[EnumMemberPosition(5)]
		Available = 5,
		[EnumMemberPosition(6)]
		EmailSent = 6,
		/// <summary>
		/// Each alias reuses both the value and the position of its target, so BulletinCalculable
		/// equals EnCours, 0, and a value reads back identically under either name.
		/// </summary>
		[EnumMemberPosition(0)]
		BulletinCalculable = EnCours,
		[EnumMemberPosition(1)]
		BulletinCalcule = Calcule,
		[EnumMemberPosition(2)]
		BulletinACalculer = Recalcule,
		[EnumMemberPosition(3)]
		BulletinImprime = Imprime,
		[EnumMemberPosition(4)]
		BulletinValide = Valide,
		[EnumMemberPosition(5)]
		NonPaye = Available,
		[EnumMemberPosition(6)]
		BulletinEnvoye = EmailSent
	}
}
