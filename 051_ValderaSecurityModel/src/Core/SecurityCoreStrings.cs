/*
 * Provides a sealed, instantiable subclass of SecurityCoreBaseStrings that adds no members.
 */
namespace Valdera.Security.Model.Core
{
    public sealed class SecurityCoreStrings : SecurityCoreBaseStrings
    {
        public SecurityCoreStrings()
        {
        }
    }
}
