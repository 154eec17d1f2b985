namespace Sage.Edi.Declarations.Data.Common
{
    /// <summary>
    /// Classe métier encapsulant les informations d'identification d'une société
    /// </summary>
    public abstract class Societe
    {
        /// <summary>
        /// Numéro SIRET de l'entreprise
        /// </summary>
        public string Siret { get; set; }

        /// <summary>
        /// Raison sociale de l'entreprise
        /// </summary>
        public string RaisonSociale { get; set; }
    }
}
