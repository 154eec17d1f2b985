using System;
using Sage.Shared.Core;

namespace AlteTra.Model.PlanPaie
{
	/// <summary>
	/// Enum des types de données associé Typescale
	/// </summary>
	[EnumSqlType(typeof(Int16), ResourceManagerHolder = typeof(PlanPaieBaseStrings))]
	[EnumOrderedMembers(true)]
	public enum TypeScaleEnum : short
	{
        /// <summary>
        /// Nombre entier.
        /// </summary>
        [EnumMemberPositionAttribute(0)]
        Entier = 1,
         
        /// <summary>
        /// Grandeur correspondant à une assiette.
        /// </summary>
        [EnumMemberPositionAttribute(1)]
        Base = 2,

        /// <summary>
        /// Taux.
        /// </summary>
        [EnumMemberPositionAttribute(2)]
        Taux = 3,

        /// <summary>
        /// Montant.
        /// </summary>
        [EnumMemberPositionAttribute(3)]
        Montant = 4,

        /// <summary>
        /// Nombre décimal.
        /// </summary>
        [EnumMemberPositionAttribute(4)]
        Decimal = 0,
        [EnumMemberPosition(5)]
        Variable = 5,
        [EnumMemberPosition(3)]
        Monnaie = Montant,
        [EnumMemberPosition(3)]
        Arrondi = Montant,
        [EnumMemberPosition(3)]
        echelleDeDestination = Montant,
        [EnumMemberPosition(2)]
        Pourcentage = Taux,
	}
}
