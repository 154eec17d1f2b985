using System;

namespace Sage.Edi.Declarations.Data.Common
{
    /// <summary>
    /// Énumération des portées pour la consultation ou la validation des flux
    /// </summary>
    public enum ConsultationRight : byte
    {
        /// <summary>
        /// Numeric values may be stored; keep them stable. None is the default when unset.
        /// </summary>
        None = 0,
        /// <summary>
        /// All covers every campaign, not only the user's own.
        /// </summary>
        All = 1,
        /// <summary>
        /// Self limits consultation to campaigns published by the user.
        /// </summary>
        Self = 2
    }

    /// <summary>
    /// Classe métier définissant un droit utilisateur sur un type de flux
    /// </summary>
    public sealed class DeclarationRight
    {
        /// <summary>
        /// Type de flux
        /// </summary>
        public TypeFlux TypeFlux { get; set; }

        /// <summary>
        /// Type de droit
        /// </summary>
        public bool IsGranted { get; set; }

        /// <summary>
        /// Indique si l'usage est permi par contracts
        /// </summary>
        public bool AllowedByContracts { get; set; }

        /// <summary>
        /// Droit de de consultation pour la publication de documents (toutes les campagnes ou bien seulement les campagnes publiées
        /// par un utilisateur).
        /// </summary>
        public ConsultationRight ConsultationRight { get; set; }

        /// <summary>
        /// Know if the connected user can see reports
        /// </summary>
        public bool CanSeeReport { get; set; }

        /// <summary>
        /// End of the user's subscription depending on the offers that are on the OpCo
        /// </summary>
        public DateTime? ContractEndDate { get; set; }
    }
}
