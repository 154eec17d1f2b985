/*
 * Sealed, empty subclass of the generated resource string class.
 */
namespace AlteTra.Orchestra.Model.Autorisations
{
  public sealed class AutorisationsStrings : AutorisationsBaseStrings
  {
  }
}
