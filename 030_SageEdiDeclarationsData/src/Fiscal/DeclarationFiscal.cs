using System.Collections.Generic;
using Sage.Edi.Declarations.Data.Common;

namespace Sage.Edi.Declarations.Data.Fiscal
{
    /// <summary>
    /// Classe métier d'une déclaration fiscale
    /// </summary>
    public abstract class DeclarationFiscal : Declaration
    {
        /// <summary>
        /// Campagne d'impôts
        /// </summary>
        public string Campagne { get; set; }

        /// <summary>
        /// Version EDIFACT du flux envoyé
        /// </summary>
        public string VersionEdifact { get; set; }

        /// <summary>
        /// Version XML du flux envoyé
        /// </summary>
        public string AXVersion { get; set; }

        /// <summary>
        /// Version Process du flux envoyé
        /// </summary>
        public string ProcessVersion { get; set; }

        /// <summary>
        /// Période de déclaration
        /// </summary>
        public Periode PeriodeDeclaration { get; set; }

        /// <summary>
        /// Liste des destinataires
        /// </summary>
        public IList<Destinataire> Destinataires { get; set; }
    }
}
