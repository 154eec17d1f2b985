/*
 * Delegate type for a parameterless method that yields a SecurityUser.
 */
namespace Valdera.Security.Model.Main {

   using Valdera.Security.Model.Core;

   public delegate SecurityUser SecurityUserCreator();

}
