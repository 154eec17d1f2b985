using System;

namespace CalneLia.Core.Model.Contact
{
    /// <summary>
    /// A client company as seen by the cloud. InstitutionId holds a new institution when IsEntity
    /// is true, and the folder code otherwise. An empty Guid on the Guid identifiers presumably
    /// means the company is not yet linked to that service.
    /// </summary>
    public interface ICompanyRole : IContactRole
    {
        /// <summary>
        /// Code de la liasse auquel est rattaché le dossier
        /// </summary>
        string ExternalId { get; }

        /// <summary>
        /// Si la société est une entité (non dossier)
        /// </summary>
        bool IsEntity { get; }

        /// <summary>
        /// Code de la SM ou de l'entité dans Azure (IsEntity : Nouvelle Inst, else : code dossier)
        /// </summary>
        string InstitutionId { get; }

        /// <summary>
        ///     Les infos de la société.
        /// </summary>
        ICompanyPerson CompanyPerson { get; }

        /// <summary>
        /// Identifiant de la société à transmettre aux connecteurs office (pour l'instant utilisé pour E-Facture Client).
        /// </summary>
        Guid CloudConnectorId { get; set; }

        /// <summary>
        /// LinkUp actif ou non
        /// True = Le LinkUp est actif, le lien ERM -> Linkup est actif
        /// False = Le lien ERm -> Linkup est perdu
        /// </summary>
        bool LinkUpEnabled { get; set; }

        /// <summary>
        /// Identifiant AuthService
        /// </summary>
        Guid AuthServiceId { get; set; }

        /// <summary>
        /// Code dossier
        /// </summary>
        string Code { get; }

        /// <summary>
        /// Groupe
        /// </summary>
        string Group { get; }

        /// <summary>
        /// Date de création
        /// </summary>
        string CreatedDate { get; }

        /// <summary>
        /// Date d'immatriculation.
        /// </summary>
        string RegistrationDate { get; }

        /// <summary>
        /// Date de cessation d’activité.
        /// </summary>
        string CeasedTradingDate { get; }

        /// <summary>
        /// Date de prise d’activité.
        /// </summary>
        string BusinessStartDate { get; }

        /// <summary>
        /// Id cloud de l'application ERM
        /// </summary>
        Guid ErmId { get; set; }

        /// <summary>
        /// GUID OrganizationService relatif au business associé à la company (present UNIQUEMENT pour les business)
        /// </summary>
        Guid OrgServiceBusinessId { get; set; }

        /// <summary>
        ///     Numéro RCS du dossier
        /// </summary>
        string RCSNumber { get; }
    }
}
