/*
 * Delegate type for a method mapping an instance Guid to its SecurityPassport.
 */
namespace Valdera.Security.Model.Main {

   using Valdera.Kernel;
   using Valdera.Security.Model.Core;

   public delegate SecurityPassport SecurityPassportGetter(System.Guid instanceId);

}
