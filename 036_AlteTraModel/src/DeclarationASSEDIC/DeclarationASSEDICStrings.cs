/*
 * Sealed, empty subclass that adds nothing to DeclarationASSEDICBaseStrings.
 */
namespace AlteTra.Model.DeclarationASSEDIC
{

  public sealed class DeclarationASSEDICStrings : DeclarationASSEDICBaseStrings
  {
  }
}
