using Newtonsoft.Json.Linq;
using System;

namespace CalneLia.Core.Model.Contact
{
    /// <summary>
    /// Interface sur les informations concernant une application et d'une SM ou Institution-Entité associée
    /// </summary>
    public interface IApplicationEntity
    {
        /// <summary>
        /// Identifiant de la SM ou entité associé
        /// </summary>
        string InstitutionId { get; set; }

        /// <summary>
        /// Identifiant de l'application associé
        /// </summary>
        string ApplicationId { get; set; }

        /// <summary>
        /// Nom de l'application associé
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// Type de l'application associé
        /// </summary>
        string Type { get; set; }

        /// <summary>
        /// Si l'application est privée
        /// </summary>
        bool Private { get; set; }

        /// <summary>
        /// Envoyer l'objet sous forme de JSON
        /// </summary>
        /// <returns></returns>
        JObject ToJsonObject();
    }
}
