/*
 * Delegate type for a method mapping an instance Guid to its SecurityAccessRight.
 */
namespace Valdera.Security.Model.Main {

   using Valdera.Kernel;
   using Valdera.Security.Model.Core;

   public delegate SecurityAccessRight SecurityAccessRightGetter(System.Guid instanceId);

}
