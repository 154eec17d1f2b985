using System;
using CalneLia.Core.CloudConnector.Model.IntegrationReport;

namespace CalneLia.Core.Model.Injector
{
    /// <summary>
    /// Évènement d'instruction d'actions en base de données.
    /// </summary>
    /// <typeparam name="TPayload">Type des données reçues dans le payload de l'évènement.</typeparam>
    public interface IUpdateEvent<out TPayload> : IUpdateEvent
    {
        /// <summary>
        /// Type de l'évènement.
        /// </summary>
        UpdateAction Action { get; }

        /// <summary>
        /// Source de l'évènement.
        /// </summary>
        string Origin { get; }

        /// <summary>
        /// Date de l'évènement en temps universel coordonné (UTC).
        /// </summary>
        DateTime Date { get; }

        /// <summary>
        /// Utilisateur déclenchant ayant émis l'évènement.
        /// </summary>
        string Author { get; }

        /// <summary>
        /// Identifiant de l'objet à mettre à jour.
        /// </summary>
        Guid Uuid { get; }

        /// <summary>
        /// Type de l'objet à mettre à jour.
        /// </summary>
        string ObjectType { get; }

        /// <summary>
        /// Données de l'objet à mettre à jour.
        /// </summary>
        TPayload Payload { get; }
    }
}
