/*
 * Converts tokens between plain strings and read-only SecureString values, for storage and for the
 * OAuth calls.
 */
namespace Sage.CloudID.OAuthClient
{
    using System;
    using System.Runtime.InteropServices;
    using System.Security;

    /// <summary>
    /// Converts tokens between plain strings and <see cref="SecureString"/>.
    /// </summary>
    public static class SecureStringExtensions
    {
        public static SecureString ToSecureString(this string value)
        {
            var secure = new SecureString();
            // A null string gives an empty read-only SecureString.
            foreach (var c in value ?? string.Empty)
            {
                secure.AppendChar(c);
            }

            secure.MakeReadOnly();
            return secure;
        }

        public static string FromSecureString(this SecureString value)
        {
            // A null SecureString makes this call throw ArgumentNullException.
            var pointer = Marshal.SecureStringToGlobalAllocUnicode(value);
            try
            {
                return Marshal.PtrToStringUni(pointer) ?? string.Empty;
            }
            finally
            {
                // The unmanaged copy is zeroed and freed even when building the string throws.
                Marshal.ZeroFreeGlobalAllocUnicode(pointer);
            }
        }
    }
}
