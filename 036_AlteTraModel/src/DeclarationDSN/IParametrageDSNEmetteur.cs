using AlteTra.Model.Declarations;
using AlteTra.Model.Main;

namespace AlteTra.Model.DeclarationDSN
{
    /// <summary>
    /// Paramétrage de l'émetteur de la DSN.
    /// </summary>
    public interface IParametrageDSNEmetteur : IParametrageDeclarationEtablissement
    {
    }
}
