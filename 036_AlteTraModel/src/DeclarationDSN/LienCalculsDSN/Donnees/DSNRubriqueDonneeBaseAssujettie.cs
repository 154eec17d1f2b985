/*
 * Computes the DSN subject-base values taken from payroll: the start and end dates of the
 * attachment period, and the employment contract reference. The constructor looks up the rubric
 * number in DsnPaie.CorrespondancesBaseAssujettie, and GetFromPaie uses the resulting field name
 * to pick a getter, or defers to the base class when there is no mapping. The date getters try
 * sources in a fixed order: regularisation dates, then the payslip's own attachment dates (with
 * extra rules for payslips outside the current contract), then a due-date shift, and finally the
 * payment month or the period bounds depending on the DSN version. The contract getter may
 * temporarily swap DsnPaie.ContratTravailEnCours to the contract in force at an attachment end
 * date, then restores it.
 */
using System;
using System.Linq;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using Cahier = AlteTra.CalculsDADSU.Cahier;
using AlteTra.Model.Bulletins;
using AlteTra.Model.Declarations;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.Salaries;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees
{
    /// <summary>
    /// Classe d'accès à la donnée Paie
    /// </summary>
    [Serializable]
    internal class DSNRubriqueDonneeBaseAssujettie
    : DSNRubriqueDonneePaie
    {
        /// <summary>
        /// Field name mapped to this rubric number; it stays null when the number has no entry, and
        /// GetFromPaie then hands the whole request to the base class.
        /// </summary>
        private readonly string _nomDonneePaie;

        /// <summary>
        /// These values are compared with _nomDonneePaie in GetFromPaie. The plain start and end
        /// fields first use the no-shift dates cached on DsnPaie, while the _Composant variants
        /// always recompute from the payslip.
        /// </summary>
        public const string Champ_DateDebutPeriodeRattachement = "BaseAssujettie_DateDebutPeriodeRattachement";
        public const string Champ_DateDebutPeriodeRattachement_Composant = "BaseAssujettie_DateDebutPeriodeRattachement_Composant";
        public const string Champ_DateFinPeriodeRattachement = "BaseAssujettie_DateFinPeriodeRattachement";
        public const string Champ_DateFinPeriodeRattachement_Composant = "BaseAssujettie_DateFinPeriodeRattachement_Composant";
        public const string Champ_NumeroContratBaseAssujettie = "BaseAssujettie_ReferenceContratBaseAssujetie";

        #region codes nature caisses
        /// <summary>
        /// The two IRCANTEC codes are compared exactly; when the nature matches either one, a
        /// contract reference is returned even if the employee has only one contract.
        /// </summary>
        private const string NatureIRCANTECCotise = "28";
        private const string NatureIRCANTECNonCotise = "29";
        /// <summary>
        /// Each list is one comma-separated string searched with string.Contains on the whole
        /// string, not split into codes; for example, nature "11" is found in this list and in
        /// several others.
        /// </summary>
        private const string NatureAGIRCARCCO = "02,03,11,22,23,24,25,43,45";
        private const string NaturePOLEEMPLOI = "03,07";
        private const string NatureMSA = "02,03,04,05,07,11,12,13,14,15,16,17,18,22,23,24,25,31,33,37,38,43,44,45,54,57";
        private const string NatureURSSAF = "02,03,04,05,07,08,09,11,12,13,14,15,16,17,18,22,23,24,25,37,43,44,45,54,57";
        private const string NatureCNRACL = "02,03,04,48,11";
        private const string NatureRAFP = "49";
        private const string NatureCCP = "02,03,11,20,21,34,35,36,39,40,55";
        #endregion

        public DSNRubriqueDonneeBaseAssujettie(
            RubriqueGroupe parent,
            Cahier.SxxBase rubriqueCahierTechnique,
            DSNRubriqueCached rubriqueCached,
            UbiDate _periodeRegularisation,
            RubriquesPeriodesRegularisationSaisies rubriquesPeriodesRegularisation)
            : base(parent, rubriqueCahierTechnique, rubriqueCached, _periodeRegularisation, rubriquesPeriodesRegularisation)
        {
            // TryGetValue leaves _nomDonneePaie null when Numero is absent, which is the signal
            // GetFromPaie relies on.
            DsnPaie.CorrespondancesBaseAssujettie.TryGetValue(Numero, out _nomDonneePaie);
        }

        /// <summary>
        /// Returns the date to use for the due-date rule, or null before DSN2013_V3 so that callers
        /// fall through to their version-based fallbacks.
        /// </summary>
        private static UbiDate GetMoisPourEcheance(
            DSNPaie dsnPaie,
            UbiDate finPeriodeBaseAssujetti,
            UbiDate dateActiviteSalarie,
            bool traiterBulletinComplementaire = false,
            DeclarationsHelper.KeyBulletin keyBulletin = null)
        {
            if (dsnPaie.DSNVersion >= AlteTra.Model.DeclarationDSN.VersionDSN.DSN2013_V3)
            {
                if (dsnPaie.EcheanceExigibiliteSalarieEnCours != EcheanceExigibiliteDSNEnum.Inconnue)
                {
                    // Only the "15th with shift" due date can move a date; any other known due
                    // date returns the base date unchanged.
                    if (dsnPaie.EcheanceExigibiliteSalarieEnCours == EcheanceExigibiliteDSNEnum.Echeance15_AvecDecalage)
                    {
                        if (traiterBulletinComplementaire)
                        {
                            // For a complementary payslip outside an allowed shift, the employee's
                            // activity date replaces the base date, unless the tolerance applies
                            // and the employee did not leave after the end of the shift.
                            if (!dsnPaie.PeriodeEstEnDecalagePaieAutoriseSurDSN && (!dsnPaie.AppliquerToleranceArretDecalage || dsnPaie.IsSalarieEnCoursSortiApresEcheanceFinDecalage))
                            {
                                return dateActiviteSalarie;
                            }
                        }
                        else
                        {
                            if (EstBulletinAvecDecalageAutorise(dsnPaie, keyBulletin))
                            {
                                // A shifted payslip is attached to the following month; for
                                // example, a base ending in March yields a date in April.
                                return finPeriodeBaseAssujetti.AddMonths(1);
                            }
                        }
                    }

                    return finPeriodeBaseAssujetti;
                }

                // With an unknown due date, only a complementary payslip in a period where the
                // shift stops after the due date gets a value; every other case returns null.
                if (traiterBulletinComplementaire && dsnPaie.PeriodeEstEnArretDecalagePaieApresEcheance)
                {
                    if (!dsnPaie.AppliquerToleranceArretDecalage || dsnPaie.IsSalarieEnCoursSortiApresEcheanceFinDecalage)
                    {
                        return dateActiviteSalarie;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// True only from DSN2013_V3 on, when the employee's due date is the 15th with shift and
        /// EstBulletinAvecDecalageAutorise accepts the current or forced payslip.
        /// </summary>
        public static bool AutoriseBulletinSalarieAuDecalagePaie(DSNPaie dsnPaie, DeclarationsHelper.KeyBulletin forceKeyBulletin = null)
        {
            if (dsnPaie.DSNVersion >= AlteTra.Model.DeclarationDSN.VersionDSN.DSN2013_V3)
            {
                DeclarationsHelper.KeyBulletin keyBulletin = forceKeyBulletin ?? dsnPaie.GetPayslipCurrentKey();

                if (keyBulletin != null && keyBulletin.Regularisation && keyBulletin.DateDebutRegularisation != null &&
                    keyBulletin.DateDebutRattachement != null)
                {
                    // fonctionnement IRCEM™ : les dates de régu définies pour les bulletins de régu doivent primer sur tout
                    return false;
                }

                bool estEcheanceDecalage = dsnPaie.EcheanceExigibiliteSalarieEnCours == EcheanceExigibiliteDSNEnum.Echeance15_AvecDecalage;
                if (estEcheanceDecalage && EstBulletinAvecDecalageAutorise(dsnPaie, keyBulletin))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Looks up the stored payslip from the employee position and the key dates, then accepts
        /// the shift through one of three mutually exclusive cases, depending on whether a
        /// regularisation was entered and on the month in which the payslip was declared.
        /// </summary>
        public static bool EstBulletinAvecDecalageAutorise(DSNPaie dsnPaie, DeclarationsHelper.KeyBulletin keyBulletin)
        {
            IBulletin bulletin = null;
            ISalariePoste salariePoste = dsnPaie.GetSalariePoste();
            if (keyBulletin != null && salariePoste != null)
            {
                bulletin = dsnPaie.MainManager.BulletinsManager.GetBulletinBySK(salariePoste.InstanceId,
                                                                                keyBulletin.DateFin,
                                                                                keyBulletin.DateDebut,
                                                                                keyBulletin.DateValidite,
                                                                                keyBulletin.Numero);
            }

            // True when the payslip was declared in a different month or year from its end date;
            // for example, an end on 31 January with a declaration on 5 February. It is false when
            // no payslip was found.
            bool estNormal = (bulletin != null && bulletin.DateDeclarationPaie != null &&
                (bulletin.DateDeclarationPaie?.Month != bulletin.DateFin?.Month || bulletin.DateDeclarationPaie?.Year != bulletin.DateFin?.Year));

            // When keyBulletin is null, only this case can apply, because estNormal then stays
            // false; the bulletin-level check is therefore never reached with a null key.
            bool normalPeriodeSelonDSN = ((keyBulletin == null || !keyBulletin.RegularisationSaisie) && !estNormal) && dsnPaie.PeriodeEstEnDecalagePaieAutoriseSurDSN;
            bool normalPeriodeSelonBulletin = keyBulletin != null && keyBulletin.RegularisationSaisie && dsnPaie.PeriodeEstEnDecalagePaieAutoriseSurBulletin(keyBulletin);
            bool autrePeriodeSelonBulletin = (keyBulletin == null || !keyBulletin.RegularisationSaisie) && estNormal && dsnPaie.PeriodeEstEnDecalagePaieAutoriseSurBulletin(keyBulletin);

            return normalPeriodeSelonDSN || normalPeriodeSelonBulletin || autrePeriodeSelonBulletin;
        }

        /// <summary>
        /// Moves date to the day of dateModele within the same month, clamped to the month end, so
        /// a model day of 31 becomes the last day of February. Start dates are moved only forward
        /// and end dates only backward. A null model returns date unchanged, and date itself must
        /// not be null.
        /// </summary>
        private static UbiDate RecaleDateSelonDateModele(bool debut, UbiDate date, UbiDate dateModele, UbiDate dateFinContrat)
        {
            if (dateModele == null)
            {
                return date;
            }

            UbiDate dateChoisie = null;
            if (dateModele.Day > date.EndOfMonth.Day)
            {
                dateChoisie = new UbiDate(date.Year, date.Month, date.EndOfMonth.Day);
            }
            else
            {
                dateChoisie = new UbiDate(date.Year, date.Month, dateModele.Day);
            }

            if (debut)
            {
                // A start date is moved only when the contract's planned end falls in the same
                // month as the model, which is the hire date for a start date; in that case a
                // later chosen day replaces date.
                if (dateFinContrat != null && dateFinContrat.BegOfMonth == dateModele.BegOfMonth)
                {
                    if (dateChoisie > date)
                    {
                        return dateChoisie;
                    }
                }
            }
            else
            {
                // For an end date, a model day earlier than date wins. For example, date 30 April
                // with a planned end on 15 June gives 15 April.
                if (dateChoisie < date)
                {
                    return dateChoisie;
                }
            }

            return date;
        }

        /// <summary>
        /// Used for payslips outside the current contract; keyBulletin must not be null, which both
        /// callers check. The two activity dates are accepted but not read. When every branch
        /// leaves the choice null, the payslip's own start or end date is used.
        /// </summary>
        private static UbiDate GetDateRattachementPourBulletinComplementaire(
            DSNPaie dsnPaie,
            bool debut,
            DeclarationsHelper.KeyBulletin keyBulletin,
            UbiDate dateDebutActiviteSalarie,
            UbiDate dateFinActiviteSalarie,
            ISalarieContratTravailDSN contratTravail)
        {
            UbiDate dateChoisie = null;
            if (dsnPaie.PeriodeEstEnDecalagePaieAutoriseSurDSN)
            {
                // With an unknown due date, a payment month later than the end month also counts
                // as shifted. This compares year and month, so December paid in January matches.
                if (dsnPaie.EcheanceExigibiliteSalarieEnCours == EcheanceExigibiliteDSNEnum.Echeance15_AvecDecalage ||
                    (dsnPaie.EcheanceExigibiliteSalarieEnCours == EcheanceExigibiliteDSNEnum.Inconnue && keyBulletin.DateFin.BegOfMonth < keyBulletin.DatePaiement.BegOfMonth))
                {
                    // An authorised shift moves the payslip dates by one month before they are
                    // aligned to the contract's hire or planned end date.
                    dateChoisie = debut ? keyBulletin.DateDebut.AddMonths(1) : keyBulletin.DateFin.AddMonths(1);
                }
                else
                {
                    dateChoisie = debut ? keyBulletin.DateDebut : keyBulletin.DateFin;
                }

                dateChoisie = RecaleDateSelonDateModele(debut, dateChoisie, debut ? contratTravail?.DateEmbauche : contratTravail?.DateFinPrevisionnelle,
                                                        contratTravail?.DateFinPrevisionnelle);
            }
            else
            {
                // This branch covers an employee who did not leave after the end of the shift, or
                // a payslip that carries contributions for the current period. Entered attachment
                // dates are used only when the payslip does not carry current-period
                // contributions.
                if (!dsnPaie.IsSalarieEnCoursSortiApresEcheanceFinDecalage || keyBulletin.CotisationsPeriodeEnCours)
                {
                    if (!keyBulletin.CotisationsPeriodeEnCours)
                    {
                        UbiDate dateRatt = debut ? keyBulletin.DateDebutRattachement : keyBulletin.DateFinRattachement;
                        if (dateRatt != null)
                        {
                            dateChoisie = dateRatt;
                        }
                    }

                    if (dateChoisie == null)
                    {
                        dateChoisie = debut ? keyBulletin.DateDebut : keyBulletin.DateFin;
                    }

                    dateChoisie = RecaleDateSelonDateModele(debut, dateChoisie, debut ? contratTravail?.DateEmbauche : contratTravail?.DateFinPrevisionnelle,
                                                            contratTravail?.DateFinPrevisionnelle);

                    if (!debut)
                    {
                        // For an end date, the start is recomputed the same way and used as a
                        // floor, so the aligned end cannot come before the aligned start.
                        UbiDate dateEmbauche = RecaleDateSelonDateModele(true, keyBulletin.DateDebutRattachement != null ? keyBulletin.DateDebutRattachement : keyBulletin.DateDebut,
                                                                         contratTravail?.DateEmbauche, contratTravail?.DateFinPrevisionnelle);
                        if (dateEmbauche > dateChoisie)
                        {
                            dateChoisie = dateEmbauche;
                        }
                    }
                }
                else
                {
                    // The employee left after the end of the shift: a payslip for the month before
                    // the main FCTU month keeps its own dates. Otherwise, missing attachment dates
                    // fall back to the contract's planned end month, with the start aligned on the
                    // contract start.
                    if (dsnPaie.EstBulletinMoisPrecedentMoisPrincipalFCTU(keyBulletin))
                    {
                        dateChoisie = debut ? keyBulletin.DateDebut : keyBulletin.DateFin;
                    }
                    else if (keyBulletin.DateDebutRattachement == null || keyBulletin.DateFinRattachement == null)
                    {
                        if (contratTravail?.DateFinPrevisionnelle != null)
                        {
                            dateChoisie = debut
                                              ? dsnPaie.CadrerDateSurDateDebutContratTravail(contratTravail.DateFinPrevisionnelle.BegOfMonth, contratTravail)
                                              : contratTravail.DateFinPrevisionnelle;
                        }
                    }
                    else
                    {
                        dateChoisie = debut ? keyBulletin.DateDebutRattachement : keyBulletin.DateFinRattachement;
                    }
                }
            }

            if (dateChoisie == null)
            {
                dateChoisie = debut ? keyBulletin.DateDebut : keyBulletin.DateFin;
            }

            return dateChoisie;
        }

        /// <summary>
        /// Returns the start date as a string built by DADSUDateHelper, or null. Sources are tried
        /// in order: the regularisation start, the payslip's attachment start, the due-date shift,
        /// then a fallback chosen by DSN version.
        /// </summary>
        public static string GetDateDebutPeriodeRattachementFromDate(DSNPaie dsnPaie, UbiDate debutPeriodeBaseAssujetti,
                                                                     DeclarationsHelper.KeyBulletin forceKeyBulletin = null)
        {
            DeclarationsHelper.KeyBulletin keyBulletin = forceKeyBulletin ?? dsnPaie.GetPayslipCurrentKey();
            ISalarieContratTravailDSN contratTravail = dsnPaie.GetContratSalarieViaBulletinDansPeriode(keyBulletin);
            UbiDate dateDebutActiviteSalarie = dsnPaie.GetDateDebutActiviteSalarieViaBulletin(keyBulletin, contratTravail);
            UbiDate dateFinActiviteSalarie = dsnPaie.GetDateFinActiviteSalarieViaBulletin(keyBulletin, contratTravail);

            // A regularisation start date takes precedence over every other source, including the
            // due-date shift.
            if (keyBulletin != null && keyBulletin.Regularisation && keyBulletin.DateDebutRegularisation != null)
            {
                return DADSUDateHelper.NullableDateTimeToString(UbiDate.ToNullableDateTime(keyBulletin.DateDebutRegularisation));
            }

            // Attachment dates on a payslip are used only when no regularisation was entered.
            // Payslips outside the current contract go through the complementary rules first.
            if (keyBulletin != null && !keyBulletin.RegularisationSaisie)
            {
                if (dsnPaie.EstBulletinHorsContratEnCours(keyBulletin) && keyBulletin.DateDebut != null)
                {
                    UbiDate dateRattachement = GetDateRattachementPourBulletinComplementaire(dsnPaie, true, keyBulletin, dateDebutActiviteSalarie, dateFinActiviteSalarie, contratTravail);
                    if (dateRattachement != null)
                    {
                        return DADSUDateHelper.NullableDateTimeToString(UbiDate.ToNullableDateTime(dateRattachement));
                    }

                    if (keyBulletin.DateDebutRattachement != null)
                    {
                        return DADSUDateHelper.NullableDateTimeToString(UbiDate.ToNullableDateTime(keyBulletin.DateDebutRattachement));
                    }
                }
                else
                {
                    if (keyBulletin.DateDebutRattachement != null)
                    {
                        return DADSUDateHelper.NullableDateTimeToString(UbiDate.ToNullableDateTime(keyBulletin.DateDebutRattachement));
                    }
                }
            }

            // The start is passed as the base date, so a shifted payslip starts one month later.
            UbiDate dateEcheance = GetMoisPourEcheance(dsnPaie, debutPeriodeBaseAssujetti, dateDebutActiviteSalarie, false, keyBulletin);
            if (dateEcheance != null)
            {
                // Cahier versions up to P02V01 report whole months, so the shifted date is snapped
                // to the first of the month.
                if ((int)dsnPaie.VersionDSN <= (int)AlteTra.CalculsDADSU.Main.DSN.VersionDSN_Cahier.P02V01)
                {
                    dateEcheance = dateEcheance.BegOfMonth;
                }

                return DADSUDateHelper.NullableDateTimeToString(UbiDate.ToNullableDateTime(dateEcheance));
            }

            // Old versions fall back to the start of the payment month, taken from the forced key
            // when one is given; newer versions use the period start as is.
            if ((int)dsnPaie.VersionDSN <= (int)AlteTra.CalculsDADSU.Main.DSN.VersionDSN_Cahier.P02V01)
            {
                UbiDate datePaiement = forceKeyBulletin == null ? dsnPaie.GetDatePaiement() : forceKeyBulletin.DatePaiement;
                if (datePaiement != null)
                {
                    return DADSUDateHelper.NullableDateTimeToString(UbiDate.ToNullableDateTime(datePaiement.BegOfMonth));
                }
            }
            else if (debutPeriodeBaseAssujetti != null)
            {
                return DADSUDateHelper.NullableDateTimeToString(UbiDate.ToNullableDateTime(debutPeriodeBaseAssujetti));
            }

            return null;
        }

        /// <summary>
        /// A no-shift start cached on DsnPaie overrides the computation for the plain field only.
        /// </summary>
        private string _getDateDebutPeriodeRattachement()
        {
            if (DsnPaie.DateDebutRattachementSansDecalageEnCours.HasValue)
            {
                return DADSUDateHelper.NullableDateTimeToString(DsnPaie.DateDebutRattachementSansDecalageEnCours.Value);
            }

            return GetDateDebutPeriodeRattachementFromDate(DsnPaie, DebutPeriode);
        }

        private string _getDateDebutPeriodeRattachement_Composant()
        {
            return GetDateDebutPeriodeRattachementFromDate(DsnPaie, DebutPeriode);
        }

        /// <summary>
        /// Mirrors GetDateDebutPeriodeRattachementFromDate for the end date and shares its order of
        /// sources. The complementary branch also recomputes the start, so that the returned end is
        /// never earlier than that start.
        /// </summary>
        public static string GetDateFinPeriodeRattachementFromDate(DSNPaie dsnPaie, UbiDate debutPeriodeBaseAssujetti, UbiDate finPeriodeBaseAssujetti,
                                                                   DeclarationsHelper.KeyBulletin forceKeyBulletin = null)
        {
            DeclarationsHelper.KeyBulletin keyBulletin = forceKeyBulletin ?? dsnPaie.GetPayslipCurrentKey();
            ISalarieContratTravailDSN contratTravail = dsnPaie.GetContratSalarieViaBulletinDansPeriode(keyBulletin);
            UbiDate dateDebutActiviteSalarie = dsnPaie.GetDateDebutActiviteSalarieViaBulletin(keyBulletin, contratTravail);
            UbiDate dateFinActiviteSalarie = dsnPaie.GetDateFinActiviteSalarieViaBulletin(keyBulletin, contratTravail);

            if (keyBulletin != null && keyBulletin.Regularisation && keyBulletin.DateFinRegularisation != null)
            {
                return DADSUDateHelper.NullableDateTimeToString(UbiDate.ToNullableDateTime(keyBulletin.DateFinRegularisation));
            }

            if (keyBulletin != null && !keyBulletin.RegularisationSaisie)
            {
                if (dsnPaie.EstBulletinHorsContratEnCours(keyBulletin) && keyBulletin.DateFin != null)
                {
                    UbiDate dateRattachement = GetDateRattachementPourBulletinComplementaire(dsnPaie, false, keyBulletin, dateDebutActiviteSalarie, dateFinActiviteSalarie, contratTravail);
                    if (dateRattachement != null)
                    {
                        // The start is recomputed for the same payslip. If the start falls after
                        // the computed end, the start is
                        // returned as the end so the period is not reversed.
                        DateTime? dateDebutRattachement = DADSUDateHelper.StringToNullableDateTime(GetDateDebutPeriodeRattachementFromDate(dsnPaie, debutPeriodeBaseAssujetti, forceKeyBulletin));
                        // The end is converted to a string and parsed back so that both dates are
                        // compared at the same precision as the values that are returned.
                        string dateFinRattachement = DADSUDateHelper.NullableDateTimeToString(UbiDate.ToNullableDateTime(dateRattachement));
                        DateTime? dateRattachementFinNullable = DADSUDateHelper.StringToNullableDateTime(dateFinRattachement);

                        if (dateDebutRattachement.HasValue && dateRattachementFinNullable.HasValue && DateTime.Compare(dateDebutRattachement.Value, dateRattachementFinNullable.Value) > 0)
                        {
                            return DADSUDateHelper.NullableDateTimeToString(dateDebutRattachement);
                        }
                        return DADSUDateHelper.NullableDateTimeToString(UbiDate.ToNullableDateTime(dateRattachement));
                    }

                    if (keyBulletin.DateFinRattachement != null)
                    {
                        return DADSUDateHelper.NullableDateTimeToString(UbiDate.ToNullableDateTime(keyBulletin.DateFinRattachement));
                    }
                }
                else
                {
                    if (keyBulletin.DateFinRattachement != null)
                    {
                        return DADSUDateHelper.NullableDateTimeToString(UbiDate.ToNullableDateTime(keyBulletin.DateFinRattachement));
                    }
                }
            }

            // The end-of-activity date is passed here, whereas the start uses the
            // start-of-activity date.
            UbiDate dateEcheance = GetMoisPourEcheance(dsnPaie, finPeriodeBaseAssujetti, dateFinActiviteSalarie, false, keyBulletin);
            if (dateEcheance != null)
            {
                // The shifted end goes to the month end for old versions, or when the base itself
                // ends on the last day of its month. For example, a base ending on 31 March gives
                // the end of April, while a base ending on 15 March keeps the shifted date.
                if ((int)dsnPaie.VersionDSN <= (int)AlteTra.CalculsDADSU.Main.DSN.VersionDSN_Cahier.P02V01 || finPeriodeBaseAssujetti == finPeriodeBaseAssujetti.EndOfMonth)
                {
                    dateEcheance = dateEcheance.EndOfMonth;
                }

                return DADSUDateHelper.NullableDateTimeToString(UbiDate.ToNullableDateTime(dateEcheance));
            }

            // Old versions fall back to the end of the payment month; newer versions fall back to
            // the period end.
            if ((int)dsnPaie.VersionDSN <= (int)AlteTra.CalculsDADSU.Main.DSN.VersionDSN_Cahier.P02V01)
            {
                UbiDate datePaiement = forceKeyBulletin == null ? dsnPaie.GetDatePaiement() : forceKeyBulletin.DatePaiement;
                if (datePaiement != null)
                {
                    return DADSUDateHelper.NullableDateTimeToString(UbiDate.ToNullableDateTime(datePaiement.EndOfMonth));
                }
            }
            else if (finPeriodeBaseAssujetti != null)
            {
                return DADSUDateHelper.NullableDateTimeToString(UbiDate.ToNullableDateTime(finPeriodeBaseAssujetti));
            }

            return null;
        }

        /// <summary>
        /// A no-shift end cached on DsnPaie overrides the computation for the plain field only.
        /// </summary>
        private string _getDateFinPeriodeRattachement()
        {
            if (DsnPaie.DateFinRattachementSansDecalageEnCours.HasValue)
            {
                return DADSUDateHelper.NullableDateTimeToString(DsnPaie.DateFinRattachementSansDecalageEnCours);
            }

            return GetDateFinPeriodeRattachementFromDate(DsnPaie, DebutPeriode, FinPeriode);
        }

        private string _getDateFinPeriodeRattachement_Composant()
        {
            return GetDateFinPeriodeRattachementFromDate(DsnPaie, DebutPeriode, FinPeriode);
        }
        
        /// <summary>
        /// IRCANTEC natures always get a contract reference. Other natures get one only when the
        /// employee has more than one contract period and the nature appears in one of the listed
        /// strings; every remaining case returns null.
        /// </summary>
        private string GetNumeroContratBaseAssujettie()
        {
            string valeurRetour = null;
            // The comparison is false when the period list is null, so a missing list behaves like
            // a single contract.
            bool moreThanOneContractTravail = DsnPaie.PeriodesContratsTravailSalarieEnCours?.Count > 1;
            bool natureIRCANTECOuNonCotise = Parent.CodeNature == NatureIRCANTECCotise || Parent.CodeNature == NatureIRCANTECNonCotise;
            if (natureIRCANTECOuNonCotise)
            {
                return GetReferenceContratTravail();
            }
            else
            {
                if (moreThanOneContractTravail)
                {
                    bool natureCaisseDeJeu = NatureAGIRCARCCO.Contains(Parent.CodeNature) || NatureMSA.Contains(Parent.CodeNature) ||
                                             NatureURSSAF.Contains(Parent.CodeNature) || NatureCNRACL.Contains(Parent.CodeNature) || NatureRAFP.Contains(Parent.CodeNature) ||
                                             NaturePOLEEMPLOI.Contains(Parent.CodeNature) || NatureCCP.Contains(Parent.CodeNature);
                    if (natureCaisseDeJeu)
                    {
                        DeclarationsHelper.KeyBulletin keyBulletin = DsnPaie.GetPayslipCurrentKey();
                        ISalarieContratTravailDSN contratTravailEnCours = null;
                        UbiDate dateContrat = this.FinPeriode;

                        // si en cours est un bulletin de rattachement, on doit boucler sur chaque contrat a l'instant t de sa date fin
                        if (keyBulletin != null && keyBulletin.Rattachement)
                        {
                            dateContrat = keyBulletin.DateFinRattachement;
                            contratTravailEnCours = DsnPaie.ContratTravailEnCours;
                            DsnPaie.ContratTravailEnCours = DsnPaie.GetContratTravailAtDate(dateContrat);
                        }

                        valeurRetour = GetReferenceContratTravail();

                        // restore le contrat courant au cas où
                        if (keyBulletin != null && keyBulletin.Rattachement)
                        {
                            DsnPaie.ContratTravailEnCours = contratTravailEnCours;
                        }
                    }
                }
            }

            return valeurRetour;
        }

        /// <summary>
        /// When the current payslip covers exactly this base's period and carries both attachment
        /// dates, the lookup date moves to the attachment end. Before that, if no contract is
        /// current, the payslip's own contract number is returned when it is not empty. Otherwise
        /// the reference is looked up at the period end.
        /// </summary>
        private string GetReferenceContratTravail()
        {
            // cas surcharge metier du CET
            string valeurRetour;
            UbiDate dateContrat = this.FinPeriode;
            bool estRegulationCETourBulletinCumulTarif = DsnPaie.KeyPayslipCurrentKey != null
                                                         && DsnPaie.KeyPayslipCurrentKey.DateDebut == this.DebutPeriode
                                                         && DsnPaie.KeyPayslipCurrentKey.DateFin == dateContrat
                                                         && DsnPaie.KeyPayslipCurrentKey.DateDebutRattachement != null
                                                         && DsnPaie.KeyPayslipCurrentKey.DateFinRattachement != null;

            if (estRegulationCETourBulletinCumulTarif)
            {
                if (DsnPaie.ContratTravailEnCours == null)
                {
                    ISalarieContratTravailDSN contratTravail = DsnPaie.GetContratSalarieViaBulletinDansPeriode(DsnPaie.KeyPayslipCurrentKey);
                    if (!String.IsNullOrEmpty(contratTravail.NumeroContrat))
                    {
                        return contratTravail.NumeroContrat;
                    }
                }

                dateContrat = DsnPaie.KeyPayslipCurrentKey.DateFinRattachement;
            }

            valeurRetour = DSNRubriqueDonneeContratTravail.GetReferenceContratAtDate(DsnPaie, dateContrat);
            return valeurRetour;
        }

        /// <summary>
        /// valeurFinale is set to false for every mapped field. A mapped name that matches none of
        /// the five fields returns null.
        /// </summary>
        protected override string GetFromPaie(IPaieTransactable objetPaie, out bool valeurFinale)
        {
            if (_nomDonneePaie == null)
            {
                return base.GetFromPaie(objetPaie, out valeurFinale);
            }

            valeurFinale = false;

            if (_nomDonneePaie == Champ_DateDebutPeriodeRattachement)
            {
                return _getDateDebutPeriodeRattachement();
            }

            if (_nomDonneePaie == Champ_DateFinPeriodeRattachement)
            {
                return _getDateFinPeriodeRattachement();
            }

            if (_nomDonneePaie == Champ_DateDebutPeriodeRattachement_Composant)
            {
                return _getDateDebutPeriodeRattachement_Composant();
            }

            if (_nomDonneePaie == Champ_DateFinPeriodeRattachement_Composant)
            {
                return _getDateFinPeriodeRattachement_Composant();
            }

            if (_nomDonneePaie == Champ_NumeroContratBaseAssujettie)
            {
                return GetNumeroContratBaseAssujettie();
            }

            return null;
        }
    }
}
