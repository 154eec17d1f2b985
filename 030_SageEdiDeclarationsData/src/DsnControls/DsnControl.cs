using System;
using Sage.Edi.Declarations.Data.Interface;

namespace Sage.Edi.Declarations.Data.DsnControls
{
    /// <summary>
    /// Classe métier définissant le contrôle de la DSN
    /// </summary>
    public class DsnControl : IEntite
    {
        /// <summary>
        /// Id de la DSN
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        /// Id de l'envoi de la DSN
        /// </summary>
        public string IdEnvoi { get; set; }

        /// <summary>
        /// Date de réception de la DSN
        /// </summary>
        public DateTime DateReception { get; set; }

        /// <summary>
        /// Chemin vers le blob
        /// </summary>
        public string UrlBlob { get; set; }

        /// <summary>
        /// Version de la DSN
        /// </summary>
        public string Version { get; set; }
    }
}
