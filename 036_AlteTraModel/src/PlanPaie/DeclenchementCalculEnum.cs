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
		ALaDemande = 3,
		AvantToutes = AChaqueFois,
		AvantCalculsCotisations = PremiereFois,
		AvantPremiereCotisation = PremiereCotisation,

	}
}
