using AlteTra.Model.Declarations;
using AlteTra.Model.Main;

namespace AlteTra.Model.DeclarationDADSU
{
    /// <summary>
    /// Paramétrage de l'émetteur de la DADS-U.
    /// </summary>
    public interface IParametrageDADSUEmetteur : IParametrageDeclarationEtablissement
    {
    }
}
