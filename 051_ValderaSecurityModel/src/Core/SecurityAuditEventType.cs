namespace Valdera.Security.Model.Core {
using Valdera.Kernel.Core;
using System;
using Sage.Shared.Core;

    /// <summary>
    /// définit la type énuméré SecurityAuditEventType
    /// liste des libellés possibles:
    ///     SecurityAuditEventType_Login = 0
    ///     SecurityAuditEventType_Other = 10
    /// </summary>
    [EnumSqlType(typeof(Byte), ResourceManagerHolder=typeof(SecurityCoreBaseStrings)), EnumOrderedMembers(true)]
    public enum SecurityAuditEventType : byte {
        /// <summary>
        /// Stored as a byte; the values are not contiguous, so persisted values rely on the
        /// explicit numbers rather than the position.
        /// </summary>
        [EnumMemberPosition(0)]Login = 0,
        /// <summary>
        /// Other is stored as 10 while its display position is 1; keep both when adding members.
        /// </summary>
        [EnumMemberPosition(1)]Other = 10,
    }
}
