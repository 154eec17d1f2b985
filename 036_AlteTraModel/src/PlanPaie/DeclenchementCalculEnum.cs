namespace AlteTra.Model.PlanPaie
{
	using Sage.Shared.Core;






	/// <summary>
	/// Enumeration DeclenchementCalculEnum.
	/// </summary>
	[EnumSqlType(typeof(short), ResourceManagerHolder=typeof(PlanPaieBaseStrings))]
	[EnumOrderedMembers(true)]
	public enum DeclenchementCalculEnum : short
	{
		/// <summary>
		/// A chaque fois
		/// </summary>
		[EnumMemberPosition(0)]
		AChaqueFois = 0,

		/// <summary>
		/// Une fois par paie
		/// </summary>
		[EnumMemberPosition(1)]
		PremiereFois = 1,

		/// <summary>
		/// Première cotisation
		/// </summary>
		[EnumMemberPosition(2)]
		PremiereCotisation = 2,
		[EnumMemberPosition(3)]
		ALaDemande = 3,
		[EnumMemberPosition(0)]
		AvantToutes = AChaqueFois,
		[EnumMemberPosition(1)]
		AvantCalculsCotisations = PremiereFois,
		[EnumMemberPosition(2)]
		AvantPremiereCotisation = PremiereCotisation,

	}
}
