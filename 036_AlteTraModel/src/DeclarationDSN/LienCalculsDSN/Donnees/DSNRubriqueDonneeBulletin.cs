/*
 * Computes the values of DSN payslip data items from payroll data for one declared item, whose
 * number is resolved in the constructor to a payroll field name. GetFromPaie dispatches on that
 * field name to a private getter, and unmapped numbers go to the base class. The getters read the
 * current payslip key, the employment contract and the period bounds through DsnPaie and format
 * dates as strings. Several getters share the same contract choice: the contract at the key's
 * attachment end date when the payslip is an attachment, otherwise the current contract. A lazily
 * built static dictionary maps some field names to fixed DADSU data names used for
 * salaried-employee variable lookups.
 */
using System;
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Cahier.DSN;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.Model.Declarations;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Cahier;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Salaries;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees
{
    /// <summary>
    /// Serializable data item whose value is derived per payslip; the instance holds only the two
    /// resolved names, and every other value is read from DsnPaie at each call.
    /// </summary>
    [Serializable]
    public class DSNRubriqueDonneeBulletin : DSNRubriqueDonneePaie
    {
        /// <summary>
        /// Payroll field name found for this item's Numero in the payslip correspondence table;
        /// when no entry exists it stays null and GetFromPaie defers entirely to the base class.
        /// </summary>
        private readonly string _nomDonneePaie;
        /// <summary>
        /// Fixed DADSU data name looked up from the payroll field name; null when the field has no
        /// entry in AssociationsRubriqueVariable, which is the case for all but four fields.
        /// </summary>
        private string _nomDonneeDADSUFixe;
        /// <summary>
        /// Payroll field names matched by GetFromPaie; each Champ_ value selects one getter, and
        /// the DadsuFixe_ values are the targets of the association dictionary.
        /// </summary>
        public const string Champ_DateDebut = "Bulletin_DateDebut";
        public const string Champ_DateFin = "Bulletin_DateFin";
        public const string Champ_DateVersement = "Bulletin_DateVersement";
        public const string ChampNumeroVersement = "Bulletin_NumeroVersement";
        public const string Champ_MoisElementsDeclares = "Bulletin_MoisElementsDeclares";
        public const string Champ_SalaireRetabli = "Bulletin_SalaireRetabli";
        public const string Champ_RemunerationMontant = "Bulletin_RemunerationMontant";
        public const string Champ_DebutPeriodeRattachementPrimeVersee = "Bulletin_DebutPeriodeRattachementPrimeVersee";
        public const string Champ_FinPeriodeRattachementPrimeVersee = "Bulletin_FinPeriodeRattachementPrimeVersee";
        public const string Champ_DebutPeriodeRattachementElementRevenuBrut = "Bulletin_DebutPeriodeRattachementElementRevenuBrut";
        public const string Champ_FinPeriodeRattachementElementRevenuBrut = "Bulletin_FinPeriodeRattachementElementRevenuBrut";
        public const string Champ_TauxCentraleNucleaire_IEG = "Bulletin_TauxCentraleNucleaire_IEG";
        public const string Champ_TauxMajResidentielle_IEG = "Bulletin_TauxMajResidentielle_IEG";
        public const string Champ_TauxRemCotisee_IEG = "Bulletin_TauxRemuneration_IEG";
        public const string DadsuFixe_TauxCentraleNucleaire_IEG = "TAUXCENTRALENUCLEAIRE_IEG";
        public const string DadsuFixe_TauxMajResidentielle_IEG = "TAUXMAJRESIDENTIELLE_IEG";
        public const string DadsuFixe_TauxRemCotisee_IEG = "TAUXREMCOTISEE_IEG";
        public const string Champ_ClasseRevenu = "Bulletin_ClasseRevenu";
        public const string Champ_TauxMajorationExApprenti = "Bulletin_TauxMajorationExApprenti";
        public const string DadsuFixe_TauxMajorationExApprenti = "TAUXMAJEXAPP";
        public const string Champ_DateDebutRattachementRevenuNet = "Bulletin_DateDebutRattachementRevenuNet";
        public const string Champ_DateFinRattachementRevenuNet = "Bulletin_DateFinRattachementRevenuNet";
        public const string Champ_SiretEmployeurUnique = "Bulletin_SiretEmployeurUnique";
        public const string Champ_CodeStatutConventionnel = "Bulletin_CodeStatutConventionnel";
        public const string Champ_CodeStatutCategoriel = "Bulletin_CodeStatutCategoriel";
        public const string Champ_CodeRegimeBaseVieillesse = "Bulletin_CodeRegimeBaseVieillesse";
        public const string Champ_CodeRegimeRetraiteComplementaire = "Bulletin_CodeRegimeRetraiteComplementaire";
        public const string Champ_StatutApprenti = "Bulletin_StatutApprenti";
        public const string Champ_CategorieSocioPro = "Bulletin_CategorieSocioPro";
        public const string Champ_ComplementSocioPro = "Bulletin_ComplementSocioPro";
        public const string Champ_BulletinReferenceContratTravail = "Bulletin_ReferenceContratTravail";
        public const string Champ_ReferenceContratPourPrimeAutreEltBrut = "ContratTravail_ReferenceContratPourPrimeAutreEltBrut";

        /// <summary>
        /// Shared lock guarding the one-time creation of the static association dictionary across
        /// threads.
        /// </summary>
        private static readonly UbiLock _valueLock = new UbiLock();
        private static Dictionary<string, string> _associationsRubriqueVariable = null;

        /// <summary>
        /// Constructeur par défaut.
        /// </summary>
        /// <param name="parent"> parent </param>
        /// <param name="rubriqueCahierTechnique"> description de la rubrique dans le cahier technique </param>
        /// <param name="rubriqueCached"> La rubrique dans le calcul. </param>
        /// <param name="periodeRegularisation"> période de régularisation </param>
        /// <param name="rubriquesPeriodesRegularisation"> rubriques saisies dans les périodes de régularisation </param>
        public DSNRubriqueDonneeBulletin(RubriqueGroupe parent, SxxBase rubriqueCahierTechnique, DSNRubriqueCached rubriqueCached, UbiDate periodeRegularisation,
            RubriquesPeriodesRegularisationSaisies rubriquesPeriodesRegularisation)
            : base(parent, rubriqueCahierTechnique, rubriqueCached, periodeRegularisation, rubriquesPeriodesRegularisation)
        {
            DsnPaie.CorrespondancesBulletinDSNPaie.TryGetValue(Numero, out _nomDonneePaie);
            if (_nomDonneePaie != null)
            {
                // Resolved once per instance, so the dictionary is built on the first construction
                // that finds a payroll field name.
                AssociationsRubriqueVariable.TryGetValue(_nomDonneePaie, out _nomDonneeDADSUFixe);
            }
        }

        /// <summary>
        /// Associations nom de donnée variable <->  nom de donnée fixe DADSU.
        /// </summary>
        public static Dictionary<string, string> AssociationsRubriqueVariable
        {
            // Builds the dictionary on first access inside the lock, so concurrent callers never
            // see a half-filled instance or add its keys twice; later calls return the same
            // dictionary object.
            get
            {
                lock (_valueLock.SyncRoot)
                {
                    if (_associationsRubriqueVariable == null)
                    {
                        _associationsRubriqueVariable = new Dictionary<string, string>();
                        _associationsRubriqueVariable.Add(Champ_TauxCentraleNucleaire_IEG, DadsuFixe_TauxCentraleNucleaire_IEG);
                        _associationsRubriqueVariable.Add(Champ_TauxMajResidentielle_IEG, DadsuFixe_TauxMajResidentielle_IEG);
                        _associationsRubriqueVariable.Add(Champ_TauxRemCotisee_IEG, DadsuFixe_TauxRemCotisee_IEG);
                        _associationsRubriqueVariable.Add(Champ_TauxMajorationExApprenti, DadsuFixe_TauxMajorationExApprenti);
                    }
                    return _associationsRubriqueVariable;
                }
            }
        }

        /// <summary>
        /// Start date of the payslip's activity. With hse51 set, a DSN version later than P20V02
        /// and a parent nature code of "026", it returns the first day of the payment month.
        /// Otherwise, or when there is no payment date, the start comes from the bulletin key and
        /// the chosen contract. Only _getDateDebut passes true, so the attachment-period and
        /// salaire rétabli paths always use the contract-based date.
        /// </summary>
        private UbiDate _getDateDebutUbiDate(bool hse51 = false)
        {
            // La date de début sur le bloc plafond SS en HSE51 est la 1ère du mois de paiement 
            if (hse51 && ((int)DsnPaie.VersionDSN > (int)(AlteTra.CalculsDADSU.Main.DSN.VersionDSN_Cahier.P20V02)) &&
                Parent.CodeNature != null && Parent.CodeNature == "026")
            {
                if (DsnPaie.GetDatePaiement() != null)
                {
                    return DsnPaie.GetDatePaiement().BegOfMonth;
                }
            }

            DeclarationsHelper.KeyBulletin key = DsnPaie.GetPayslipCurrentKey();
            ISalarieContratTravailDSN ctTravail = null;
            // An attachment payslip refers to an earlier period, so the contract in force at the
            // attachment end date is used instead of the current contract.
            if (key != null && key.Rattachement)
            {
                ctTravail = DsnPaie.GetContratTravailAtDate(key.DateFinRattachement);
            }
            else
            {
                ctTravail = DsnPaie.GetContratTravail();
            }
            return DsnPaie.GetDateDebutActiviteSalarieViaBulletin(DsnPaie.GetPayslipCurrentKey(), ctTravail);
        }

        private string _getDateDebut()
        {
            // The January cumulative overtime processing supplies its own start date string and
            // bypasses every payslip and contract rule below.
            if (DsnPaie.TraitementCumulHSJanvier)
            {
                return DsnPaie.GetDateDebutPourTraitementCumulHSJanvier();
            }

            UbiDate dateDebut = _getDateDebutUbiDate(true);
            return DADSUDateHelper.NullableDateTimeToString(UbiDate.ToNullableDateTime(dateDebut));
        }

        /// <summary>
        /// Mirrors _getDateDebutUbiDate for the end date: with the same version and "026" nature
        /// conditions it returns the last day of the payment month, otherwise the activity end from
        /// the key and the contract.
        /// </summary>
        private UbiDate _getDateFinUbiDate(bool hse51 = false)
        {
            // La date de fin sur le bloc plafond SS en HSE51 est la fin du mois de paiement 
            if (hse51 && ((int)DsnPaie.VersionDSN > (int)(AlteTra.CalculsDADSU.Main.DSN.VersionDSN_Cahier.P20V02)) &&
                Parent.CodeNature != null && Parent.CodeNature == "026")
            {
                if (DsnPaie.GetDatePaiement() != null)
                {
                    return DsnPaie.GetDatePaiement().EndOfMonth;
                }
            }

            DeclarationsHelper.KeyBulletin key = DsnPaie.GetPayslipCurrentKey();
            ISalarieContratTravailDSN ctTravail = null;
            if (key != null && key.Rattachement)
            {
                ctTravail = DsnPaie.GetContratTravailAtDate(key.DateFinRattachement);
            }
            else
            {
                ctTravail = DsnPaie.GetContratTravail();
            }
            return DsnPaie.GetDateFinActiviteSalarieViaBulletin(DsnPaie.GetPayslipCurrentKey(), ctTravail);
        }

        private string _getDateFin()
        {
            if (DsnPaie.TraitementCumulHSJanvier)
            {
                return DsnPaie.GetDateFinPourTraitementCumulHSJanvier();
            }

            UbiDate dateFin = _getDateFinUbiDate(true);
            return DADSUDateHelper.NullableDateTimeToString(UbiDate.ToNullableDateTime(dateFin));
        }

        /// <summary>
        /// Payment date; with none, it falls back to the declaration period end, capped at the
        /// contract's planned end. Example: period end 31 March, contract planned end 15 March, no
        /// payment date, result 15 March.
        /// </summary>
        private string _getDateVersement()
        {
            UbiDate dateVersement = DsnPaie.GetDatePaiement();
            if (dateVersement == null)
            {
                dateVersement = UbiDate.FromNullableDateTime(DsnPaie.FinPeriode);
                // Pour le cas d'un salarié en fin de contrat sans Bulletins de paie, la fin de période peut être dépassée -> on met à jour
                // afin d'avoir un xml cohérent
                ISalarieContratTravailDSN ctTavail = DsnPaie.GetContratTravail();
                if (ctTavail != null && ctTavail.DateFinPrevisionnelle != null && dateVersement > ctTavail.DateFinPrevisionnelle)
                {
                    dateVersement = ctTavail.DateFinPrevisionnelle;
                }
            }
            return DADSUDateHelper.NullableDateTimeToString(UbiDate.ToNullableDateTime(dateVersement));
        }

        /// <summary>
        /// Two-character payment number, zero-padded. Example: 7 gives "07" (substring from 0), 12
        /// gives "12" (substring from 1 of "012"), and 123 gives "23" since only two characters are
        /// kept from the end. Zero or negative returns an empty string.
        /// </summary>
        private string GetNumeroVersement()
        {
            int numeroVersement = DsnPaie.GetNumeroVersement();
            if (numeroVersement > 0)
            {
                return ("0" + numeroVersement).Substring((numeroVersement.ToString()).Length - 1, 2);
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns "01" or "02" only when a payment date exists and an end-of-contract reporting
        /// DSN is stored; in every other case it returns null.
        /// </summary>
        private string GetChampMoisElementsDeclares()
        {
            string valeur = null;

            UbiDate datePaie = DsnPaie.GetDatePaiement();
            // Regle : la date de paiement ne peut pas être null en cas de period non signalée de fin de contrat.
            if (datePaie != null && DsnPaie.DsnStockeeSignalementFinContrat != null)
            {
                // "02" when the payment falls in the FCTU main month but the period ends before
                // the FCTU date, or when the payment month ends before that date; a payment month
                // ending on or after the FCTU date gives "01".
                if (datePaie.EndOfMonth == DsnPaie.DateMoisPrincipalFCTU.EndOfMonth && FinPeriode < DsnPaie.DateMoisPrincipalFCTU)
                {
                    valeur = "02";
                }
                else if (datePaie.EndOfMonth < DsnPaie.DateMoisPrincipalFCTU)
                {
                    valeur = "02";
                }
                else
                {
                    valeur = "01";
                }
            }
            return valeur;
        }

        /// <summary>
        /// Re-established salary is only computed when there is no current payslip key, for example
        /// a contract without a payslip. It needs both a non-null end date and a current contract,
        /// and returns null otherwise.
        /// </summary>
        private string _getSalaireRetabli()
        {
            if(DsnPaie.GetPayslipCurrentKey() == null)
            {
                // on ne peut pas utiliser la dateFin du mois mais on prend la DateFin du contratTravail (si == null on prend simplement la DateFin du mois)
                UbiDate dateFinMois = _getDateFinUbiDate();
                if (dateFinMois != null)
                {
                    ISalarieContratTravailDSN contratTravail = DsnPaie.GetContratTravail();
                    if (contratTravail != null)
                    {
                        return DsnPaie.GetSalarieSalaireRetabli(DsnPaie.GetSalarieDADSU(), contratTravail.IDContratTravail, dateFinMois, DsnPaie.ValeursDADSUSalarieEnCours);
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Amount used only without a current payslip key. Group nature codes "001" and "002" give
        /// "0.00". Code "003" gives the re-established salary, or "0.00" when that is null or
        /// empty. Any other code, or an existing key, gives null.
        /// </summary>
        private string _getRemunerationMontant()
        {
            if (DsnPaie.GetPayslipCurrentKey() == null)
            {
                string codeNatureGroupe = GetCodeNatureGroupe();
                if (codeNatureGroupe == "001" || codeNatureGroupe == "002")
                {
                    return "0.00";
                }
                else if (codeNatureGroupe == "003")
                {
                    string valeurSalaireRetabli = _getSalaireRetabli();
                    if (!string.IsNullOrEmpty(valeurSalaireRetabli))
                    {
                        return valeurSalaireRetabli;
                    }
                    else
                    {
                        return "0.00";
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Computes the attachment period of a bonus. It starts from the payslip activity dates;
        /// when the linked payroll rubrique has a periodicity, the end moves to the end of the
        /// month, one month earlier for payment in arrears, and the start goes back by the
        /// periodicity's extra months. Example, quarterly in arrears with an activity end of 31
        /// March: end is end of February, start is 1 December. Without the obligatory flag and no
        /// periodicity or calculation element, both dates are null.
        /// </summary>
        public void GetPeriodeRattachementPrimeVersee(bool periodeRattachementObligatoire,
            out UbiDate debutPeriodePrime,
            out UbiDate finPeriodePrime)
        {
            debutPeriodePrime = _getDateDebutUbiDate();
            finPeriodePrime = _getDateFinUbiDate();
            DeclarationsHelper.ElementCalculDonnee ecd = DsnPaie.GetElementCalculDonnee();
            // When the calculation element exists but its association or rubrique is null, the
            // activity dates are kept whatever the obligatory flag says.
            if (ecd != null)
            {
                IAssociationCalculDonneeRubrique acd = ecd.AssociationCalculDonneeRubrique;
                if (acd != null)
                {
                    IRubrique rylCal = ecd.AssociationCalculDonneeRubrique.Rubrique;
                    if (rylCal != null)
                    {
                        if (rylCal.Periodicite != PeriodiciteEnum.Aucune)
                        {
                            if (rylCal.Versement == VersementEnum.ATermeEchu)
                            {
                                finPeriodePrime = finPeriodePrime.AddMonths(-1);
                            }
                            finPeriodePrime = finPeriodePrime.EndOfMonth;
                            // Extra months before the end month: 0 for monthly or other
                            // periodicities, 1 bimonthly, 2 quarterly, 5 half-yearly and 11
                            // yearly, so the period spans 1, 2, 3, 6 or 12 whole months.
                            int nbMonths = 0;
                            if (rylCal.Periodicite == PeriodiciteEnum.Bimestrielle)
                            {
                                nbMonths = 1;
                            }
                            else if (rylCal.Periodicite == PeriodiciteEnum.Trimestrielle)
                            {
                                nbMonths = 2;
                            }
                            else if (rylCal.Periodicite == PeriodiciteEnum.Semestrielle)
                            {
                                nbMonths = 5;
                            }
                            else if (rylCal.Periodicite == PeriodiciteEnum.Annuelle)
                            {
                                nbMonths = 11;
                            }
                            debutPeriodePrime = finPeriodePrime.AddMonths(-nbMonths).BegOfMonth;
                        }
                        else if(!periodeRattachementObligatoire)
                        {
                            debutPeriodePrime = null;
                            finPeriodePrime = null;
                        } 
                    }
                }
            }
            else if (!periodeRattachementObligatoire)
            {
                debutPeriodePrime = null;
                finPeriodePrime = null;
            }

            // Clamps the period to the contract dates, taken from the contract at the attachment
            // end date for attachment payslips. Clamping only happens when the contract overlaps
            // the period; a contract lying wholly outside leaves the dates unchanged. Example:
            // period 1 Jan to 31 Mar and contract from 15 Feb gives 15 Feb to 31 Mar.
            if (debutPeriodePrime != null && finPeriodePrime != null)
            {
                // On borne a la période du contrat travail
                UbiDate debutCT = null, finCT = null;
                DeclarationsHelper.KeyBulletin key = DsnPaie.GetPayslipCurrentKey();
                if (key != null && key.Rattachement)
                {
                    ISalarieContratTravailDSN ctTravail = DsnPaie.GetContratTravailAtDate(key.DateFinRattachement);
                    debutCT = ctTravail?.DateDebut;
                    finCT = ctTravail?.DateFinPrevisionnelle;
                }
                else
                {
                    debutCT = DsnPaie.GetDateDebutContratTravailEnCours();
                    finCT = DsnPaie.GetDateFinContratTravailEnCours();
                }
                if (debutCT == null || debutCT <= finPeriodePrime)
                {
                    if (finCT == null || finCT >= debutPeriodePrime)
                    {
                        if (debutCT != null && debutPeriodePrime < debutCT)
                        {
                            debutPeriodePrime = debutCT;
                        }
                        if (finCT != null && finPeriodePrime > finCT)
                        {
                            finPeriodePrime = finCT;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Bonus period start, filled only when S21_G00_52_001.PeriodeARemplir accepts this item;
        /// the period is then computed with the obligatory flag, so it is never nulled for a
        /// missing periodicity.
        /// </summary>
        private string _getDebutPeriodeRattachementPrimeVersee()
        {
            if (S21_G00_52_001.PeriodeARemplir(this))
            {
                GetPeriodeRattachementPrimeVersee(true, out UbiDate debutPeriodePrime, out UbiDate d);
                return DADSUPaieDateHelper.UbiDateToString(debutPeriodePrime);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// End counterpart of the bonus period start, gated the same way and computed with the
        /// obligatory flag.
        /// </summary>
        private string _getFinPeriodeRattachementPrimeVersee()
        {
            if (S21_G00_52_001.PeriodeARemplir(this))
            {
                GetPeriodeRattachementPrimeVersee(true, out UbiDate d, out UbiDate finPeriodePrime);
                return DADSUPaieDateHelper.UbiDateToString(finPeriodePrime);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Gross income element period start; computed without the obligatory flag, so it is null
        /// when there is no calculation element or the rubrique has no periodicity.
        /// </summary>
        private string _getDebutPeriodeRattachementElementRevenuBrut()
        {
            GetPeriodeRattachementPrimeVersee(false, out UbiDate debutPeriodePrime, out UbiDate d);
            return DADSUPaieDateHelper.UbiDateToString(debutPeriodePrime);
        }

        /// <summary>
        /// End counterpart of the gross income element period, with the same null cases as the
        /// start.
        /// </summary>
        private string _getFinPeriodeRattachementElementRevenuBrut()
        {
            GetPeriodeRattachementPrimeVersee(false, out UbiDate d, out UbiDate finPeriodePrime);
            return DADSUPaieDateHelper.UbiDateToString(finPeriodePrime);
        }

        /// <summary>
        /// Cf 50.0.20 : Use case périodes de regularisation
        /// Si nous sommes dans un calcul de périodes de régularisation alors il faut prendre en compte la date historique en
        /// fin de période de régularisation.
        /// <br/>
        /// Il faut prendre en compte enfin le contexte pour les dictionnaire des variables. SI l'on reste sur la FinPeriode
        /// alors on a le bon cas pour ce qui est des valeurs intemporelles, mais pas pour les valeurs temporelles historisées 
        /// sur les fiches employés  
        /// </summary>
        /// <returns></returns>
        private UbiDate GetDateHistorique()
        {
            // Priority order: regularisation end date, then attachment end date, then the
            // declaration period end when the key or both dates are missing.
            UbiDate dateHistorique = FinPeriode;
            DeclarationsHelper.KeyBulletin key = DsnPaie.GetPayslipCurrentKey();
            if (key?.DateFinRegularisation != null)
            {
                dateHistorique = key.DateFinRegularisation;
            }
            else if (key?.DateFinRattachement != null)
            {
                dateHistorique = key.DateFinRattachement;
            }

            return dateHistorique;
        }

        /// <summary>
        /// Both IEG rate getters read the salaried-employee variable through the fixed DADSU name
        /// resolved in the constructor, at the historical date.
        /// </summary>
        private string _getTauxCentraleNucleaire_IEG()
        {
            return GetValeurAssociationRubriqueVariableSalarie(DsnPaie, GetDateHistorique(), _nomDonneeDADSUFixe, this);
        }

        private string _getTauxMajResidentielle_IEG()
        {
            return GetValeurAssociationRubriqueVariableSalarie(DsnPaie, GetDateHistorique(), _nomDonneeDADSUFixe, this);
        }

        /// <summary>
        /// Only filled for nature code C001; any other parent nature returns null without a lookup.
        /// </summary>
        private string _getTauxRemCotisee_IEG()
        {
            // nature de rémunération => 001
            if (Parent.CodeNature == CstCodeNature.C001_Salaire_Traitement_Et_AutresElementsBrut)
            {
                return GetValeurAssociationRubriqueVariableSalarie(DsnPaie, GetDateHistorique(), _nomDonneeDADSUFixe, this);
            }
            return null;
        }

        /// <summary>
        /// Only PASRAU declarations get a value, the fixed code "100"; all others return null.
        /// </summary>
        private string GetClasseRevenu()
        {
            if (DsnPaie.EstPASRAU)
            {
                return "100";
            }
            return null;
        }

        /// <summary>
        /// Restricted to nature C001 like the IEG remuneration rate, but read at the declaration
        /// period end rather than at the historical date.
        /// </summary>
        private string _getTauxMajorationExApprenti()
        {
            // obligatoire en nature de rémunération 001
            if (Parent.CodeNature == CstCodeNature.C001_Salaire_Traitement_Et_AutresElementsBrut)
            {
                return GetValeurAssociationRubriqueVariableSalarie(DsnPaie, FinPeriode, _nomDonneeDADSUFixe, this);
            }
            return null;
        }

        /// <summary>
        /// With a payslip key, the start of the payment month; without a key, the declaration
        /// period start for nature C03 only, and null otherwise.
        /// </summary>
        private string _getDateDebutRattachementRevenuNet()
        {
            DeclarationsHelper.KeyBulletin key = DsnPaie.GetPayslipCurrentKey();
            if (key != null)
            {
                UbiDate dateRattachementRevenuNet = key.DatePaiement.BegOfMonth;
                return DADSUDateHelper.NullableDateTimeToString(UbiDate.ToNullableDateTime(dateRattachementRevenuNet));
            }
            else if (Parent.CodeNature == CstCodeNature.C03_Salaire_NetFiscal)
            {
                return DADSUDateHelper.NullableDateTimeToString(DsnPaie.DebutPeriode);
            }
            return null;
        }

        /// <summary>
        /// End counterpart: the last day of the payment month with a key, the declaration period
        /// end for nature C03 without a key, and null otherwise.
        /// </summary>
        private string _getDateFinRattachementRevenuNet()
        {
            DeclarationsHelper.KeyBulletin key = DsnPaie.GetPayslipCurrentKey();
            if (key != null)
            {
                UbiDate dateRattachementRevenuNet = key.DatePaiement.EndOfMonth;
                return DADSUDateHelper.NullableDateTimeToString(UbiDate.ToNullableDateTime(dateRattachementRevenuNet));
            }
            else if (Parent.CodeNature == CstCodeNature.C03_Salaire_NetFiscal)
            {
                return DADSUDateHelper.NullableDateTimeToString(DsnPaie.FinPeriode);
            }
            return null;
        }

        /// <summary>
        /// SIRET read from the "PSEUDO_SIRET" variable at the period end; the following getters
        /// call it again each time and return null when it is null or empty.
        /// </summary>
        private string GetSiretEmployeurUnique()
        {
            return GetValeurAssociationRubriqueVariableSalarie(DsnPaie, FinPeriode, "PSEUDO_SIRET", this);
        }

        private string GetCodeStatutConventionnel()
        {
            string siret = GetSiretEmployeurUnique();
            if (!string.IsNullOrEmpty(siret))
            {
                var salariePoste = DsnPaie.GetSalariePoste();
                if (salariePoste != null)
                {
                    // Reads the conventional status id from the position history at the period
                    // end, defaulting to the position's current id, then turns it into a code; a
                    // missing status record gives null.
                    Guid? idStatutConv = (Guid?)GetFromPaieAtDate_SalariePoste(salariePoste, DsnPaie.HistoriquesSalariePosteEnCours,
                        CstSalariePoste.IdStatutConventionnel, FinPeriode, salariePoste.IdStatutConventionnel);
                    if (idStatutConv.HasValue)
                    {
                        string codeStatutConvConventionnel = null;
                        IStatutConventionnel statutConvConventionnel = DsnPaie.MainManager.InfosGlobalesManager.GetStatutConventionnelByPK(idStatutConv.Value);
                        if (statutConvConventionnel != null)
                        {
                            codeStatutConvConventionnel = statutConvConventionnel.Code;
                        }
                        return codeStatutConvConventionnel;
                    }
                }
            }
            return null;
        }

        private string GetCodeStatutCategoriel()
        {
            // ce code est obligatoire si le siret est rempli
            string siret = GetSiretEmployeurUnique();
            if (!string.IsNullOrEmpty(siret))
            {
                return GetValeurAssociationRubriqueVariableSalarie(DsnPaie, FinPeriode, "CATEGORIEL_AA", this);
            }
            return null;
        }

        private string GetCodeRegimeBaseVieillesse()
        {
            // ce code est obligatoire si le siret est rempli
            string siret = GetSiretEmployeurUnique();
            if (!string.IsNullOrEmpty(siret))
            {
                return GetValeurAssociationRubriqueVariableSalarie(DsnPaie, FinPeriode, "ROB_VIEILLESSE", this);
            }
            return null;
        }

        private string GetCodeRegimeRetraiteComplementaire()
        {
            // ce code est obligatoire si le siret est rempli
            string siret = GetSiretEmployeurUnique();
            if (!string.IsNullOrEmpty(siret))
            {
                // Fixed regime code returned whenever a SIRET is present.
                return "RUAA";
            }
            return null;
        }

        private string GetStatutApprenti()
        {
            string siret = GetSiretEmployeurUnique();
            if (!string.IsNullOrEmpty(siret))
            {
                // Returns "01" only for contract title codes "64" and "65"; any other code, or an
                // empty SIRET, gives null.
                string codeIntitule = GetValeurAssociationRubriqueVariableSalarie(DsnPaie, FinPeriode, "INTITULE_CONTRAT_DSNP3", null);
                if (codeIntitule == "64" || codeIntitule == "65")
                {
                    return "01";
                }
            }
            return null;
        }

        private string GetCategorieSocioPro()
        {
            string siret = GetSiretEmployeurUnique();
            // La rubrique n'est pas obligatoire si le code SIRET (S21.G00.40.031) est valorisé, elle est interdite dans le cas contraire
            if (!string.IsNullOrEmpty(siret))
            {
                return GetValeurAssociationRubriqueVariableSalarie(DsnPaie, FinPeriode, "CATEGORIE_SOCIOPRO", null);
            }
            return null;
        }

        private string GetComplementSocioPro()
        {
            string siret = GetSiretEmployeurUnique();
            if (!string.IsNullOrEmpty(siret))
            {
                return GetValeurAssociationRubriqueVariableSalarie(DsnPaie, FinPeriode, "COMPLEMENT_SOCIOPRO", null);
            }
            return null;
        }

        /// <summary>
        /// Gives nature C001 as default only when DsnPaie exists and reports this item's number as
        /// a PASRAU default-nature item; otherwise null.
        /// </summary>
        public override string NatureDefautPourRubrique()
        {
            if (DsnPaie != null)
            {
                if (DsnPaie.EstRubriqueNaturePASRAUDefaut(Numero))
                {
                    return CstCodeNature.C001_Salaire_Traitement_Et_AutresElementsBrut;
                }
                return null;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Contract reference at the period end, or at the attachment end date for attachment
        /// payslips. In that case the current contract on DsnPaie is temporarily replaced by the
        /// contract at that date so that GetReferenceContratAtDate reads it, and the saved contract
        /// is put back afterwards when it was non-null.
        /// </summary>
        private string GetReferenceContratBulletin()
        {
            DeclarationsHelper.KeyBulletin key = DsnPaie.GetPayslipCurrentKey();
            UbiDate dateFin = FinPeriode;
            ISalarieContratTravailDSN ctTravailBackup = null;
            if (key != null && key.Rattachement)
            {
                dateFin = key.DateFinRattachement;
                ctTravailBackup = DsnPaie.ContratTravailEnCours;
                DsnPaie.ContratTravailEnCours = DsnPaie.GetContratTravailAtDate(dateFin);
            }
            string refContrat = DSNRubriqueDonneeContratTravail.GetReferenceContratAtDate(DsnPaie, dateFin);
            if(ctTravailBackup != null)
            {
                DsnPaie.ContratTravailEnCours = ctTravailBackup;
            }
            return refContrat;
        }

        /// <summary>
        /// Returns the payslip contract reference as soon as a sibling item numbered S21.G00.52.002
        /// or S21.G00.54.002 has a non-empty value; otherwise null. Any non-empty value counts, not
        /// only "01".
        /// </summary>
        private string GetReferenceContratPourPrime()
        {
            // "si S21.G00.52.002=01 ou S21.G00.54.002=01"
            foreach (RubriqueDonnee rub in Parent.DonneesEnfantsDuplicationOuSauvegarde)
            {
                if(rub.Numero == "S21.G00.52.002" || rub.Numero == "S21.G00.54.002")
                {
                    if (!string.IsNullOrEmpty(rub.Valeur))
                    {
                        return GetReferenceContratBulletin();
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Dispatches on the resolved payroll field name, in a fixed order of comparisons; each
        /// getter's result is returned with valeurFinale false. Items with no payroll field name
        /// use the base class, which sets valeurFinale itself.
        /// </summary>
        protected override string GetFromPaie(IPaieTransactable objetPaie, out bool valeurFinale)
        {
            if (_nomDonneePaie == null)
            {
                return base.GetFromPaie(objetPaie, out valeurFinale);
            }

            valeurFinale = false;

            if (_nomDonneePaie == Champ_DateDebut)
            {
                return _getDateDebut();
            }
            if (_nomDonneePaie == Champ_DateFin)
            {
                return _getDateFin();
            }
            if (_nomDonneePaie == Champ_DateVersement)
            {
                return _getDateVersement();
            }
            if (_nomDonneePaie == ChampNumeroVersement)
            {
                return GetNumeroVersement();
            }
            if (_nomDonneePaie == Champ_MoisElementsDeclares)
            {
                return GetChampMoisElementsDeclares();
            }
            if (_nomDonneePaie == Champ_DebutPeriodeRattachementPrimeVersee)
            {
                return _getDebutPeriodeRattachementPrimeVersee();
            }
            if (_nomDonneePaie == Champ_FinPeriodeRattachementPrimeVersee)
            {
                return _getFinPeriodeRattachementPrimeVersee();
            }
            if (_nomDonneePaie == Champ_DebutPeriodeRattachementElementRevenuBrut)
            {
                return _getDebutPeriodeRattachementElementRevenuBrut();
            }
            if (_nomDonneePaie == Champ_FinPeriodeRattachementElementRevenuBrut)
            {
                return _getFinPeriodeRattachementElementRevenuBrut();
            }
            if (_nomDonneePaie == Champ_SalaireRetabli)
            {
                return _getSalaireRetabli();
            }
            if (_nomDonneePaie == Champ_RemunerationMontant)
            {
                return _getRemunerationMontant();
            }
            if (_nomDonneePaie == Champ_TauxMajResidentielle_IEG)
            {
                return _getTauxMajResidentielle_IEG();
            }
            if (_nomDonneePaie == Champ_TauxCentraleNucleaire_IEG)
            {
                return _getTauxCentraleNucleaire_IEG();
            }
            if (_nomDonneePaie == Champ_TauxRemCotisee_IEG)
            {
                return _getTauxRemCotisee_IEG();
            }
            if (_nomDonneePaie == Champ_TauxMajorationExApprenti)
            {
                return _getTauxMajorationExApprenti();
            }
            if (_nomDonneePaie == Champ_ClasseRevenu)
            {
                return GetClasseRevenu();
            }
            if (_nomDonneePaie == Champ_DateDebutRattachementRevenuNet)
            {
                return _getDateDebutRattachementRevenuNet();
            }
            if (_nomDonneePaie == Champ_DateFinRattachementRevenuNet)
            {
                return _getDateFinRattachementRevenuNet();
            }
            if (_nomDonneePaie == Champ_SiretEmployeurUnique)
            {
                return GetSiretEmployeurUnique();
            }
            if (_nomDonneePaie == Champ_CodeStatutConventionnel)
            {
                return GetCodeStatutConventionnel();
            }
            if (_nomDonneePaie == Champ_CodeStatutCategoriel)
            {
                return GetCodeStatutCategoriel();
            }
            if (_nomDonneePaie == Champ_CodeRegimeBaseVieillesse)
            {
                return GetCodeRegimeBaseVieillesse();
            }
            if (_nomDonneePaie == Champ_CodeRegimeRetraiteComplementaire)
            {
                return GetCodeRegimeRetraiteComplementaire();
            }
            if (_nomDonneePaie == Champ_StatutApprenti)
            {
                return GetStatutApprenti();
            }
            if (_nomDonneePaie == Champ_CategorieSocioPro)
            {
                return GetCategorieSocioPro();
            }
            if (_nomDonneePaie == Champ_ComplementSocioPro)
            {
                return GetComplementSocioPro();
            }
            if (_nomDonneePaie == Champ_BulletinReferenceContratTravail)
            {
                return GetReferenceContratBulletin();
            }
            if (_nomDonneePaie == Champ_ReferenceContratPourPrimeAutreEltBrut)
            {
                return GetReferenceContratPourPrime();
            }

            // on reporte la FinPeriode car c'est une VDIntempo et non une VDTempo ( 50.0.210.2 - [Resu] Recalcul dictionnaires )
            return GetValeurAssociationRubriqueVariableSalarie(DsnPaie, FinPeriode, _nomDonneeDADSUFixe, this);
        }
    }
}
