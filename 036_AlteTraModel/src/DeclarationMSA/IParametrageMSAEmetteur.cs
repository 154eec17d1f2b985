using AlteTra.Model.Declarations;
using AlteTra.Model.Main;

namespace AlteTra.Model.DeclarationMSA
{
    /// <summary>
    /// Paramétrage de l'émetteur de la déclaration MSA.
    /// </summary>
    public interface IParametrageMSAEmetteur : IParametrageDeclarationEtablissement
    {
    }
}
