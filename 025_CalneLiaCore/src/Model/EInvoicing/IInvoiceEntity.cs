using System;
using Newtonsoft.Json.Linq;

namespace CalneLia.Core.Model.EInvoicing
{
    /// <summary>
    /// An e-invoice record stored in Azure and partitioned by InstitutionId. Status mirrors the
    /// platform's step, while InternalStatus tracks the local step, so the two can differ.
    /// </summary>
    public interface IInvoiceEntity
    {
        /// <summary>
        ///     Id de l'instance du schéma dans Azure.
        /// </summary>
        string Id { get; }

        /// <summary>
        ///     Id du parent qui fonctionne comme la partition du schéma.
        /// </summary>
        Guid InstitutionId { get; set; }

        /// <summary>
        ///     Identifiant Octave de la facture.
        /// </summary>
        Guid ExternalId { get; set; }

        /// <summary>
        ///     Identifiant du service de sauvegarde de la restauration dans le cloud.
        /// </summary>
        Guid AuthServiceId { get; set; }

        /// <summary>
        ///     Propriété de status de l'Etape tel que récupérer sur la plateforme E-Facturation (Octave).
        /// </summary>
        string Status { get; set; }

        /// <summary>
        ///     Etape de la facture dans le processus d'e-facturation interne (Sage 50cloud).
        /// </summary>
        string InternalStatus { get; set; }

        /// <summary>
        ///     Date de la facture.
        /// </summary>
        DateTime Date { get; set; }

        /// <summary>
        ///     Référence de la facture.
        /// </summary>
        string Reference { get; set; }

        /// <summary>
        ///     Chemin vers le document généré à envoyer au service de sauvegarde.
        /// </summary>
        string InvoicePath { get; set; }

        /// <summary>
        /// Assigns a fresh Id to the record, before it is first saved.
        /// </summary>
        void SetNewId();

        /// <summary>
        /// Serialises the record for the Azure schema.
        /// </summary>
        JObject ToJsonObject();
    }
}
