/*
 * Delegate type for a parameterless method that yields a SecurityAccessRight.
 */
namespace Valdera.Security.Model.Main {

   using Valdera.Security.Model.Core;

   public delegate SecurityAccessRight SecurityAccessRightCreator();

}
