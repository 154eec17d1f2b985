using AlteTra.Model.Outils;
using Sage.Shared.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;

namespace AlteTra.Model.Main
{
    /// <summary>
    /// Liste des traitements
    /// </summary>
    public enum TraitementsEnum
    {
        /// <summary>
        /// Traitement sur tous les salariés actifs
        /// </summary>
        TousLesSalaries,

        /// <summary>
        /// Payment processing.
        /// </summary>
        Paiement,

        /// <summary>
        /// Payroll ledger.
        /// </summary>
        LivreDePaie,

        /// <summary>
        /// Charges report.
        /// </summary>
        EtatDesCharges,

        /// <summary>
        /// DUCS preparatory report.
        /// </summary>
        EtatPreparatoireDUCS,

        /// <summary>
        /// DADS-U preparatory report.
        /// </summary>
        EtatPreparatoireDADSU,

        /// <summary>
        /// Fillon / TEPA report.
        /// </summary>
        EtatFillonTepa,

        /// <summary>
        /// Paid leave summary.
        /// </summary>
        RecapitulatifCongesPayes,

        /// <summary>
        /// RTT summary.
        /// </summary>
        RecapitulatifRTT,

        /// <summary>
        /// Compensatory rest summary.
        /// </summary>
        RecapitulatifReposCompensateurs,

        /// <summary>
        /// Pay summary.
        /// </summary>
        RecapitulatifRemuneration,

        /// <summary>
        /// Paid leave provision.
        /// </summary>
        ProvisionCongePaye,

        /// <summary>
        /// Annual DIF letter.
        /// </summary>
        CourrierAnnuelDIF,

        /// <summary>
        /// Pre-payroll report.
        /// </summary>
        EtatPrepaPaie,

        /// <summary>
        /// DUCS headcount.
        /// </summary>
        EffectifDUCS,

        /// <summary>
        /// Absence report.
        /// </summary>
        EtatAbsences,

        /// <summary>
        /// Individual sheet.
        /// </summary>
        FicheIndividuelle,

        /// <summary>
        /// Accounting entry generation.
        /// </summary>
        GenerationPassation,

        /// <summary>
        /// Front-end employee list for payslips; members prefixed Front_ serve front-end lists.
        /// </summary>
        Front_ListeSalariesBulletin,

        /// <summary>
        /// Front-end employee list including archived employees.
        /// </summary>
        Front_ListeSalariesArchivesInclus,

        /// <summary>
        /// Front-end employee list excluding archived employees.
        /// </summary>
        Front_ListeSalariesArchivesExclus,

        /// <summary>
        /// Front-end period change.
        /// </summary>
        Front_ChangementPeriode,

        /// <summary>
        /// Personal training account report.
        /// </summary>
        EditionComptePersonnelFormation,
        /// <summary>
        /// Indicateur Linkup
        /// </summary>
        IndicateurLinkup,

        /// <summary>
        /// Salariés parties prenantes
        /// </summary>
        ActiveEmployeeList,
        Paiements = Paiement,
        // The employees of the payroll reports, as the charges statement, the DADS-U preparation
        // and the payroll ledger name them.
        Etat = EtatDesCharges,
        CalculPaieCourant = EtatPreparatoireDADSU,
        Editions = LivreDePaie,
    }
}
