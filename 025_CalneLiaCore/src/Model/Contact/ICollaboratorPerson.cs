using System;

namespace CalneLia.Core.Model.Contact
{
    /// <summary>
    /// A staff member of the firm, carrying both their local identity and their cloud identities.
    /// </summary>
    public interface ICollaboratorPerson : IContactPerson
    {
        /// <summary>
        ///     Code du collaborateur.
        /// </summary>
        string Code { get; }

        /// <summary>
        ///     Email du collaborateur.
        /// </summary>
        string Email { get; set; }

        /// <summary>
        ///     Prénom du collaborateur.
        /// </summary>
        string FirstName { get; set; }

        /// <summary>
        ///     Nom du collaborateur.
        /// </summary>
        string LastName { get; set; }

        /// <summary>
        ///     Nom complet du collaborateur.
        /// </summary>
        string FullName { get; set; }

        /// <summary>
        ///     Identifiant Sage ID sur la session.
        /// </summary>
        string SageId { get; set; }

        /// <summary>
        ///     Identifiant cloud du collaborateur.
        /// </summary>
        string CloudId { get; set; }

        /// <summary>
        /// Date de dernière synchronisation pour modification ERM
        /// </summary>
        DateTimeOffset? LastSyncWithErm { get; set; }

        #region Invitation

        /// <summary>
        /// Token d'invitation dans la licence
        /// </summary>
        Guid OrgServiceInvitationToken { get; set; }

        /// <summary>
        /// Identifiant CloudId du collaborateur dans OrganizationService
        /// </summary>
        Guid OrgServiceUserId { get; set; }

        #endregion
    }
}
