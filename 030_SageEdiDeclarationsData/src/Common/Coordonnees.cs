namespace Sage.Edi.Declarations.Data.Common
{
    /// <summary>
    /// Classe métier encapsulant des coordonnées
    /// </summary>
    public sealed class Coordonnees
    {
        /// <summary>
        /// Numéro de téléphone
        /// </summary>
        public string Telephone { get; set; }

        /// <summary>
        /// Email
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// Numéro dans la voie
        /// </summary>
        public string AdresseNumero { get; set; }

        /// <summary>
        /// Nom de la voie
        /// </summary>
        public string AdresseVoie { get; set; }

        /// <summary>
        /// Code postal
        /// </summary>
        public string AdresseCodePostal { get; set; }

        /// <summary>
        /// Ville
        /// </summary>
        public string AdresseVille { get; set; }
    }
}
