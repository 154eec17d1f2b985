/*
 * Declares an editions manager that exposes the main payroll manager through MainManager.
 */
using AlteTra.Model.Main;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.Dossier.Editions
{
    public interface IEditionsManager : UbiManager
    {
        IPaieMainManager MainManager { get; }
    }
}
