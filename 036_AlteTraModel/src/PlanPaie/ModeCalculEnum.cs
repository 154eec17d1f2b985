using System;
using Sage.Shared.Core;

namespace AlteTra.Model.PlanPaie
{
	/// <summary>
	/// Modes de calcul d'une rubrique.
    /// </summary>
	[EnumSqlType(typeof(Int16), ResourceManagerHolder = typeof(PlanPaieBaseStrings))]
	[EnumOrderedMembers(true)]
	public enum ModeCalculEnum : short
	{
        /// <summary>
        /// Montant
        /// </summary>
        [EnumMemberPositionAttribute(0)]
        Montant = 0,

        /// <summary>
        /// Base * Taux
        /// </summary>
        [EnumMemberPositionAttribute(1)]
		BaseFoisTaux = 1,

        /// <summary>
        /// Base * Pourcentage
        /// </summary>
        [EnumMemberPositionAttribute(2)]
		BaseFoisPourcentage = 2,

        /// <summary>
        /// Base / Taux 
        /// </summary>
        [EnumMemberPositionAttribute(3)]
		BaseDivTaux = 3,

        /// <summary>
        /// Base + Montant
        /// </summary>
        [EnumMemberPositionAttribute(4)]
		BaseEtMontant = 4,
		[EnumMemberPosition(5)]
		Evenement = 5,
		[EnumMemberPosition(6)]
		Automatique = 6,
		[EnumMemberPosition(7)]
		Dsn = 7,
		[EnumMemberPosition(8)]
		SpecifiqueDsn = 8,
		[EnumMemberPosition(4)]
		BaseMontant = BaseEtMontant,
	}
}
