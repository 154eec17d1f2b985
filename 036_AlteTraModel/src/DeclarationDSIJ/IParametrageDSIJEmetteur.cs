using AlteTra.Model.Declarations;
using AlteTra.Model.Main;

namespace AlteTra.Model.DeclarationDSIJ
{
    /// <summary>
    /// Paramétrage de l'émetteur de la DSIJ.
    /// </summary>
    public interface IParametrageDSIJEmetteur : IParametrageDeclarationEtablissement
    {
    }
}
