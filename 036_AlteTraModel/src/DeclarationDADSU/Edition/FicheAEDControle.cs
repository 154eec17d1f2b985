/*
 * Declares the read-only data contract for an AED control sheet, which IEditionManager.GetFicheAED
 * returns when given a DADSUPaieManager. The main interface exposes every employer, employee,
 * employment, termination, payment and signatory field as a string getter. Its repeating parts are
 * exposed as UbiList collections of small child interfaces, also made only of string getters. No
 * member has a setter, so consumers read the sheet and the implementation decides how each value
 * is filled.
 */
using Valdera.Kernel.Collections;

namespace AlteTra.Model.DeclarationDADSU.Edition
{
    /// <summary>
    /// Données de contrôle de la fiche AED.
    /// </summary>
    public interface IFicheAEDControle
    {
        string EmployeurRaisonSociale { get; }

        string SalarieNomNaissance { get; }

        string SalariePrenom { get; }

        string SalarieAdresse { get; }

        string SalarieAdresseComplement { get; }

        string SalarieAdresseCodePostal { get; }

        /// <summary>
        /// The birth date is a string like every other scalar here, so the contract itself implies
        /// no date type, parsing or validation.
        /// </summary>
        string SalarieDateNaissance { get; }

        string SalarieNomUsage { get; }

        string SalarieCivilite { get; }

        string EmployeurAdresse { get; }

        string EmployeurAdresseComplement { get; }

        string SalarieStatutCadreOuAssimile { get; }

        string EmployeurCodePostal { get; }

        string EmployeurSiret { get; }

        string EmploiDureeDebut { get; }

        string EmploiDernierEmploi { get; }

        string EmploiDernierLieu { get; }

        string EmploiDateNotificationRuptureContrat { get; }

        string EmployeurVille { get; }

        string EmploiRegimeSpecialSecu { get; }

        string EmploiRegimeAlsace { get; }

        string EmploiUniteTempsTravail { get; }

        string EmploiDureeTravailEtablissement { get; }

        string EmploiDureeTravailSalarie { get; }

        string EmploiNatureContratTravail { get; }

        string EmploiNatureSpecifiqueContratTravail { get; }

        string EmploiStatutParticulierSalarie { get; }

        string MotifRuptureContrat { get; }

        string SalarieNiveauQualification { get; }

        /// <summary>
        /// This single string sits beside the ListeSalairesPrecedents collection rather than inside
        /// it, so it describes the last worked day once for the whole sheet.
        /// </summary>
        string SalairesPrecedentsDernierJourTravaille { get; }

        string SommesVerseesJoursCongesRestants { get; }

        string EmployeurAPENAF { get; }

        string SalarieNIR { get; }

        string EmploiDureeFin { get; }

        string SalarieAdresseVille { get; }

        string SalarieLienParente { get; }

        string SommesVerseesIndemniteTransac { get; }

        string SommesVerseesNumeroCaisse { get; }

        string SommesVerseesNature { get; }

        UbiList<IFicheAEDControleCaisseRetraiteCompl> ListeCaisseRetraiteCompl { get; }

        UbiList<IFicheAEDControleIndemnitesVersees> ListeIndemnitesVersees { get; }

        UbiList<IFicheAEDControlePrimeVersee> ListePrimesVersees { get; }

        UbiList<IFicheAEDControlePreavis> ListePreavis { get; }

        UbiList<IFicheAEDControleSalairesPrecedents> ListeSalairesPrecedents { get; }

        /// <summary>
        /// This list reuses IFicheAEDControleSalairesPrecedents, so each termination payment line
        /// carries the same six fields as a previous-salary line: period start and end, payment
        /// date, paid working time, unpaid absence and gross salary for unemployment insurance.
        /// </summary>
        UbiList<IFicheAEDControleSalairesPrecedents> ListeSommesVerseesRupture { get; }

        string NumeroOrdre { get; }

        string SignataireNom { get; }

        string SignatairePrenom { get; }

        string SignataireContact { get; }

        string SignataireQualite { get; }

        string SignataireTelephone { get; }
    }

    /// <summary>
    /// Caisse de retraite complémentaire de la fiche AED.
    /// </summary>
    public interface IFicheAEDControleCaisseRetraiteCompl
    {
        string Code { get; }

        string Libelle { get; }
    }

    /// <summary>
    /// Indemnité versée de la fiche AED.
    /// </summary>
    public interface IFicheAEDControleIndemnitesVersees
    {
        string TypeIndemnite { get; }

        string Montant { get; }
    }

    /// <summary>
    /// Préavis de la fiche AED.
    /// </summary>
    public interface IFicheAEDControlePreavis
    {
        string TypePreavis { get; }

        string PeriodeDebut { get; }

        string PeriodeFin { get; }
    }

    /// <summary>
    /// Prime versée de la fiche AED.
    /// </summary>
    public interface IFicheAEDControlePrimeVersee
    {
        string TypePrime { get; }

        string Montant { get; }

        /// <summary>
        /// A bonus carries its attachment period separately from DateVersement, so the period it
        /// relates to and the day it was paid can differ.
        /// </summary>
        string PeriodeRattachementDebut { get; }

        string PeriodeRattachementFin { get; }

        string DateVersement { get; }
    }

    /// <summary>
    /// Salaire précédent de la fiche AED.
    /// </summary>
    public interface IFicheAEDControleSalairesPrecedents
    {
        string PeriodeDebut { get; }

        string PeriodeFin { get; }

        string DateVersement { get; }

        string TempsTravailPaye { get; }

        string AbsenceNonRemuneree { get; }

        string SalaireBrutAssuranceChomage { get; }
    }
}
