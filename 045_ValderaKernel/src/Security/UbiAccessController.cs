/*
 * Default policy for UbiAccessControl. Principal and context come from the thread, and access
 * requires a principal whose permissions contain the requested one and a permission condition that
 * accepts the instance. Every method is virtual so it can be replaced.
 */
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

namespace Valdera.Kernel.Security
{
    public class UbiAccessController
    {
        public virtual IUbiPrincipal GetPrincipal(object instance)
        {
            return UbiAccessControl.ThreadPrincipal;
        }

        public virtual ISecurableContext GetSecurableContext(object instance)
        {
            return UbiAccessControl.SecurableContext;
        }

        public virtual bool Authorizes(IUbiPrincipal principal, UbiPermission permission, object instance)
        {
            return principal != null && 
                   permission.IsSubsetOf(principal.GetPermissions()) && 
                   permission.AcceptsInstance(instance);
        }
    }
}
