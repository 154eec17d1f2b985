/*
 * Delegate type for a method mapping an instance Guid to its SecurityProfile.
 */
namespace Valdera.Security.Model.Main {

   using Valdera.Kernel;
   using Valdera.Security.Model.Core;

   public delegate SecurityProfile SecurityProfileGetter(System.Guid instanceId);

}
