/*
 * Sealed strings class for the administration model; it adds nothing to its base.
 */
using AlteTra.Orchestra.Model.IsisCiel;
using AlteTra.Orchestra.Model.Main;
using Valdera.Kernel.Meta;

namespace AlteTra.Orchestra.Model.Administration
{
    public sealed class AdministrationStrings : AdministrationBaseStrings
    {
        public AdministrationStrings()
        {
        }
    }
}
