// Stands in for the Sage.Common library (Sage.Common.Tools.Base), which can't be had.
using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Cryptography;
using System.Text;

namespace Sage.Common.Tools.Base
{
    public static class SecureStringExtensions
    {
        /// <summary>
        /// A null text gives null.
        /// </summary>
        public static SecureString ConvertToSecureString(this string text)
        {
            if (text == null)
                return null;
            SecureString secure = new SecureString();
            foreach (char c in text)
                secure.AppendChar(c);
            return secure;
        }

        /// <summary>
        /// A null secure string gives null.
        /// </summary>
        public static string ConvertToUnsecureString(this SecureString secure)
        {
            if (secure == null)
                return null;
            IntPtr ptr = Marshal.SecureStringToGlobalAllocUnicode(secure);
            try
            {
                return Marshal.PtrToStringUni(ptr);
            }
            finally
            {
                Marshal.ZeroFreeGlobalAllocUnicode(ptr);
            }
        }

        /// <summary>
        /// Appends the text of data protected for the current user (DPAPI, UTF-16 text); no data appends nothing
        /// (an unset protected setting reads as an empty array).
        /// </summary>
        public static void AppendProtectedData(this SecureString secure, byte[] protectedData)
        {
            if (protectedData.Length == 0)
                return;
            byte[] bytes = ProtectedData.Unprotect(protectedData, null, DataProtectionScope.CurrentUser);
            char[] chars = Encoding.Unicode.GetChars(bytes);
            try
            {
                foreach (char c in chars)
                    secure.AppendChar(c);
            }
            finally
            {
                Array.Clear(bytes, 0, bytes.Length);
                Array.Clear(chars, 0, chars.Length);
            }
        }
    }
}
