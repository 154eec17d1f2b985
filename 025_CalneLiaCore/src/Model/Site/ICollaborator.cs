namespace CalneLia.Core.Model.Site
{
    /// <summary>
    /// A read-only view of a collaborator account at site level: name, profile, entity and status
    /// flags.
    /// </summary>
    public interface ICollaborator
    {
        /// <summary>
        ///     Nom du collaborateur.
        /// </summary>
        string Name { get; }

        /// <summary>
        ///     Profil du collaborateur.
        /// </summary>
        string Profile { get; }

        /// <summary>
        ///     Nom de la SM du collaborateur.
        /// </summary>
        string Entity { get; }

        /// <summary>
        ///     Le collaborateur est administrateur de la SM.
        /// </summary>
        bool IsAdministrator { get; }

        /// <summary>
        ///     Le collaborateur à le status bloqué.
        /// </summary>
        bool IsBlocked { get; }
    }
}
