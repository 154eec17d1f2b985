namespace AlteTra.Model.PlanPaie
{
	using Sage.Shared.Core;






	/// <summary>
	/// Enumeration ElementTrancheEnum.
	/// </summary>
	[EnumSqlType(typeof(short), ResourceManagerHolder=typeof(PlanPaieBaseStrings))]
	[EnumOrderedMembers(true)]
	public enum ElementTrancheEnum : short
	{
		/// <summary>
		/// Plancher
		/// </summary>
		[EnumMemberPosition(0)]
		Plancher = 0,

		/// <summary>
		/// Plafond
		/// </summary>
		[EnumMemberPosition(1)]
		Plafond = 1,

	}
}
