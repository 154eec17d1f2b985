using System;
using Sage.Shared.Core;

namespace AlteTra.Model.PlanPaie
{
	/// <summary>
	/// Enum des différents type de Modeles
	/// </summary>
	[EnumSqlType(typeof(Byte), ResourceManagerHolder = typeof(PlanPaieBaseStrings))]
	[EnumOrderedMembers(true)]
    public enum TypeModeleEnum : byte
	{
        /// <summary>
		/// Prime
		/// </summary>
        [EnumMemberPositionAttribute(0)]
		Prime = 0,

        /// <summary>
		/// Prévoyance
		/// </summary>
		[EnumMemberPositionAttribute(1)]
		Prevoyance = 1,

        /// <summary>
		/// Frais de santé
		/// </summary>
		[EnumMemberPositionAttribute(2)]
		FraisSante = 2,

        /// <summary>
		/// Non soumise
		/// </summary>
		[EnumMemberPositionAttribute(3)]
		NonSoumise = 3,

        /// <summary>
		/// Retraite supplémentaire
		/// </summary>
		[EnumMemberPositionAttribute(4)]
		RetraiteSupplementaire = 4,
	}
}
