/*
 * Sealed, empty subclass that exposes the inherited validation resource getters unchanged.
 */
namespace AlteTra.Model.Validations
{

  public sealed class ValidationsStrings : ValidationsBaseStrings
  {
  }
}
