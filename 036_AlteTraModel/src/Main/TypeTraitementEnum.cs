using Sage.Shared.Core;

namespace AlteTra.Model.Main
{
    /// <summary>
    /// Indique depuis quel module est appelé le process Calcul Bulletin.
    /// </summary>
    public enum TypeTraitementEnum
    {
        /// <summary>
        /// Valeur par défaut.
        /// </summary>
        Normal,

        /// <summary>
        /// En transfert vers Sage Ciel.
        /// </summary>
        EnTransfert,

        /// <summary>
        /// En calcul bulletin.
        /// </summary>
        EnCalculBulletin,

        /// <summary>
        /// Called during verification.
        /// </summary>
        EnVerification,

        /// <summary>
        /// Called during payroll import.
        /// </summary>
        ImportPaie,

        /// <summary>
        /// Called during Ciel data takeover.
        /// </summary>
        EnRepriseCiel,

        /// <summary>
        /// Anonymisation
        /// </summary>
        Anonymisation,

        /// <summary>
        /// Processing on the server, where per-thread caches may be kept.
        /// </summary>
        Serveur,

        PlanPaie,

        Comparaison,

        SalariePlanPaie,
        Aucun = Normal,
        Import = ImportPaie,
        BulletinSimule = EnCalculBulletin,
        TestRecalcul = EnVerification,
        // Direct writes to the entity with no version handling, as during a transfer.
        CommitFromMapper = EnTransfert,
        FROMUI = EnTransfert,
        Mecanisation = EnTransfert,
        RecopiePlanPaieDansModeleDeBulletin = EnTransfert,
        DsnReference = EnTransfert,
        PaieImport = ImportPaie,
        Interactif = Normal,
        DialogueAvecUtilisateur = Normal,
        Calculs = EnCalculBulletin,
        Reference = PlanPaie,
    }
}
