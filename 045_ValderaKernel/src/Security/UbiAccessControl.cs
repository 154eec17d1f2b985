/*
 * Holds the current thread's security state (principal, securable context and request source) and
 * routes permission checks through the replaceable Controller. Demand logs and throws on refusal,
 * while Authorizes only reports the result. A null permission passes both.
 */
using System;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;

namespace Valdera.Kernel.Security
{
    public static class UbiAccessControl
    {
        /// <summary>
        /// ThreadStatic: each thread starts with null and sees only the values it set itself.
        /// </summary>
        [ThreadStatic]
        private static IUbiPrincipal _principal;
        [ThreadStatic]
        private static ISecurableContext _securableContext;
        [ThreadStatic]
        private static ISourceAccess _sourceAccess;
        
        
        public static IUbiAccessLogger Logger { get; set; }

        public static UbiAccessController Controller { get; set; } = new UbiAccessController();

        public static IUbiPrincipal ThreadPrincipal
        {
            set
            {
                // Null is accepted and clears the principal. An unauthenticated principal is
                // logged and rejected, and the previous principal stays in place.
                if (value != null && !value.IsAuthenticated)
                {
                    Log("AUTHENTICATION_ERROR", Name(value));
                    throw new UbiException("Authentication error : "+Name(value)+" (must be a wrong login or password)");
                }
                _principal = value;
            }
            get => _principal;
        }
        public static ISecurableContext SecurableContext
        {
            get=> _securableContext;
            set 
            {
                _securableContext = value;
                // Setting a context calls Invalidate on the thread's principal, if one is set.
                _principal?.Invalidate();
            }
        }

        public static ISourceAccess ThreadSourceAccess
        {
            get => _sourceAccess;
            set => _sourceAccess = value;
        }


        public static void Log(string evt, string details)
        {
            // Logging is optional; with no Logger set, events are dropped.
            Logger?.LogAction(evt, details);
        }

        public static bool Authorizes(UbiPermission permission, object instance)
        {
            if (permission == null) return true;
            // The principal comes from the Controller, which by default returns ThreadPrincipal
            // but can be overridden to depend on the instance.
            IUbiPrincipal principal = Controller.GetPrincipal(instance);
            return Controller.Authorizes(principal, permission, instance);
        }

        public static bool Authorizes(IUbiPrincipal principal, UbiPermission permission, object instance)
        {
            if (permission == null) return true;
            return Controller.Authorizes(principal, permission, instance);
        }

        public static void Demand(UbiPermission permission, object instance)
        {
            if (permission == null) return;
            IUbiPrincipal principal = Controller.GetPrincipal(instance);
            if (!Controller.Authorizes(principal, permission, instance))
            {
                // The refusal is logged before throwing, so it is recorded even if a caller
                // catches the exception.
                Log("ACCESS_DENIED", Name(principal)+" / "+Name(permission));
                throw new UbiException("access denied for " + Name(principal) + " on " + Name(permission));
            }
        }

        private static string Name(IUbiPrincipal principal)
        {
            // Null principals appear as "<anonymous>" and null permissions as "<unknown>" in logs
            // and messages.
            return principal == null ? "<anonymous>" : principal.Name;
        }

        private static string Name(UbiPermission permission)
        {
            return permission == null ? "<unknown>" : permission.Name;
        }
    }
}
