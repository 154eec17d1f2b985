namespace Valdera.Security.Model.Core {
using Valdera.Kernel.Core;
using System;
using Sage.Shared.Core;

    /// <summary>
    /// définit la type énuméré SecurityCivilityType
    /// liste des libellés possibles:
    ///     SecurityCivilityType_M = 0
    ///     SecurityCivilityType_Mme = 1
    ///     SecurityCivilityType_Mlle = 2
    /// </summary>
    [EnumSqlType(typeof(Byte), ResourceManagerHolder=typeof(SecurityCoreBaseStrings)), EnumOrderedMembers(true)]
    public enum SecurityCivilityType : byte {
        /// <summary>
        /// Stored as a byte in SQL, with labels resolved through the SecurityCoreBaseStrings
        /// resources.
        /// </summary>
        [EnumMemberPosition(0)]M = 0,
        [EnumMemberPosition(1)]Mme = 1,
        /// <summary>
        /// Value and display position are both 2; existing values must stay unchanged because they
        /// are persisted.
        /// </summary>
        [EnumMemberPosition(2)]Mlle = 2,
    }
}
