namespace Valdera.Security.Model.Main {

   using Valdera.Kernel;
   using Valdera.Security.Model.Core;

   /// <summary>
   /// <p>
   /// Source interface representing a delegate that can be used to obtain a SecurityUser entity from its instance id
   /// </p>
   /// </summary>
   public delegate SecurityUser SecurityUserGetter(System.Guid instanceId);

}
