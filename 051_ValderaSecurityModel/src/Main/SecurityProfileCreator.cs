/*
 * Delegate type for a parameterless method that yields a SecurityProfile.
 */
namespace Valdera.Security.Model.Main {

   using Valdera.Security.Model.Core;

   public delegate SecurityProfile SecurityProfileCreator();

}
