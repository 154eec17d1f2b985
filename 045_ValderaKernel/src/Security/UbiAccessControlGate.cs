/*
 * Limits permission checks to the outermost secured operation on a thread. The first gate created
 * while none is active becomes the active gate, and Demand enforces only when called with that
 * gate. Disposing the active gate clears it, so creating gates in a using block frees the slot
 * when the operation ends.
 */
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;

namespace Valdera.Kernel.Security
{
    public class UbiAccessControlGate : IDisposable
    {
        [ThreadStatic]
        private static UbiAccessControlGate _activeGate;
        
        public UbiAccessControlGate()
        {
            // A gate created while another is active stays inactive, so checks made with it inside
            // the outer operation are skipped.
            if (_activeGate == null)
            {
                _activeGate = this;
            }
        }

        public static void Demand(UbiAccessControlGate gate, UbiPermission permission, object instance)
        {
            // Reference comparison also matches null to null: Demand with a null gate enforces
            // when no gate is active and is skipped when one is.
            if (_activeGate == gate)
            {
                UbiAccessControl.Demand(permission, instance);
            }
        }

        /// <summary>
        /// Explicit implementation, so Dispose is reached through IDisposable or a using statement.
        /// </summary>
        void IDisposable.Dispose()
        {
            if (_activeGate == this)
            {
                _activeGate = null;
            }
        }

        public static UbiAccessControlGate GetAccessControlGate(UbiBaseObject.Factory factory)
        {
            if (factory == null) return null;
            if (factory.NeedSecurity)
            {
                return new UbiAccessControlGate();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns a gate when the property itself needs security, or when its domain is a factory
        /// that needs security, or when it is a collection whose element domain is such a factory.
        /// Otherwise it returns null.
        /// </summary>
        public static UbiAccessControlGate GetAccessControlGate(UbiProperty prop)
        {
            if (prop == null) return null;
            if (prop.NeedSecurity)
            {
                return new UbiAccessControlGate();
            }
            else
            {
                UbiBaseObject.Factory fa = prop.RawDomain  as UbiBaseObject.Factory;
                if (fa != null)
                {
                    return GetAccessControlGate(fa);
                }
                else
                {
                    UbiCollection.Domain d = prop.RawDomain as UbiCollection.Domain;
                    if (d != null)
                    {
                        return GetAccessControlGate(d.ElementDomain as UbiBaseObject.Factory);
                    }
                }
                return null;
            }
        }
    }
}
