using AlteTra.Model.Declarations;
using AlteTra.Model.Main;

namespace AlteTra.Model.DeclarationDADSU
{
    /// <summary>
    /// Paramétrage du résultat de la DADS-U.
    /// </summary>
    public interface IParametrageDADSUResultat : IParametrageDeclarationEtablissement
    {
    }
}
