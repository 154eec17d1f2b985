namespace Sage.Edi.Declarations.Data.Common
{
    /// <summary>
    /// Classe métier définissant l'entreprise déclarée dans un flux
    /// </summary>
    public sealed class EntrepriseDeclare : Societe
    {
        /// <summary>
        /// Aptitude à demander l'envoi de notifications à l'entreprise d'assemblage
        /// </summary>
        public string EmailsNotification { get; set; }

        /// <summary>
        /// Code dossier
        /// </summary>
        public string CodeDossier { get; set; }
    }
}
