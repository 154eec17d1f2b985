/*
 * Notification kind stored as a byte, matching the Byte SQL type: Success 0, Warning 1, Error 2,
 * Info 3.
 */
using System;
using Sage.Shared.Core;

namespace AlteTra.Model.Outils
{
    [EnumSqlType(typeof(Byte), ResourceManagerHolder = typeof(OutilsBaseStrings))]
    [EnumOrderedMembers]
    public enum TypeNotificationEnum : byte
    {
        [EnumMemberPosition(0)]
        Success,

        [EnumMemberPosition(1)]
        Warning,

        [EnumMemberPosition(2)]
        Error,

        [EnumMemberPosition(3)]
        Info
    }
}
