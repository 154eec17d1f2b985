using Sage.Shared.Core;
using static AlteTra.Model.DeclarationCICE.DeclarationCICEBaseStrings;

namespace AlteTra.Model.DeclarationCICE
{
	/// <summary>
	/// Type de valeurs pour les cumuls des salariés en CICE
	/// </summary>
	[EnumOrderedMembers(true)]
	[EnumSqlType(typeof(short), ResourceManagerHolder = typeof(DeclarationCICEBaseStrings))]
	public enum TypeValeurCICE : short
	{
		/// <summary>
		/// Stored as short and part of the payslip key, so renumbering changes existing rows and
		/// keys.
		/// </summary>
		[EnumMemberPosition(0)]
		Paie,
		[EnumMemberPosition(1)]
		Projection,
		[EnumMemberPosition(2)]
		Saisie,
		[EnumMemberPosition(3)]
		PaieCorrection,
		[EnumMemberPosition(4)]
		ProjectionCorrection
	}
}
