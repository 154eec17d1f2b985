namespace CalneLia.Core.SageId
{
    /// <summary>
    /// Résultat de la gestion de la gestion de l'OAuth 2.0 .
    /// </summary>
    public enum OAuth2ResultStatus
    {
        /// <summary>
        /// Pas encore de résultat
        /// </summary>
        None,

        /// <summary>
        /// Succès.
        /// </summary>
        Success,

        /// <summary>
        /// Échec
        /// </summary>
        Failed,

        /// <summary>
        /// L'utilisateur a décidé d'annuler l'action en cours.
        /// </summary>
        Canceled,

        /// <summary>
        /// La demande de résolution du captcha demandé a échoué car l'utilisateur a refusé d'intéragir.
        /// </summary>
        UserInteractionSuppressed
    }
}
