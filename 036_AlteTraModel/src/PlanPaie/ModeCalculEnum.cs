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
		Evenement = 5,
		Automatique = 6,
		Dsn = 7,
		SpecifiqueDsn = 8,
		BaseMontant = BaseEtMontant,
	}
}
