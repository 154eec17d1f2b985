using System;

namespace Sage.Edi.Declarations.Data.Common
{
    /// <summary>
    /// Classe métier représentant le fichier d'une déclaration
    /// </summary>
    public sealed class InformationsFichier
    {
        /// <summary>
        /// Explicit parameterless constructor keeps the type creatable by JSON deserialization and
        /// object initializers.
        /// </summary>
        public InformationsFichier()
        {
        }

        /// <summary>
        /// Chemin du fichier sur la machine
        /// </summary>
        public string Chemin { get; set; }

        /// <summary>
        /// Nom du fichier (exemple : declaration_20150626112436.xml)
        /// </summary>
        public string Nom { get; set; }

        /// <summary>
        /// Nature de la déclaration (exemple : Demande envoi DSN)
        /// Destiné à être visible par l'utilisateur. Le contenu de cette propriété dépend
        /// de chaque processus d'envoi.
        /// </summary>
        public string Nature { get; set; }

        /// <summary>
        /// Date de publication du document
        /// </summary>
        public DateTime DatePublication { get; set; }

        /// <summary>
        /// POUR SAGE+ = code dossier A+
        /// </summary>
        public string ExternalId { get; set; }

        /// <summary>
        /// Pour SAGE+
        /// Nom collaborateur
        /// </summary>
        public string Collaborateur { get; set; }

        /// <summary>
        /// Pour SAGE+
        /// email collaborateur
        /// </summary>
        public string EmailCollaborateur { get; set; }
    }
}
