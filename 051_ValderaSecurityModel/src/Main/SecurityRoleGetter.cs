/*
 * Delegate type for a method mapping an instance Guid to its SecurityRole.
 */
namespace Valdera.Security.Model.Main {

   using Valdera.Kernel;
   using Valdera.Security.Model.Core;

   public delegate SecurityRole SecurityRoleGetter(System.Guid instanceId);

}
