namespace AlteTra.Model.PlanPaie
{
	using Sage.Shared.Core;






	/// <summary>
	/// Enumeration ElementEnum.
	/// </summary>
	[EnumSqlType(typeof(short), ResourceManagerHolder=typeof(PlanPaieBaseStrings))]
	[EnumOrderedMembers(true)]
	public enum ElementEnum : short
	{
		/// <summary>
		/// Base
		/// </summary>
		[EnumMemberPosition(0)]
		Base = 0,

		/// <summary>
		/// Taux salarial
		/// </summary>
		[EnumMemberPosition(1)]
		TauxSalarial = 1,

		/// <summary>
		/// Montant salarial
		/// </summary>
		[EnumMemberPosition(2)]
		MontantSalarial = 2,

		/// <summary>
		/// Taux patronal
		/// </summary>
		[EnumMemberPosition(3)]
		TauxPatronal = 3,

		/// <summary>
		/// Montant patronal
		/// </summary>
		[EnumMemberPosition(4)]
		MontantPatronal = 4,
		[EnumMemberPosition(1)]
		TFPajustableSalarial = TauxSalarial,
		[EnumMemberPosition(3)]
		TauxFacialPatronal = TauxPatronal,
		// The payroll ledger reads the employer amount as PresenceProrata and the employee amount as Assiette.
		[EnumMemberPosition(4)]
		PresenceProrata = MontantPatronal,
		[EnumMemberPosition(2)]
		Assiette = MontantSalarial,
		// Element a new cumul / pay item association starts with: the first one, the base.
		[EnumMemberPosition(0)]
		AMalin = Base,

	}
}
