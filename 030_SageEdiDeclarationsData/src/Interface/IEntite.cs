using System;

namespace Sage.Edi.Declarations.Data.Interface
{
    /// <summary>
    /// Interface des objets métier
    /// </summary>
    public interface IEntite
    {
        /// <summary>
        /// Identifiant unique de l'entité
        /// </summary>
        long Id { get; set; }

        /// <summary>
        /// A Datetime when the declaration is receive by the server API.
        /// Format UTC pour BDD
        /// </summary>
        DateTime DateReception { get; set; }

        /// <summary>
        /// Identifiant de l'envoi de la déclaration
        /// </summary>
        string IdEnvoi { get; set; }
    }
}
