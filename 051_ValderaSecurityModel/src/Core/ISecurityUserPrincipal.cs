/*
 * Principal contract adding a settable SecurityUser to both principal interfaces.
 */
namespace Valdera.Security.Model.Core {
using System.Security.Principal;
using Valdera.Kernel.Security;

    public interface ISecurityUserPrincipal : IUbiPrincipal, IPrincipal {
        SecurityUser User { get;set; }
    }
}
