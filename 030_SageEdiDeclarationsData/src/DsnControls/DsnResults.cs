using System;
using Sage.Edi.Declarations.Data.Common;

namespace Sage.Edi.Declarations.Data.DsnControls
{
    /// <summary>
    /// Classe métier encapsulant les résultats d't'une DSN
    /// </summary>
    public sealed class DsnResults:EdiPostResult
    {
        /// <summary>
        /// Date de création de la DSN
        /// </summary>
        public DateTime CreationDate { get; set; }

        /// <summary>
        /// Résultats de la DSN
        /// </summary>
        public string Results { get; set; }
    }
}
