/*
 * Checks Windows credentials through the Win32 LogonUser call and wraps the resulting token in a
 * WindowsPrincipal. LogonAs reports a rejected logon by throwing Win32Exception and a failed token
 * duplication by returning null. The two TryLogonAs overloads turn both outcomes, and any other
 * exception, into false. Each public method demands full trust from its callers.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Security.Principal;
using System.Security.Permissions;

namespace Valdera.Kernel.Security
{
    public static class UbiWinLoginHelper
    {
        /// <summary>
        /// Impersonation level passed to DuplicateToken, and the Win32 access-denied code used for
        /// the thrown exception.
        /// </summary>
        const int SecurityImpersonation = 2;
        const int ErrorAccessDenied = 5;

        /// <summary>
        /// SetLastError lets the Win32 error code be read after a failed call.
        /// </summary>
        [DllImport("advapi32.dll", SetLastError = true)]
        static extern bool LogonUser(string principal,
            string authority,
            string password, 
            WinLogonType WinLogonType, 
            WinLogonProvider WinLogonProvider, 
            ref IntPtr token);

        [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
        extern static bool CloseHandle(IntPtr handle);

        [DllImport("advapi32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        extern static bool DuplicateToken(IntPtr ExistingTokenHandle,
            int SECURITY_IMPERSONATION_LEVEL,
            ref IntPtr DuplicateTokenHandle);

        [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
        public static bool TryLogonAs(string domainName, string userName, string pw, WinLogonType WinLogonType)
        {
            try
            {
                WindowsPrincipal winPrincipal = LogonAs(domainName, userName, pw, WinLogonType);

                // Only success or failure is reported; the principal is discarded.
                if (winPrincipal == null) { return false; }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
        public static bool TryLogonAs(string domainName, string userName, string pw, WinLogonType WinLogonType, out WindowsPrincipal principal)
        {
            try
            {
                WindowsPrincipal winPrincipal = LogonAs(domainName, userName, pw, WinLogonType);
                if (winPrincipal == null)
                {
                    principal = null;
                    return false;
                }
                principal = winPrincipal;
                return true;
            }
            catch (Exception)
            {
                principal = null;
                return false;
            }
        }

        [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
        public static WindowsPrincipal LogonAs(string domainName, string userName, string pw, WinLogonType WinLogonType)
        {
            // Both handles start at IntPtr.Zero so the finally block can tell which ones were
            // opened.
            IntPtr tokenHandle = IntPtr.Zero;
            IntPtr dupeTokenHandle = IntPtr.Zero;
            try
            {
                bool logonSuccessfull = LogonUser(
                    userName,
                    domainName,
                    pw,
                    WinLogonType,
                    WinLogonProvider.Default,
                    ref tokenHandle);

                // A refused logon always surfaces as access denied, whatever the underlying error
                // was.
                if (!logonSuccessfull)
                {
                    throw new Win32Exception(ErrorAccessDenied);
                }

                // The logon token is duplicated at impersonation level, and the WindowsIdentity is
                // built from the duplicate.
                bool success = DuplicateToken(tokenHandle, SecurityImpersonation, ref dupeTokenHandle);
                if (!success) { return null; }

                WindowsIdentity id = new WindowsIdentity(dupeTokenHandle, "t", WindowsAccountType.Normal, true);
                WindowsPrincipal winPrincipal = new WindowsPrincipal(id);

                return winPrincipal;

            }
            finally
            {
                // Both raw handles are closed on every path, including the successful return and
                // any exception.
                if (tokenHandle != IntPtr.Zero)
                { CloseHandle(tokenHandle); }
                if (dupeTokenHandle != IntPtr.Zero)
                { CloseHandle(dupeTokenHandle); }
            }
        }
    }
}
