using AlteTra.Model.Declarations;
using AlteTra.Model.Main;

namespace AlteTra.Model.DeclarationDADSU
{
    /// <summary>
    /// Paramétrage du déclarant de la DADS-U.
    /// </summary>
    public interface IParametrageDADSUDeclarant : IParametrageDeclarationEtablissement
    {
    }
}
