using System;

namespace Sage.Edi.Declarations.Data.Common
{
    /// <summary>
    /// Classe métier définissant une période
    /// </summary>
    public sealed class Periode
    {
        /// <summary>
        /// Date de début de période
        /// </summary>
        public DateTime DebutPeriode { get; set; }

        /// <summary>
        /// Date de fin de période
        /// </summary>
        public DateTime FinPeriode { get; set; }
    }
}
