using AlteTra.CalculsDADSU.Cahier;
using AlteTra.Model.DeclarationDSN;
using System;

namespace AlteTra.Model.DeclarationDSN.Edition
{
    /// <summary>
    /// Describes one declaration for printing. Fraction starts as an empty string rather than null,
    /// so it can be read before being set; the other strings, Version and RubriqueCahierTechnique
    /// stay null or default until assigned.
    /// </summary>
    public class Declaration
    {
        /// <summary>
        /// Identifiant de la déclaration
        /// </summary>
        public string InstanceIdDeclaration { set; get; }

        /// <summary>
        /// Libellé de la déclaration
        /// </summary>
        public string LibelleDeclaration { set; get; }
        /// <summary>
        /// Le numero Ordre
        /// </summary>
        public string NumeroOrdre { set; get; }

        /// <summary>
        /// Version de la DSN
        /// </summary>
        public VersionDSN Version { set; get; }

        /// <summary>
        /// Code établissement
        /// </summary>
        public string CodeEtablissement { set; get; }
        /// <summary>
        /// Raison sociale
        /// </summary>
        public string RaisonSociale { set; get; }

        /// <summary>
        /// Bases
        /// </summary>
        public ListeSxxBases RubriqueCahierTechnique { get; set; }

        /// <summary>
        /// Fraction
        /// </summary>
        public string Fraction { get; set; } = string.Empty;
    }
}
