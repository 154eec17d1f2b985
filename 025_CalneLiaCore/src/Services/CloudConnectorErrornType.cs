namespace CalneLia.Core.Services
{
    /// <summary>
    /// Activation errors reported by the connector. None means the activation succeeded.
    /// </summary>
    public enum CloudConnectorServiceError
    {
        /// <summary>
        ///     Pas d'erreur
        /// </summary>
        None,

        /// <summary>
        ///     Le siren de l'entité est déjà en cours de traitement.
        /// </summary>
        ActivationSirenConflict,

        /// <summary>
        ///     Le service n'est pas activé pour l'organisation.
        /// </summary>
        ServiceNotEnabledForOrganization,

        /// <summary>
        ///     L'organization n'existe pas.
        /// </summary>
        OrganizationNotFound,

        /// <summary>
        ///     L'email de l'administrateur existe déjà.
        /// </summary>
        AdministratorCreationEmailConflict
    }

    /// <summary>
    /// The form to open after a connector action. None means no form is opened.
    /// </summary>
    public enum CloudConnectorOpenForm
    {
        /// <summary>
        /// Ouverture du formulaire de l'annuaire des contacts
        /// </summary>
        OpenSupervisor,

        /// <summary>
        /// Ouvrir formulaire des périodes
        /// </summary>
        OpenAccountingPeriod,

        /// <summary>
        /// Pas de formulaire à ouvrir
        /// </summary>
        None
    }
}
