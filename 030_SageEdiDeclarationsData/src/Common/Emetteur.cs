namespace Sage.Edi.Declarations.Data.Common
{
    /// <summary>
    /// Classe métier d'un emetteur
    /// </summary>
    public sealed class Emetteur
    {
        /// <summary>
        /// Email de l'utilisateur du logiciel
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// Site depuis lequel la connexion provient
        /// </summary>
        public Site Site { get; set; }

        /// <summary>
        /// Numéro siret de l'utilisateur
        /// </summary>
        public string Siret { get; set; }

        /// <summary>
        /// Identifiant du compte Sage.
        /// </summary>
        public JdcConnexionInfo JdcConnexionInfo { get; set; }

        /// <summary>
        /// Identifiant unique des cabinets comptables
        /// </summary>
        public string CodeOctave { get; set; }

        /// <summary>
        /// Identifant unique du compte utilisateur sur talentsoft
        /// </summary>
        public string CoolId { get; set; }

        /// <summary>
        /// Customer code used to identify the OpCo with whom the user's account belong.
        /// </summary>
        public string CustomerCode { get; set; }
    }
}
