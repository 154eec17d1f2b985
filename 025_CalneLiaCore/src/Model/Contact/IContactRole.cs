using System;
using Newtonsoft.Json.Linq;

namespace CalneLia.Core.Model.Contact
{
    /// <summary>
    /// A directory entry on the cloud. It binds one Person to a role and carries its own
    /// timestamps.
    /// </summary>
    public interface IContactRole
    {
        /// <summary>
        ///     Id du répertoire sur le cloud.
        /// </summary>
        string Id { get; }

        /// <summary>
        /// Nom complet tel que visible par les utilisateurs
        /// </summary>
        string DisplayName { get; }

        /// <summary>
        ///     Infos individu.
        /// </summary>
        IContactPerson Person { get; }

        /// <summary>
        /// Timestamp cloudconnector de création (epoch UTC in seconds).
        /// </summary>
        double? Timestamp { get; }

        /// <summary>
        ///     Date de mise à jour des informations sur le cloud.
        /// </summary>
        DateTime UpdatedAt { get; }

        /// <summary>
        /// Serialises the role to the JSON shape expected by the web services.
        /// </summary>
        JObject ToJsonObject();
    }
}
