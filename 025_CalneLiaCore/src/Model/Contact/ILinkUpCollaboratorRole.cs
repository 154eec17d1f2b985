namespace CalneLia.Core.Model.Contact
{
    /// <summary>
    /// The firm collaborator's access rights on a company, held as strings in three areas: legal,
    /// management and social.
    /// </summary>
    public interface ILinkUpCollaboratorRole
    {
        /// <summary>
        /// Autorisations du collaborateur du cabinet sur la société pour gérer
        ///  les droits d’accès juridiques.
        /// </summary>
        string LegalRight { get; }

        /// <summary>
        /// Autorisations du collaborateur du cabinet sur la société pour gérer
        ///  les droits d’accès gestion.
        /// </summary>
        string ManagementRight { get; }

        /// <summary>
        /// Autorisations du collaborateur du cabinet sur la société pour gérer
        /// les droits d’accès sociaux.
        /// </summary>
        string SocialRight { get; }
    }
}
