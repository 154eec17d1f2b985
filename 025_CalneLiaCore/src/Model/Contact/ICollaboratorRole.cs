namespace CalneLia.Core.Model.Contact
{
    /// <summary>
    /// A collaborator's role. The boolean flags grant cloud connector, LinkUp and firm-space rights
    /// independently of each other.
    /// </summary>
    public interface ICollaboratorRole : IContactRole
    {
        /// <summary>
        ///     Infos personnelles.
        /// </summary>
        ICollaboratorPerson CollaboratorPerson { get; }

        /// <summary>
        ///     Correspond à l'administrateur du connecteur
        /// </summary>
        bool IsCloudConnectorAdministrator { get; set; }

        /// <summary>
        /// Correspond à l'administrateur activé du linkup
        /// </summary>
        bool IsLinkupAdministrator { get; set; }

        /// <summary>
        /// Correspond au statut d'activation du linkUp
        /// </summary>
        bool IsLinkUpActivated { get; set; }

        /// <summary>
        ///     Correspond à l'administrateur de la cabinet
        /// </summary>
        bool IsCabinetAdministrator { get; set; }

        /// <summary>
        /// Correspond à l'autorisation de gestion de création des sociétés de l'espace cabinet
        /// </summary>
        bool IsCabinetAdministratorManagementRight { get; set; }

        /// <summary>
        /// Correspond à l'autorisation de gestion des mot de passe et du turnover de l'espace cabinet
        /// </summary>
        bool IsCabinetAdministratorPasswordRight { get; set; }

        /// <summary>
        /// Libelle de l'utilisateur est administrateur du connecteur
        /// </summary>
        string IsCloudConnectorAdministratorKeyName { get; }

        /// <summary>
        /// Categorie du collaborateur
        /// </summary>
        string Category { get; set; }
    }
}
