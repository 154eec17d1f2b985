using AlteTra.Model.Declarations;
using AlteTra.Model.Main;

namespace AlteTra.Model.DeclarationDSIJ
{
    /// <summary>
    /// Paramétrage du destinataire du règlement de la DSIJ.
    /// </summary>
    public interface IParametrageDSIJDestinataireReglement : IParametrageDeclarationEtablissement
    {
    }
}
