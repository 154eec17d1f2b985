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
	}
}
