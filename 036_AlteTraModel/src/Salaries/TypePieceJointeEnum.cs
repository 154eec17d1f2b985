using Sage.Shared.Core;

namespace AlteTra.Model.Salaries
{
	/// <summary>
	/// Type de pièce jointe du salarié.
	/// </summary>
	[EnumSqlType(typeof(short), ResourceManagerHolder = typeof(SalariesBaseStrings))]
	[EnumOrderedMembers(true)]
	public enum TypePieceJointeEnum : short
	{
		/// <summary>
		/// The stored short values take part in the attachment secondary key, so changing them
		/// breaks existing lookups.
		/// </summary>
		[EnumMemberPosition(0)]
		ContratDeTravail = 0,
		[EnumMemberPosition(1)]
		Autre = 1,
	}
}
