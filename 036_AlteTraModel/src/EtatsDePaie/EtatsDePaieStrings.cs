/*
 * Sealed subclass that makes the generated localized-string class instantiable outside its
 * assembly.
 */
namespace AlteTra.Model.EtatsDePaie
{
    public sealed class EtatsDePaieStrings : EtatsDePaieBaseStrings
    {
        /// <summary>
        /// Public, unlike the base class's internal constructor; it adds no state of its own.
        /// </summary>
        public EtatsDePaieStrings()
        {
        }
    }
}
