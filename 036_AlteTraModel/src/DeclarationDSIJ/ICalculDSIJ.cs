using AlteTra.Model.Declarations;

namespace AlteTra.Model.DeclarationDSIJ
{
    /// <summary>
    /// Calcul d'une donnée de l'attestation de salaire DSIJ (pendant de ICalculDSN).
    /// </summary>
    public interface ICalculDSIJ : ICalculDonnee
    {
    }
}
