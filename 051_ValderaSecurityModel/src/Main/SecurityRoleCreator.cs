/*
 * Delegate type for a parameterless method that yields a SecurityRole.
 */
namespace Valdera.Security.Model.Main {

   using Valdera.Security.Model.Core;

   public delegate SecurityRole SecurityRoleCreator();

}
