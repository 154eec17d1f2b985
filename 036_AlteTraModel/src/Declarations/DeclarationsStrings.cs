/*
 * Concrete, publicly constructible form of the generated strings class, adding no members.
 */
using System.Resources;
namespace AlteTra.Model.Declarations
{
    public sealed class DeclarationsStrings : DeclarationsBaseStrings
    {
        public DeclarationsStrings()
        {
        }
    }
}
