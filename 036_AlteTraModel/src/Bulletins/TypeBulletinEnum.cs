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
		/// <summary>
		/// The short value is persisted; keep Bulletin at zero so rows with no explicit type still
		/// read as an ordinary payslip.
		/// </summary>
		[EnumMemberPosition(0)]
		Bulletin = 0,
		[EnumMemberPosition(1)]
		RepriseCPEnCours = 1,
		[EnumMemberPosition(2)]
		RepriseCPPrecedent = 2,
		Normal = Bulletin,
		Ouvert = 3,
		Complementaire = RepriseCPEnCours,
		Rattrapage = RepriseCPPrecedent,
		BulletinEnCours = Bulletin,
		CumulPeriodique = 4,
	}
}
