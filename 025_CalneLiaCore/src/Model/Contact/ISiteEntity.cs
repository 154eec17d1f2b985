using Newtonsoft.Json.Linq;

namespace CalneLia.Core.Model.Contact
{
    /// <summary>
    /// A site record holding the organisation's Sage ID, its signing key and its Octave customer
    /// code.
    /// </summary>
    public interface ISiteEntity
    {
        /// <summary>
        /// Identifiant de l’instance du schéma dans Azure
        /// </summary>
        string Id { get; }

        /// <summary>
        /// Identifiant Sage ID associé à l’organisation
        /// </summary>
        string OrganisationId { get; set; }

        /// <summary>
        /// Code application de connexion
        /// </summary>
        string SigningKey { get; set; }

        /// <summary>
        /// Code client Octave
        /// </summary>
        string OctaveCode { get; set; }

        /// <summary>
        /// Si l'automatisation de la facture é-lectronique est active
        /// </summary>
        bool IsAutomatisationFactureElectroniqueEnabled { get; set; }

        /// <summary>
        /// Renvoi l'entité sous forme de JObject
        /// </summary>
        /// <returns></returns>
        JObject ToJsonObject();
    }
}
