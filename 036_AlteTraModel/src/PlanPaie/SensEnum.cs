using System;
using Sage.Shared.Core;

namespace AlteTra.Model.PlanPaie
{
	/// <summary>
    /// Sens d'une rubrique
    /// </summary>
	[EnumSqlType(typeof(Int16), ResourceManagerHolder = typeof(PlanPaieBaseStrings))]
	[EnumOrderedMembers(true)]
	public enum SensEnum : short
	{
        /// <summary>
        /// Gain
        /// </summary>
		[EnumMemberPositionAttribute(0)]
        Gain = 0,

        /// <summary>
        /// Retenue
        /// </summary>
        [EnumMemberPositionAttribute(1)]
        Retenue = 1,
        Debit = Retenue,
        Enlever = Gain,
        // Direction of a report's regularisation line, by the sign of its amounts: a positive
        // amount is a deduction, a negative one a gain.
        Positif = Retenue,
        MoinsALaCotisation = Retenue,
        Negatif = Gain,
        PlusALaCotisation = Gain,
	}
}
