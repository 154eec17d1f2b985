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
        [EnumMemberPosition(1)]
        Debit = Retenue,
        [EnumMemberPosition(0)]
        Enlever = Gain,
        // Direction of a report's regularisation line, by the sign of its amounts: a positive
        // amount is a deduction, a negative one a gain.
        [EnumMemberPosition(1)]
        Positif = Retenue,
        [EnumMemberPosition(1)]
        MoinsALaCotisation = Retenue,
        [EnumMemberPosition(0)]
        Negatif = Gain,
        [EnumMemberPosition(0)]
        PlusALaCotisation = Gain,
	}
}
