/*
 * Delegate type for a parameterless method that yields a SecurityPassport.
 */
namespace Valdera.Security.Model.Main {

   using Valdera.Security.Model.Core;

   public delegate SecurityPassport SecurityPassportCreator();

}
