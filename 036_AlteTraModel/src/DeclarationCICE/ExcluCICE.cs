using System;
using Sage.Shared.Core;

namespace AlteTra.Model.DeclarationCICE
{
    /// <summary>
    /// Définie les excluent de cadre 1 et 2. 
    /// </summary>
    /// <remarks>
    /// ATTENTION: val_int de sexclu doit respecter l'ordre de cet enum.
    /// </remarks>
    [Serializable]
    [EnumSqlType(typeof(Int16), ResourceManagerHolder = typeof(DeclarationCICEBaseStrings))]
    [EnumOrderedMembers(true)]
    public enum ExcluCICE : short
    {
        /// <summary>
        /// Implicit values: Non = 0 and Stagiaire = 1. As the remark says, stored values depend on
        /// this order, so do not reorder members and only add new ones at the end.
        /// </summary>
        [EnumMemberPosition(0)]
        Non,

        [EnumMemberPosition(1)]
        Stagiaire
    }
}
