using System;
using Newtonsoft.Json.Linq;

namespace CalneLia.Core.Model.Contact
{
    /// <summary>
    /// The base contact record shared by collaborator and company people. Timestamp counts epoch
    /// seconds in UTC, while UpdatedAt is a DateTime, so the two do not share a unit.
    /// </summary>
    public interface IContactPerson
    {
        /// <summary>
        ///     Id de l'individu sur le cloud.
        /// </summary>
        string Id { get; }

        /// <summary>
        ///     Le titre de l'individu.
        /// </summary>
        string Title { get; }

        /// <summary>
        ///     Le prénom de l'individu.
        /// </summary>
        string FirstName { get; }

        /// <summary>
        ///     Le nom de famille de l'individu.
        /// </summary>
        string LastName { get; }

        /// <summary>
        ///     Le nom complet de l'individu.
        /// </summary>
        string FullName { get; }

        /// <summary>
        ///     Le siren de l'entreprise de l'individu.
        /// </summary>
        string Siren { get; }

        /// <summary>
        ///     Le siret de l'entreprise de l'individu.
        /// </summary>
        string Siret { get; }

        /// <summary>
        /// Informations en plus que prévoit ERM mais pour lequels il n'existe pas de champ précis dans les webservices
        /// C'est pourquoi on stocke le XML dans un champ qui n'est pas utilisé par webservice.
        /// </summary>
        string InformationsContact { get; }

        /// <summary>
        /// Attestation v2 - chemin du fichier contenant la signature d'un représentant de la personne
        /// </summary>
        string ContactCertifiePar { get; }

        /// <summary>
        /// Attestation v2 - Personne légale (non-signataire)
        /// </summary>
        string LegalPerson { get; }

        /// <summary>
        /// Atttestation v2 - Date de naissance (si applicable)
        /// </summary>
        string DateOfBirth { get; }

        /// <summary>
        /// Id ERM dans les informations de la société
        /// </summary>
        string ErmContactId { get; }

        /// <summary>
        /// Timestamp cloudconnector de création (epoch UTC in seconds).
        /// </summary>
        double? Timestamp { get; }

        /// <summary>
        ///     Date de mise à jour des informations sur le cloud.
        /// </summary>
        DateTime UpdatedAt { get; }

        /// <summary>
        /// Serialises the contact to JSON. Extra ERM data that has no dedicated field travels as
        /// XML in InformationsContact.
        /// </summary>
        JObject ToJsonObject();
    }
}
