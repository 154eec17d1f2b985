using Sage.Shared.Core;

namespace AlteTra.Model.Validations
{
	/// <summary>
	/// Mode de validation d'un traitement.
	/// </summary>
	[EnumSqlType(typeof(short), ResourceManagerHolder = typeof(ValidationsBaseStrings))]
	[EnumOrderedMembers(true)]
	public enum ModeValidation : short
	{
		/// <summary>
		/// Aucune is 0, the enum default, so an unset mode means no validation.
		/// </summary>
		[EnumMemberPosition(0)]
		Aucune = 0,
		[EnumMemberPosition(1)]
		Toujours = 1,
		[EnumMemberPosition(2)]
		Demande = 2,
		None = Aucune,
		Aucun = Aucune,
		Bloquant = Toujours,
		Auto = Toujours,
	}
}
