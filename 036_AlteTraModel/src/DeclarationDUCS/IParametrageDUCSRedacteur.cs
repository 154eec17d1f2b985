using AlteTra.Model.Declarations;
using AlteTra.Model.Main;

namespace AlteTra.Model.DeclarationDUCS
{
    /// <summary>
    /// Paramétrage du rédacteur de la DUCS.
    /// </summary>
    public interface IParametrageDUCSRedacteur : IParametrageDeclarationEtablissement
    {
    }
}
