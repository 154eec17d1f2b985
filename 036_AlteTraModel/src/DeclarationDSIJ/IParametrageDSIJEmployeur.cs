using AlteTra.Model.Declarations;
using AlteTra.Model.Main;

namespace AlteTra.Model.DeclarationDSIJ
{
    /// <summary>
    /// Paramétrage de l'employeur de la DSIJ.
    /// </summary>
    public interface IParametrageDSIJEmployeur : IParametrageDeclarationEtablissement
    {
    }
}
