namespace Sage.Edi.Declarations.Data.Social
{
    /// <summary>
    /// Classe métier de définition d'un compte déclarant
    /// </summary>
    public sealed class InscriptionDeclarant
    {
        /// <summary>
        /// Nom du compte déclarant
        /// </summary>
        public string Nom { get; set; }

        /// <summary>
        /// Prenom du compte déclarant
        /// </summary>
        public string Prenom { get; set; }

        /// <summary>
        /// Numéro Siret de l'entreprise essemblière d'un compte déclarant
        /// </summary>
        public string Siret { get; set; }
    }
}
