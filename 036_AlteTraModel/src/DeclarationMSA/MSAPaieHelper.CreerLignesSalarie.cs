/*
 * Builds every MSA declaration line for one employee over the declaration period and adds each
 * line to lignesSalaries. It first writes contract-date lines (PE40) and suspension lines (PE32,
 * then PE41 absences). Next it writes contract-element lines (PE56/PE48/PE31) from the changes
 * found in the position history, the DADSU variables and the position parameters. Remuneration
 * lines (PE31/PE54) come from the pay slips in progress, followed by risk-exposure lines (PE45)
 * and per-establishment salary and calculation totals. Every section records the establishments it
 * touches in one dictionary, which the final totals loop then walks. Suspensions must exist before
 * the pay-slip step tests them, and the pay-slip step widens the period dates that PE45 reuses.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using AlteTra.Model.Dossier;
using static AlteTra.Model.Declarations.DeclarationsHelper;
using AlteTra.Model.Main;
using Valdera.Kernel.Collections;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using Valdera.Kernel.Meta;
using AlteTra.Model.Salaries;

namespace AlteTra.Model.DeclarationMSA
{
    /// <summary>
    /// Classe de méthodes pour les déclarations MSA salariés.
    /// </summary>
    public static partial class MSAPaieHelper
    {
        #region "MSA : Loi Travail"

        /// <summary>
        /// Entry point for one employee. It reads the contracts, situation changes, absences,
        /// histories and pay slips, then fills the caller's lists and dictionaries in place:
        /// lignesSalaries receives every new line, and the lignesEtablissement entries and
        /// calculsValeurMSAEtablissements lists receive the summed amounts. A line is only written
        /// for an establishment whose Code matches an entry of lignesEtablissement; an
        /// establishment without a match is still recorded for the final totals loop, which skips
        /// it. Nothing is returned, so callers read the results from the collections they passed
        /// in.
        /// </summary>
        private static void CreerLignesSalarie(IMSA msa, IMSASalarie msaSalarie, ISalarie salarie, List<ILigneMSAEtablissement> lignesEtablissement, List<KeyBulletin> bulletinsEnCours, ListeBulletinsRubriques bulletinsRubriquesEnCours,
            ListeBulletinsVariables bulletinsVariablesEnCours, UbiList<ISalariePosteHistorique> listeHistoriquesPoste, UbiList<ISalariePosteParametresHistorique> listePosteParametresHistorique, List<ILigneMSAAncetre> lignesSalaries,
            List<ICalculMSA> calculsMSA, Dictionary<string, List<CalculValeurMSA>> calculsValeurMSAEtablissements, Dictionary<string, Dictionary<string, string>> listeUGsDeclPrecedente, IPaieMainManager mainManager, byte asyncProgress)
        {
            // Multiplier applied to the contractual hour values further down, so a decimal number
            // of hours becomes a whole number scaled by 100.
            int intPourcentagePasTotal = 100;

            // With a null employee the method adds nothing to any list and leaves the totals
            // unchanged.
            if (salarie != null)
            {
                //on crée les différents lignes de SITUATION (suspension, absence ...), PE31, PE54 en fonction des elements de la fiche du salarie :

                Dictionary<Guid, IEtablissement> etablissementsImpliques = new Dictionary<Guid, IEtablissement>();

                #region !!! Contrats de travail : PE40
                // Every section below adds to the etablissementsImpliques dictionary declared
                // above, keyed by InstanceId. It therefore holds each distinct establishment met
                // at any date the method examines, and the final loop uses it to know which
                // establishment totals receive this employee's amounts.
                ISalariePoste salariePoste = salarie.SalariePoste;

                ISalarieDADSU salarieDADSU = salarie.SalarieDADSU;
                // The employee's DADSU values are loaded once here. The GetValeurDadsu calls below
                // then search this list by variable name and change date, instead of querying the
                // manager again for each change.
                List<DADSUPaieHelper.ValeurDADSU> valeursDADSU = DADSUPaieHelper.InitValeursDADSUSalarie(salarieDADSU, mainManager);
                //liste des changements de situations DADSU :
                UbiList<ISalarieChangementSituationDADSU> changementsSituationsDADSU;
                // The employee's DSN work contracts. The PE40 loop uses them here, and the PE45
                // penibility section walks them again further down.
                UbiList<ISalarieContratTravailDSN> salarieContratsTravail = PaieQueriesHelper.GetSalarieContratsTravailDSN(salarieDADSU, mainManager, false);

                //liste des infos qui sont liées à la signature d'un contrat (PE56, PE48, PE51, PE31.12, PE31.13, PE31.14, PE31.15) :
                Dictionary<UbiDate, ILigneMSASituationEltsContrat> dicElementsContrat;
                Dictionary<UbiDate, ILigneMSASituationEltsComplementaires> dicElementsContratCompl;
                List<ChangementDonnee> listeChangementsSalariePosteHistorique;
                List<ChangementDonnee> listeChangementsVariables;
                List<ChangementDonnee> listeChangementsPosteParametresHistorique;

                // Déclaration MSA: PE40 est homogène pour tous les UG lié à un contrat, donc il sufit d'en prendre un
                foreach (ISalarieContratTravailDSN salarieContrat in salarieContratsTravail)
                {
#pragma warning disable S3358 // Lisibilité
                    // A contract gets a PE40 line when its start date falls inside the declaration
                    // period, or when its non-null rupture date falls inside it; both bounds are
                    // inclusive. A contract that started before the period and has no rupture
                    // inside it produces no PE40 line here.
                    if ((PaieOutils.CompareNullableProperty(GetDateDebutContratTravail(salarieContrat, msa.DateFin), msa.DateFin) <= 0 && PaieOutils.CompareNullableProperty(GetDateDebutContratTravail(salarieContrat, msa.DateFin), msa.DateDebut) >= 0)
                        || (salarieContrat.DateRupture != null && PaieOutils.CompareNullableProperty(salarieContrat.DateRupture, msa.DateDebut) >= 0 && PaieOutils.CompareNullableProperty(salarieContrat.DateRupture, msa.DateFin) <= 0))
#pragma warning restore S3358 // Lisibilité
                    {
                        // c'est à la date du debut de 1er contrat que sont achetées les valeurs de l'établissement
                        UbiDate dateDebutContrat = GetDateDebutContratTravail(salarieContrat, msa.DateFin);
                        // The establishment is taken at the contract start date. A contract that
                        // later moves to another establishment therefore produces its PE40 line
                        // under the establishment of its first day.
                        IEtablissement etablissement = salariePoste.GetEtablissementAtDate(dateDebutContrat);

                        // The ContainsKey guard prevents the ArgumentException that Dictionary.Add
                        // throws on a duplicate key. The same establishment is met by every
                        // contract, change and absence that falls under it.
                        if (!etablissementsImpliques.ContainsKey(etablissement.InstanceId))
                        {
                            etablissementsImpliques.Add(etablissement.InstanceId, etablissement);
                        }
                        //on trouve l'établissement correspondant dans la liste des lignes d'établissement :
                        ILigneMSAEtablissement ligneEtablissement = lignesEtablissement.Find((item) => item.Code == etablissement.Code);
                        // Establishments are matched to declaration lines by Code. When no
                        // establishment line has this code, the contract still counts towards
                        // etablissementsImpliques, but no PE40 line is written.
                        if (ligneEtablissement != null)
                        {
                            ILigneMSASituationDatesActivite ligneDatesActivite = mainManager.DeclarationMSAManager.CreateLigneMSASituationDatesActivite();
                            // The line is added to lignesSalaries before its fields are set. The
                            // list holds the same object, so the assignments below are still
                            // reflected in it.
                            lignesSalaries.Add(ligneDatesActivite);

                            InitchgtSituDates(ligneDatesActivite, msa, salarie, ligneEtablissement);

                            ligneDatesActivite.IdMSAEntite = msaSalarie.InstanceId;
                            ligneDatesActivite.DateDebutActivite = GetDateDebutContratTravail(salarieContrat, msa.DateFin);
                            ligneDatesActivite.DateDebutActiviteInitiale = ligneDatesActivite.DateDebutActivite;
                            // DateRupture may be null. The PE40 line then has no end date, which
                            // marks a contract still running at the end of the period.
                            ligneDatesActivite.DateFinActivite = salarieContrat.DateRupture;
                            ligneDatesActivite.DateFinActiviteInitiale = ligneDatesActivite.DateFinActivite;
                            // The rupture reason goes through GetMotifRupture, which receives the
                            // full contract list as well as the raw MotifRupture. This lets the
                            // helper take the employee's other contracts into account when
                            // choosing the reason.
                            ligneDatesActivite.MotifRuptureContratTravail = GetMotifRupture(salarieContrat, salarieContratsTravail, msa, salariePoste, salarieContrat.MotifRupture, mainManager);
                            ligneDatesActivite.MotifRuptureContratTravailInitial = ligneDatesActivite.MotifRuptureContratTravail;

                            ligneDatesActivite.IdMSA = msa.InstanceId;
                        }
                    }
                }
                #endregion

                #region PE32 : Suspension du contrat

                // Collects the suspension lines that carry a suspension code. The pay-slip section
                // passes this list to SuspensionDansPeriode to decide whether the
                // theoretical-remuneration value must be written.
                List<ILigneMSASituationSuspensionContrat> lignesSuspensionsContrat = new List<ILigneMSASituationSuspensionContrat>();
                //liste des changements de situations DADSU :

                // on cherche la date d'interruption, elle peut être null si avec_interruption = false
                UbiDate dateInterruption = null;
                // Both variables live outside the loop. An interruption start recorded on one
                // change is still available when a later change is the matching resumption; each
                // new interrupting start overwrites them, and both stay null until one is seen.
                string avecInterruptMotif = null;

                changementsSituationsDADSU = PaieQueriesHelper.GetSalarieChangementsSituationsDADSU(salarie.SalarieDADSU, mainManager);
                // Changes are walked in ascending date order, so an interruption start is always
                // met before its resumption. That is what lets the resumption branch read
                // dateInterruption and avecInterruptMotif.
                foreach (ISalarieChangementSituationDADSU changementSituationDADSU in changementsSituationsDADSU.SortedBy(CstSalarieChangementSituationDADSU.DateChangement))
                {
                    // A change is considered when either its MSA reason or its DADSU reason is
                    // filled; a change with both empty is ignored entirely.
                    if (!string.IsNullOrEmpty(changementSituationDADSU.MotifMSA) || !string.IsNullOrEmpty(changementSituationDADSU.Motif))
                    {
                        // The window opens one day before the declaration start. A suspension that
                        // begins the day before the period is therefore still picked up; the upper
                        // bound is the inclusive period end.
                        if (PaieOutils.CompareNullableProperty(changementSituationDADSU.DateChangement, msa.DateDebut.SubtractDays(1)) >= 0 && PaieOutils.CompareNullableProperty(changementSituationDADSU.DateChangement, msa.DateFin) <= 0)
                        {
                            // recuperation avec_interruption et date d'interruption pour les suspensions génériques avec 'Po'
                            if (DebutSuspensionContrat(changementSituationDADSU))
                            {
                                // An interruption is remembered only when AvecInterruption has a
                                // value and that value is true. A null or false flag leaves any
                                // previously recorded start and reason untouched.
                                if (changementSituationDADSU.AvecInterruption.HasValue)
                                {
                                    if (changementSituationDADSU.AvecInterruption.Value)
                                    {
                                        dateInterruption = changementSituationDADSU.DateChangement;
                                        avecInterruptMotif = changementSituationDADSU.MotifMSA;
                                    }
                                }
                            }

                            UbiDate dateChangement = changementSituationDADSU.DateChangement;
                            IEtablissement etablissement = salariePoste.GetEtablissementAtDate(dateChangement);
                            if (!etablissementsImpliques.ContainsKey(etablissement.InstanceId))
                            {
                                etablissementsImpliques.Add(etablissement.InstanceId, etablissement);
                            }

                            //on trouve l'établissement correspondant dans la liste des lignes d'établissement :
                            ILigneMSAEtablissement ligneEtablissement = lignesEtablissement.Find((item) => item.Code == etablissement.Code);

                            // A suspension line needs both a matching establishment line and a
                            // change that SuspensionContrat accepts. Other changes in the window
                            // only record their establishment and, above, a possible interruption
                            // start.
                            if (ligneEtablissement != null && SuspensionContrat(changementSituationDADSU))
                            {
                                bool toCreate = true;
                                // date de début si c'est une reprise d'un arret genérique, ou bien la date du changement de situation
                                UbiDate dateReprise = null;
                                UbiDate dateDebut = null;
                                string motif = null;
                                // The reason tested is MotifMSA when filled, otherwise Motif. On a
                                // resumption, the line spans from the remembered interruption
                                // start (null if none was recorded) to this change, and it carries
                                // the reason saved at the interruption.
                                if (RepriseActivite(string.IsNullOrEmpty(changementSituationDADSU.MotifMSA) ? changementSituationDADSU.Motif : changementSituationDADSU.MotifMSA))
                                {
                                    dateReprise = dateChangement;
                                    dateDebut = dateInterruption;
                                    motif = avecInterruptMotif;
                                }
                                else if (!RepriseDansDeclaration(changementsSituationsDADSU, dateChangement, msa))
                                {
                                    // A suspension start with no resumption inside the declaration
                                    // gets a line with only a start date and no reason, leaving it
                                    // open at the end of the period.
                                    dateDebut = dateChangement;
                                }
                                // Sinon on l'a déjà géré en traitant le début
                                else
                                {
                                    // A start whose resumption lies inside the declaration is
                                    // skipped here, because that later resumption produces the
                                    // single line covering both dates.
                                    toCreate = false;
                                }

                                if (toCreate)
                                {
                                    ILigneMSASituationSuspensionContrat ligneSuspensionContrat = CreerSuspensionContrat(salarie, msa, msaSalarie,
                                        ligneEtablissement, motif, dateDebut, dateReprise, mainManager);
                                    lignesSalaries.Add(ligneSuspensionContrat);
                                    // The line goes into lignesSalaries for output and into
                                    // lignesSuspensionsContrat for the pay-slip prorata tests. For
                                    // absence-based lines, this second list is gated on the
                                    // suspension code.
                                    lignesSuspensionsContrat.Add(ligneSuspensionContrat);
                                }
                            }
                        }
                    }
                }

                #endregion

                #region PE41 : Absences (suspension)

                // les absences sont traitées apres les suspensions, elles peuvent rajouter des suspensions
                UbiList<ISalarieAbsenceDADSU> changementsAbsencesDADSU = PaieQueriesHelper.GetSalarieAbsencesDADSU(salarie.SalarieDADSU, mainManager);
                // DADSU absences are processed after the situation changes, so the suspensions
                // they create are appended after those built above.
                foreach (ISalarieAbsenceDADSU absenceDADSU in changementsAbsencesDADSU)
                {
                    // Only absences whose start date lies inside the period are taken; unlike
                    // situation changes, the window has no extra day before the start. An absence
                    // that began earlier and continues into the period is not picked up here.
                    if (PaieOutils.CompareNullableProperty(absenceDADSU.DateDebut, msa.DateDebut) >= 0 && PaieOutils.CompareNullableProperty(absenceDADSU.DateDebut, msa.DateFin) <= 0)
                    {
                        UbiDate dateDetectionSuspensionAbsenceDADSU = absenceDADSU.DateDebut;
                        IEtablissement etablissement = salariePoste.GetEtablissementAtDate(dateDetectionSuspensionAbsenceDADSU);
                        if (!etablissementsImpliques.ContainsKey(etablissement.InstanceId))
                        {
                            etablissementsImpliques.Add(etablissement.InstanceId, etablissement);
                        }

                        ILigneMSAEtablissement ligneEtablissement = lignesEtablissement.Find((item) => item.Code == etablissement.Code);

                        // Only absences with reason code "100" create a line. They become a
                        // suspension with reason "06", spanning the absence's own start and end
                        // dates.
                        if (ligneEtablissement != null && absenceDADSU.Motif == "100")
                        {
                            ILigneMSASituationSuspensionContrat ligneSuspensionContrat = CreerSuspensionContrat(salarie, msa, msaSalarie,
                                ligneEtablissement, "06", absenceDADSU.DateDebut, absenceDADSU.DateFin, mainManager);
                            // Every such line is output, but it joins lignesSuspensionsContrat
                            // only when CreerSuspensionContrat gave it a non-empty CodeSuspension.
                            // Without a code it does not count as a suspension for the pay-slip
                            // prorata.
                            if (!string.IsNullOrEmpty(ligneSuspensionContrat.CodeSuspension))
                            {
                                lignesSuspensionsContrat.Add(ligneSuspensionContrat);
                            }
                            lignesSalaries.Add(ligneSuspensionContrat);
                        }
                    }
                }
                #endregion

                #region PE56 : Élément liés à la signature du contrat

                // Both dictionaries are keyed by change date and passed to every GetEltsContrat
                // and GetElementContratComplementaire call below. Each update made for the same
                // date therefore goes through the same pair of lookups.
                dicElementsContrat = new Dictionary<UbiDate, ILigneMSASituationEltsContrat>();
                dicElementsContratCompl = new Dictionary<UbiDate, ILigneMSASituationEltsComplementaires>();

                // les elements du profil sont homogènes sur la période donc pas de boucle
                GereChangementsVariableProfilSalarie(salariePoste.SalariePosteProfil, salarie, msa, msaSalarie, lignesEtablissement, lignesSalaries, dicElementsContrat, mainManager);

                // on cherche les changements de variables dans la période :
                listeChangementsSalariePosteHistorique = GetChangementsSalarie(msa, salariePoste, listeHistoriquesPoste, mainManager);

                // The position-history changes are walked twice. This first pass handles contract,
                // duration and job changes; a later pass handles activity-mode and category
                // changes.
                if (listeChangementsSalariePosteHistorique.Count > 0)
                {

                    foreach (ChangementDonnee changementDonnee in listeChangementsSalariePosteHistorique)
                    {
                        // Despite its name, bypass is true for the changes this pass keeps: the
                        // contract id, MSADUREECT and the job name. MSADUREECT passes the filter
                        // but has no branch below, so for it this pass only records the
                        // establishment.
                        bool bypass = (changementDonnee.nom == MSAConstantes.ProprietePE23_SalariePosteHistorique_IdContrat || changementDonnee.nom == "MSADUREECT" || changementDonnee.nom == MSAConstantes.ProprietePE24_NomHistorique_Emploi);
                        if (!bypass)
                        {
                            continue;
                        }
                        // ChangementDonnee carries a raw date, which is wrapped in an UbiDate so
                        // it can be used for the establishment and value lookups at that date.
                        UbiDate dateChangement = new UbiDate(changementDonnee.date);

                        IEtablissement etablissement = salariePoste.GetEtablissementAtDate(dateChangement);
                        if (!etablissementsImpliques.ContainsKey(etablissement.InstanceId))
                        {
                            etablissementsImpliques.Add(etablissement.InstanceId, etablissement);
                        }

                        //on trouve l'établissement correspondant dans la liste des lignes d'établissement :
                        ILigneMSAEtablissement ligneEtablissement = lignesEtablissement.Find((item) => item.Code == etablissement.Code);
                        if (ligneEtablissement != null)
                        {
                            if (changementDonnee.nom == MSAConstantes.ProprietePE23_SalariePosteHistorique_IdContrat)
                            {
                                IContrat contrat = GetContratAtDate(salariePoste, dateChangement, mainManager);
                                // Contract elements are only written when a contract exists at the
                                // change date and its Code differs from the value carried by the
                                // change; a change whose value equals the current contract code
                                // produces nothing.
                                if (contrat != null && changementDonnee.valeur != contrat.Code)
                                {
                                    ILigneMSASituationEltsContrat ligneEltsContratTrav = GetEltsContrat(dateChangement,
                                        msa, msaSalarie, salarie, ligneEtablissement, dicElementsContrat, lignesSalaries, mainManager);
                                    // PE48 :

                                    if (ligneEltsContratTrav != null)
                                    {
                                        // PE48 contract kind: a contract code of "01" gives "I",
                                        // and every other code gives "D".
                                        if (contrat.Code == "01")
                                        {
                                            ligneEltsContratTrav.CodeCddCdi = "I";
                                        }
                                        else
                                        {
                                            ligneEltsContratTrav.CodeCddCdi = "D";
                                        }
                                        ligneEltsContratTrav.CodeCddCdiInitial = ligneEltsContratTrav.CodeCddCdi;
                                    }

                                    // When the change's value is "04" or "05" and the contract at
                                    // that date is neither, the complementary-elements line gets
                                    // CodeQualite 100. A move between "04" and "05" does not set
                                    // it.
                                    if ((changementDonnee.valeur == "04" || changementDonnee.valeur == "05")
                                        && (contrat.Code != "04" && contrat.Code != "05"))
                                    {
                                        ILigneMSASituationEltsComplementaires ligneElementContratComplementaire =
                                            GetElementContratComplementaire(msa, salarie, msaSalarie, ligneEtablissement,
                                            dicElementsContratCompl, lignesSalaries, dateChangement, mainManager);


                                        if (ligneElementContratComplementaire != null)
                                        {
                                            ligneElementContratComplementaire.CodeQualite = 100;
                                            ligneElementContratComplementaire.CodeQualiteInitial = ligneElementContratComplementaire.CodeQualite;
                                        }
                                    }
                                }
                            }
                            else if (changementDonnee.nom == MSAConstantes.ProprietePE24_NomHistorique_Emploi)
                            {
                                // A job change only fills EmploiOccupe when the CATEGORIEL_AA
                                // value at that date is "01" or "02"; otherwise the job is not
                                // reported.
                                DADSUPaieHelper.ValeurDADSU valDADSU24 = GetValeurDadsu("CATEGORIEL_AA", dateChangement, valeursDADSU);
                                if (valDADSU24 != null)
                                {
                                    if (valDADSU24.Valeur == "01" || valDADSU24.Valeur == "02")
                                    {
                                        ILigneMSASituationEltsComplementaires ligneElementContratComplementaire =
                                            GetElementContratComplementaire(msa, salarie, msaSalarie, ligneEtablissement,
                                            dicElementsContratCompl, lignesSalaries, dateChangement, mainManager);
                                        if (ligneElementContratComplementaire != null)
                                        {
                                            // The job is read from the position history at the
                                            // change date. When the history holds no string there,
                                            // the current job of the position is used instead.
                                            string emploi = salariePoste.GetValeurAtDate(CstSalariePoste.Emploi, dateChangement) as string;
                                            if (emploi == null)
                                            {
                                                emploi = salariePoste.Emploi;
                                            }
                                            ligneElementContratComplementaire.EmploiOccupe = emploi;
                                            ligneElementContratComplementaire.EmploiOccupeInitial
                                                = ligneElementContratComplementaire.EmploiOccupe;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // DADSU variable changes inside the period, looked up directly from the employee's
                // DADSU record rather than from the position history.
                listeChangementsVariables = GetChangementsVariableSalarie(msa.DateDebut, msa.DateFin, salarie.SalarieDADSU, mainManager);
                foreach (ChangementDonnee changementDonnee in listeChangementsVariables)
                {
                    //MSA_Variables
                    bool bypass = changementDonnee.nom == "TX_TEMPS_PARTIEL"
                        || changementDonnee.nom == "MODALITE_TRAVAIL"
                        || changementDonnee.nom == "MSADUREECT"
                        || changementDonnee.nom == "MSAEQUIVAL"
                        || changementDonnee.nom == "MSATPSPART"
                        || changementDonnee.nom == "SAL_HORAIRE_CONTRACTUEL"
                        || changementDonnee.nom == "MSADIPLOME"
                        || changementDonnee.nom == "MSAFISCAL"
                        || changementDonnee.nom == "MSAPERTECH"
                        || changementDonnee.nom == "MSAPOLYEMP"
                        || changementDonnee.nom == "MSAAPECITA"
                        || changementDonnee.nom == "CATEGORIEL_AA"
                        || changementDonnee.nom == "MSADUREETV"
                        || changementDonnee.nom == "MODALITE_ACTIVITE"
                        || changementDonnee.nom == Champ_CollegePrudhomale
                        || changementDonnee.nom == Champ_SectionPrudhomale;
                    // As in the previous loop, bypass is true for the names this loop keeps, and
                    // every other variable change is skipped. Each kept name has its own branch
                    // below.
                    if (!bypass)
                    {
                        continue;
                    }
                    UbiDate dateChangement = new UbiDate(changementDonnee.date);
                    IEtablissement etablissement = salariePoste.GetEtablissementAtDate(dateChangement);
                    if (!etablissementsImpliques.ContainsKey(etablissement.InstanceId))
                    {
                        etablissementsImpliques.Add(etablissement.InstanceId, etablissement);
                    }

                    //on trouve l'établissement correspondant dans la liste des lignes d'établissement :
                    ILigneMSAEtablissement ligneEtablissement = lignesEtablissement.Find((item) => item.Code == etablissement.Code);

                    if (ligneEtablissement != null)
                    {
                        // TX_TEMPS_PARTIEL is read through the DADSU manager at the change date
                        // rather than from valeursDADSU, so its value reflects the manager's
                        // lookup for that date.
                        if (changementDonnee.nom == "TX_TEMPS_PARTIEL")
                        {
                            // PE48.28 :
                            DADSUPaieHelper.ValeurDADSU valeurTxTempsPart = mainManager.DeclarationDADSUManager.GetObjetPaieDADSURubrique(
                                salarie.SalarieDADSU, "TX_TEMPS_PARTIEL", dateChangement, null);
                            if (valeurTxTempsPart != null)
                            {
                                ILigneMSASituationEltsContrat ligneEltsContratTrav = GetEltsContrat(dateChangement, msa,
                                        msaSalarie, salarie, ligneEtablissement, dicElementsContrat, lignesSalaries, mainManager);

                                if (ligneEltsContratTrav != null)
                                {
                                    // A rate of "0" is written as 9999. Any other value is parsed
                                    // with invariant culture and scaled by 100, so "80.5" gives
                                    // 8050. If parsing fails, the field keeps its prior value,
                                    // which is still copied to the Initial field.
                                    if (valeurTxTempsPart.Valeur == "0")
                                    {
                                        ligneEltsContratTrav.PourcentageTempsPartiel = 9999;
                                    }
                                    else
                                    {
                                        decimal valeurDecimal = default;
                                        if (decimal.TryParse(valeurTxTempsPart.Valeur, System.Globalization.NumberStyles.Any,
                                            System.Globalization.NumberFormatInfo.InvariantInfo, out valeurDecimal))
                                        {
                                            // Convert.ToInt32 on a decimal rounds half to even, so
                                            // a product such as 1234.5 gives 1234.
                                            ligneEltsContratTrav.PourcentageTempsPartiel = Convert.ToInt32(valeurDecimal * 100);
                                        }
                                    }
                                    ligneEltsContratTrav.PourcentageTempsPartielInitial = ligneEltsContratTrav.PourcentageTempsPartiel;
                                }
                            }
                        }
                        else if (changementDonnee.nom == "MODALITE_TRAVAIL")
                        {
                            // PE48.29 :
                            DADSUPaieHelper.ValeurDADSU valeurModTravail = mainManager.DeclarationDADSUManager.GetObjetPaieDADSURubrique(
                                salarie.SalarieDADSU, "MODALITE_TRAVAIL", dateChangement, null);
                            // The contractual hours are written from a MODALITE_TRAVAIL change
                            // only when that mode is not "20". They are also only written when the
                            // employee's SAL_HORAIRE_CONTRACTUEL differs from the establishment's
                            // ETAB_HORAIRE_CONTRACTUEL.
                            if (valeurModTravail != null && valeurModTravail.Valeur != "20")
                            {
                                // The overload that takes the position history finds the
                                // establishment, so the establishment's hours are read as of the
                                // change date.
                                IEtablissement etabHorContractuel = GetEtablissementAtDate(dateChangement, salariePoste, listeHistoriquesPoste, mainManager);
                                // on recherche la variable ETAB_HORAIRE_CONTRACTUEL ou SAL_HORAIRE_CONTRACTUEL
                                if (etabHorContractuel != null)
                                {
                                    DADSUPaieHelper.ValeurDADSU valEtabHorContractuel = mainManager.DeclarationDADSUManager.GetObjetPaieDADSURubrique(
                                        etabHorContractuel.EtablissementDADSU, "ETAB_HORAIRE_CONTRACTUEL", dateChangement, null);
                                    if (valEtabHorContractuel != null)
                                    {
                                        DADSUPaieHelper.ValeurDADSU valHorContractuel = mainManager.DeclarationDADSUManager.GetObjetPaieDADSURubrique(
                                            salarie.SalarieDADSU, "SAL_HORAIRE_CONTRACTUEL", dateChangement, null);
                                        // The values are compared as strings. Equal text means the
                                        // employee follows the establishment's hours and nothing
                                        // is written; a different format for the same number
                                        // counts as a difference.
                                        if (valHorContractuel != null && valEtabHorContractuel.Valeur != valHorContractuel.Valeur)
                                        {
                                            ILigneMSASituationEltsContrat ligneEltsContratTrav = GetEltsContrat(dateChangement, msa,
                                                msaSalarie, salarie, ligneEtablissement, dicElementsContrat, lignesSalaries, mainManager);

                                            if (ligneEltsContratTrav != null)
                                            {
                                                // Hours are stored multiplied by 100, as in the
                                                // SAL_HORAIRE_CONTRACTUEL branch below.
                                                int NbHeureCont = 0;
                                                NbHeureCont = Convert.ToInt32(ConvertitEnDecimal(valHorContractuel.Valeur) * intPourcentagePasTotal);
                                                ligneEltsContratTrav.NombreHeureConvention = NbHeureCont;
                                                ligneEltsContratTrav.NombreHeureConventionInitial = ligneEltsContratTrav.NombreHeureConvention;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else if (changementDonnee.nom == "SAL_HORAIRE_CONTRACTUEL")
                        {
                            // PE48.30 :
                            DADSUPaieHelper.ValeurDADSU valeurSalHCont = GetValeurDadsu("SAL_HORAIRE_CONTRACTUEL", dateChangement, valeursDADSU);
                            // A direct SAL_HORAIRE_CONTRACTUEL change always writes the hours when
                            // the value exists, with no comparison to the establishment. A value
                            // of 151.67 becomes 15167 after scaling by intPourcentagePasTotal.
                            if (valeurSalHCont != null)
                            {
                                ILigneMSASituationEltsContrat ligneEltsContratTrav = GetEltsContrat(dateChangement, msa,
                                        msaSalarie, salarie, ligneEtablissement, dicElementsContrat, lignesSalaries, mainManager);
                                if (ligneEltsContratTrav != null)
                                {
                                    ligneEltsContratTrav.NombreHeureConvention
                                        = Convert.ToInt32(ConvertitEnDecimal(valeurSalHCont.Valeur) * intPourcentagePasTotal); // si on a changé la DADSU il faut mettre +- la valeur entrée par l'utilisateur dans les cases (<100h)
                                    ligneEltsContratTrav.NombreHeureConventionInitial = ligneEltsContratTrav.NombreHeureConvention;
                                }
                            }
                        }
                        else if (changementDonnee.nom == "MSATPSPART")
                        {
                            DADSUPaieHelper.ValeurDADSU valeurType = GetValeurDadsu("MSATPSPART", dateChangement, valeursDADSU);
                            if (valeurType != null)
                            {
                                // Only MSATPSPART values "1", "2" and "3" request a
                                // contract-elements line. They map to the full-time option codes
                                // "0", "5" and "6"; any other value leaves the line untouched and
                                // creates none.
                                if (valeurType.Valeur == "1" || valeurType.Valeur == "2" || valeurType.Valeur == "3")
                                {
                                    ILigneMSASituationEltsContrat ligneEltsContratTrav =
                                        GetEltsContrat(dateChangement, msa, msaSalarie, salarie, ligneEtablissement, dicElementsContrat, lignesSalaries, mainManager);
                                    if (ligneEltsContratTrav != null)
                                    {
                                        if (valeurType.Valeur == "1")
                                        {
                                            ligneEltsContratTrav.CodeOptionTempsPlein = "0";
                                        }
                                        else
                                        {
                                            if (valeurType.Valeur == "2")
                                            {
                                                ligneEltsContratTrav.CodeOptionTempsPlein = "5";
                                            }
                                            else
                                            {
                                                ligneEltsContratTrav.CodeOptionTempsPlein = "6";
                                            }
                                        }
                                        ligneEltsContratTrav.CodeOptionTempsPleinInitial = ligneEltsContratTrav.CodeOptionTempsPlein;
                                    }
                                }
                            }
                        }
                        else if (changementDonnee.nom == "MSADUREETV")
                        {
                            DADSUPaieHelper.ValeurDADSU valeurPeriodicite = GetValeurDadsu("MSADUREETV", dateChangement, valeursDADSU);
                            if (valeurPeriodicite != null)
                            {
                                // MSADUREETV values "1" to "4" map to the periodicities "A", "M",
                                // "H" and "F". Other values create no line.
                                if (valeurPeriodicite.Valeur == "1" || valeurPeriodicite.Valeur == "2"
                                            || valeurPeriodicite.Valeur == "3" || valeurPeriodicite.Valeur == "4")
                                {
                                    ILigneMSASituationEltsContrat ligneEltsContratTrav =
                                            GetEltsContrat(dateChangement, msa, msaSalarie, salarie, ligneEtablissement, dicElementsContrat, lignesSalaries, mainManager);
                                    if (ligneEltsContratTrav != null)
                                    {
                                        if (valeurPeriodicite.Valeur == "1")
                                        {
                                            ligneEltsContratTrav.PeriodiciteDureeTravail = "A";
                                        }
                                        else if (valeurPeriodicite.Valeur == "2")
                                        {
                                            ligneEltsContratTrav.PeriodiciteDureeTravail = "M";
                                        }
                                        else if (valeurPeriodicite.Valeur == "3")
                                        {
                                            ligneEltsContratTrav.PeriodiciteDureeTravail = "H";
                                        }
                                        else if (valeurPeriodicite.Valeur == "4")
                                        {
                                            ligneEltsContratTrav.PeriodiciteDureeTravail = "F";
                                        }

                                        ligneEltsContratTrav.PeriodiciteDureeTravailInitiale = ligneEltsContratTrav.PeriodiciteDureeTravail;
                                    }
                                }
                            }
                        }
                        else if (changementDonnee.nom == "MSADUREECT")
                        {
                            // For MSADUREECT the line is requested before the value is checked. A
                            // missing or unparsable value can therefore still cause a
                            // contract-elements line to exist for that date, with no duration set.
                            ILigneMSASituationEltsContrat ligneEltsContratTrav =
                                    GetEltsContrat(dateChangement, msa, msaSalarie, salarie, ligneEtablissement, dicElementsContrat, lignesSalaries, mainManager);
                            if (ligneEltsContratTrav != null)
                            {
                                DADSUPaieHelper.ValeurDADSU valeur = GetValeurDadsu("MSADUREECT", dateChangement, valeursDADSU);
                                if (valeur != null)
                                {
                                    decimal valeurDecimal = default;
                                    if (decimal.TryParse(valeur.Valeur, System.Globalization.NumberStyles.Any, System.Globalization.NumberFormatInfo.InvariantInfo, out valeurDecimal))
                                    {
                                        // The duration is scaled by 100 after invariant parsing,
                                        // so "6" gives 600 and "2.5" gives 250. The Initial copy
                                        // happens only on a successful parse.
                                        ligneEltsContratTrav.DureeContrat = Convert.ToInt32(valeurDecimal * 100);
                                        ligneEltsContratTrav.DureeContratInitiale = ligneEltsContratTrav.DureeContrat;
                                    }
                                }
                            }
                        }
                        else if (changementDonnee.nom == "MSAEQUIVAL")
                        {
                            ILigneMSASituationEltsContrat ligneEltsContratTrav =
                                    GetEltsContrat(dateChangement, msa, msaSalarie, salarie, ligneEtablissement, dicElementsContrat, lignesSalaries, mainManager);
                            if (ligneEltsContratTrav != null)
                            {
                                DADSUPaieHelper.ValeurDADSU valeurType = GetValeurDadsu("MSAEQUIVAL", dateChangement, valeursDADSU);
                                if (valeurType != null)
                                {
                                    // "0" leaves the equivalence flag untouched. "1" gives "N" and
                                    // "2" gives "O"; any other non-zero value sets nothing, but
                                    // the current value is still copied to the Initial field.
                                    if (valeurType.Valeur != "0")
                                    {
                                        if (valeurType.Valeur == "1")
                                        {
                                            ligneEltsContratTrav.SalarieHorairesEquivalence = "N";
                                        }
                                        else if (valeurType.Valeur == "2")
                                        {
                                            ligneEltsContratTrav.SalarieHorairesEquivalence = "O";
                                        }
                                        ligneEltsContratTrav.SalarieHorairesEquivalenceInitial = ligneEltsContratTrav.SalarieHorairesEquivalence;
                                    }
                                }
                            }
                        }
                        else if (changementDonnee.nom == "MSAFISCAL")
                        {
                            ILigneMSASituationEltsComplementaires ligneElementContratComplementaire =
                                        GetElementContratComplementaire(msa, salarie, msaSalarie, ligneEtablissement,
                                        dicElementsContratCompl, lignesSalaries, dateChangement, mainManager);
                            if (ligneElementContratComplementaire != null)
                            {
                                DADSUPaieHelper.ValeurDADSU valeurType = GetValeurDadsu("MSAFISCAL", dateChangement, valeursDADSU);
                                if (valeurType != null)
                                {
                                    // Same pattern for the tax-domicile flag: "1" gives "N", "2"
                                    // gives "O", "0" is ignored, and other values only copy the
                                    // current value to Initial.
                                    if (valeurType.Valeur != "0")
                                    {
                                        if (valeurType.Valeur == "1")
                                        {
                                            ligneElementContratComplementaire.DomicilieFiscalementHorsFR = "N";
                                        }
                                        else if (valeurType.Valeur == "2")
                                        {
                                            ligneElementContratComplementaire.DomicilieFiscalementHorsFR = "O";
                                        }
                                        ligneElementContratComplementaire.DomicilieFiscalementHorsFRInitial = ligneElementContratComplementaire.DomicilieFiscalementHorsFR;
                                    }
                                }
                            }
                        }
                        else if (changementDonnee.nom == "MSAPERTECH")
                        {
                            ILigneMSASituationEltsComplementaires ligneElementContratComplementaire =
                                        GetElementContratComplementaire(msa, salarie, msaSalarie, ligneEtablissement,
                                        dicElementsContratCompl, lignesSalaries, dateChangement, mainManager);
                            if (ligneElementContratComplementaire != null)
                            {
                                DADSUPaieHelper.ValeurDADSU valeurType = GetValeurDadsu("MSAPERTECH", dateChangement, valeursDADSU);
                                if (valeurType != null)
                                {
                                    // The technical-staff pair maps as follows: "1" gives N/N, "2"
                                    // gives technical O with CUMA N, and "3" gives O/O. Each
                                    // branch sets both Initial fields itself, so other non-zero
                                    // values leave all four untouched.
                                    if (valeurType.Valeur != "0")
                                    {
                                        if (valeurType.Valeur == "1")
                                        {
                                            ligneElementContratComplementaire.PersonnelTechCUMA = "N";
                                            ligneElementContratComplementaire.PersonnelTechnique = "N";
                                            ligneElementContratComplementaire.PersonnelTechCUMAInitial = ligneElementContratComplementaire.PersonnelTechCUMA;
                                            ligneElementContratComplementaire.PersonnelTechniqueInitial = ligneElementContratComplementaire.PersonnelTechnique;
                                        }
                                        else if (valeurType.Valeur == "2")
                                        {
                                            ligneElementContratComplementaire.PersonnelTechnique = "O";
                                            ligneElementContratComplementaire.PersonnelTechCUMA = "N";
                                            ligneElementContratComplementaire.PersonnelTechCUMAInitial = ligneElementContratComplementaire.PersonnelTechCUMA;
                                            ligneElementContratComplementaire.PersonnelTechniqueInitial = ligneElementContratComplementaire.PersonnelTechnique;
                                        }
                                        else if (valeurType.Valeur == "3")
                                        {
                                            ligneElementContratComplementaire.PersonnelTechnique = "O";
                                            ligneElementContratComplementaire.PersonnelTechCUMA = "O";
                                            ligneElementContratComplementaire.PersonnelTechCUMAInitial = ligneElementContratComplementaire.PersonnelTechCUMA;
                                            ligneElementContratComplementaire.PersonnelTechniqueInitial = ligneElementContratComplementaire.PersonnelTechnique;
                                        }
                                    }
                                }
                            }
                        }

                        else if (changementDonnee.nom == "MSAPOLYEMP")
                        {
                            DADSUPaieHelper.ValeurDADSU valeurType = GetValeurDadsu("MSAPOLYEMP", dateChangement, valeursDADSU);
                            if (valeurType != null)
                            {
                                // Multi-employer codes: "2" gives 0, "3" gives 2 and "4" gives 3.
                                // Value "1" or anything else creates no complementary line.
                                if (valeurType.Valeur == "2" || valeurType.Valeur == "3" || valeurType.Valeur == "4")
                                {
                                    ILigneMSASituationEltsComplementaires ligneElementContratComplementaire =
                                                GetElementContratComplementaire(msa, salarie, msaSalarie, ligneEtablissement,
                                                dicElementsContratCompl, lignesSalaries, dateChangement, mainManager);

                                    if (ligneElementContratComplementaire != null)
                                    {
                                        if (valeurType.Valeur == "2")
                                        {
                                            ligneElementContratComplementaire.CodePolyEmployeur = 0;
                                        }
                                        else if (valeurType.Valeur == "3")
                                        {
                                            ligneElementContratComplementaire.CodePolyEmployeur = 2;

                                        }
                                        else if (valeurType.Valeur == "4")
                                        {
                                            ligneElementContratComplementaire.CodePolyEmployeur = 3;
                                        }
                                        ligneElementContratComplementaire.CodePolyEmployeurInitial = ligneElementContratComplementaire.CodePolyEmployeur;
                                    }
                                }
                            }

                        }
                        else if (changementDonnee.nom == "MSAAPECITA")
                        {
                            DADSUPaieHelper.ValeurDADSU valeurType = GetValeurDadsu("MSAAPECITA", dateChangement, valeursDADSU);
                            if (valeurType != null)
                            {
                                if (valeurType.Valeur == "1" || valeurType.Valeur == "2")
                                {
                                    ILigneMSASituationEltsComplementaires ligneElementContratComplementaire =
                                                GetElementContratComplementaire(msa, salarie, msaSalarie, ligneEtablissement,
                                                dicElementsContratCompl, lignesSalaries, dateChangement, mainManager);
                                    if (ligneElementContratComplementaire != null)
                                    {
                                        if (valeurType.Valeur == "1")
                                        {
                                            ligneElementContratComplementaire.TopCadre = "N";
                                        }
                                        else if (valeurType.Valeur == "2")
                                        {
                                            ligneElementContratComplementaire.TopCadre = "O";
                                        }
                                        ligneElementContratComplementaire.TopCadreInitial = ligneElementContratComplementaire.TopCadre;
                                    }
                                }
                            }
                        }

                        else if (changementDonnee.nom == "MSADIPLOME")
                        {
                            DADSUPaieHelper.ValeurDADSU valeurType = GetValeurDadsu("MSADIPLOME", dateChangement, valeursDADSU);
                            if (valeurType != null)
                            {
                                // MSADIPLOME values "1" to "7" map to class codes 0 to 6, so "5"
                                // gives 4. Other values create no line.
                                if (valeurType.Valeur == "1" || valeurType.Valeur == "2" || valeurType.Valeur == "3"
                                    || valeurType.Valeur == "4" || valeurType.Valeur == "5" || valeurType.Valeur == "6" || valeurType.Valeur == "7")
                                {
                                    ILigneMSASituationEltsComplementaires ligneElementContratComplementaire =
                                                GetElementContratComplementaire(msa, salarie, msaSalarie, ligneEtablissement,
                                                dicElementsContratCompl, lignesSalaries, dateChangement, mainManager);

                                    if (ligneElementContratComplementaire != null)
                                    {
                                        if (valeurType.Valeur == "1")
                                        {
                                            ligneElementContratComplementaire.CodeClasseEtabAgricolePrive = 0;
                                        }
                                        else if (valeurType.Valeur == "2")
                                        {
                                            ligneElementContratComplementaire.CodeClasseEtabAgricolePrive = 1;
                                        }
                                        else if (valeurType.Valeur == "3")
                                        {
                                            ligneElementContratComplementaire.CodeClasseEtabAgricolePrive = 2;
                                        }
                                        else if (valeurType.Valeur == "4")
                                        {
                                            ligneElementContratComplementaire.CodeClasseEtabAgricolePrive = 3;
                                        }
                                        else if (valeurType.Valeur == "5")
                                        {
                                            ligneElementContratComplementaire.CodeClasseEtabAgricolePrive = 4;
                                        }
                                        else if (valeurType.Valeur == "6")
                                        {
                                            ligneElementContratComplementaire.CodeClasseEtabAgricolePrive = 5;
                                        }
                                        else if (valeurType.Valeur == "7")
                                        {
                                            ligneElementContratComplementaire.CodeClasseEtabAgricolePrive = 6;
                                        }
                                        ligneElementContratComplementaire.CodeClasseEtabAgricolePriveInitial = ligneElementContratComplementaire.CodeClasseEtabAgricolePrive;
                                    }
                                }
                            }
                        }
                        else if (changementDonnee.nom == "CATEGORIEL_AA")
                        {
                            DADSUPaieHelper.ValeurDADSU valeurType = GetValeurDadsu("CATEGORIEL_AA", dateChangement, valeursDADSU);
                            if (valeurType != null)
                            {
                                // CATEGORIEL_AA "01" gives retirement code 3 and "02" gives 36.
                                // Any other category creates no line.
                                if (valeurType.Valeur == "01" || valeurType.Valeur == "02")
                                {
                                    ILigneMSASituationEltsComplementaires ligneElementContratComplementaire =
                                                GetElementContratComplementaire(msa, salarie, msaSalarie, ligneEtablissement,
                                                dicElementsContratCompl, lignesSalaries, dateChangement, mainManager);

                                    if (ligneElementContratComplementaire != null)
                                    {
                                        if (valeurType.Valeur == "01")
                                        {
                                            ligneElementContratComplementaire.CodeAGRICARetraiteAGIRC = 3;
                                        }
                                        else
                                        {
                                            ligneElementContratComplementaire.CodeAGRICARetraiteAGIRC = 36;

                                        }
                                        ligneElementContratComplementaire.CodeAGRICARetraiteAGIRCInitial = ligneElementContratComplementaire.CodeAGRICARetraiteAGIRC;
                                    }
                                }
                            }
                        }

                        else if (changementDonnee.nom == "MODALITE_ACTIVITE")
                        {
                            DADSUPaieHelper.ValeurDADSU valeurType = GetValeurDadsu("MODALITE_ACTIVITE", dateChangement, valeursDADSU);
                            if (valeurType != null)
                            {
                                // The seasonal flag depends on the DADSU value at the change date.
                                // The CodeQualite test that follows instead uses the value carried
                                // by the change itself, so the two tests can disagree when the two
                                // values differ.
                                if (valeurType.Valeur == "06")
                                {
                                    ILigneMSASituationEltsContrat ligneEltsContratTrav =
                                        GetEltsContrat(dateChangement, msa, msaSalarie, salarie, ligneEtablissement,
                                        dicElementsContrat, lignesSalaries, mainManager);

                                    if (ligneEltsContratTrav != null)
                                    {
                                        ligneEltsContratTrav.SalarieSaisonnier = "O";
                                        ligneEltsContratTrav.SalarieSaisonnierInitial = ligneEltsContratTrav.SalarieSaisonnier;
                                    }
                                }
                            }
                            // The same "08" rule is applied again in the second position-history
                            // pass below, for MODALITE_ACTIVITE changes found there.
                            if (changementDonnee.valeur == "08")
                            {
                                ILigneMSASituationEltsComplementaires ligneElementContratComplementaire =
                                            GetElementContratComplementaire(msa, salarie, msaSalarie, ligneEtablissement,
                                            dicElementsContratCompl, lignesSalaries, dateChangement, mainManager);

                                if (ligneElementContratComplementaire != null)
                                {
                                    ligneElementContratComplementaire.CodeQualite = 100;
                                    ligneElementContratComplementaire.CodeQualiteInitial = ligneElementContratComplementaire.CodeQualite;
                                }
                            }
                        }
                        else if (changementDonnee.nom == Champ_CollegePrudhomale)
                        {
                            //PE31.16
                            ILigneMSASituationEltsComplementaires ligneElementContratComplementaire =
                                                GetElementContratComplementaire(msa, salarie, msaSalarie, ligneEtablissement,
                                                dicElementsContratCompl, lignesSalaries, dateChangement, mainManager);
                            // The prud'homal college and section are copied verbatim from the
                            // DADSU value at the change date, into both the current and the
                            // Initial field.
                            if (ligneElementContratComplementaire != null)
                            {
                                DADSUPaieHelper.ValeurDADSU valeurType = GetValeurDadsu(Champ_CollegePrudhomale, dateChangement, valeursDADSU);
                                if (valeurType != null)
                                {
                                    ligneElementContratComplementaire.CodeCollegePrudhomal = valeurType.Valeur;
                                    ligneElementContratComplementaire.CodeCollegePrudhomalInitial = valeurType.Valeur;
                                }
                            }
                        }
                        else if (changementDonnee.nom == Champ_SectionPrudhomale)
                        {
                            //PE31.17
                            ILigneMSASituationEltsComplementaires ligneElementContratComplementaire =
                                                GetElementContratComplementaire(msa, salarie, msaSalarie, ligneEtablissement,
                                                dicElementsContratCompl, lignesSalaries, dateChangement, mainManager);
                            if (ligneElementContratComplementaire != null)
                            {
                                DADSUPaieHelper.ValeurDADSU valeurType = GetValeurDadsu(Champ_SectionPrudhomale, dateChangement, valeursDADSU);
                                if (valeurType != null)
                                {
                                    ligneElementContratComplementaire.CodeSectionPrudhomale = valeurType.Valeur;
                                    ligneElementContratComplementaire.CodeSectionPrudhomaleInitial = valeurType.Valeur;
                                }
                            }
                        }
                    }
                }

                // Position-parameter history changes inside the period. Only the stored
                // collective-agreement id is acted on.
                listeChangementsPosteParametresHistorique = GetChangementsPosteParametresSalarie(msa, salariePoste, listePosteParametresHistorique, mainManager);
                if (listeChangementsPosteParametresHistorique.Count > 0)
                {
                    foreach (ChangementDonnee changementPosteParamsHistorique in listeChangementsPosteParametresHistorique)
                    {
                        bool bypass = changementPosteParamsHistorique.nom == CstSalariePosteParametres.IdConventionCollectiveStockee;
                        if (!bypass)
                        {
                            continue;
                        }

                        UbiDate dateChangement = new UbiDate(changementPosteParamsHistorique.date);
                        IEtablissement etablissement = salariePoste.GetEtablissementAtDate(dateChangement);
                        if (!etablissementsImpliques.ContainsKey(etablissement.InstanceId))
                        {
                            etablissementsImpliques.Add(etablissement.InstanceId, etablissement);
                        }

                        //on trouve l'établissement correspondant dans la liste des lignes d'établissement :
                        ILigneMSAEtablissement ligneEtablissement = lignesEtablissement.Find((item) => item.Code == etablissement.Code);

                        if (ligneEtablissement != null)
                        {
                            if (changementPosteParamsHistorique.nom == CstSalariePosteParametres.IdConventionCollectiveStockee)
                            {
                                // The agreement id is read from the parameter history at the
                                // change date. When no string is stored there, the main stored
                                // agreement of the current parameters is used instead.
                                string valeurHisto = salariePoste.SalariePosteParametres.GetValeurAtDate(CstSalariePosteParametres.IdConventionCollectiveStockee,
                                            dateChangement, listePosteParametresHistorique) as string;
                                Guid? guid = null;
                                if (valeurHisto != null)
                                {
                                    // new Guid throws FormatException for a string that is not a
                                    // valid GUID, so the history value must hold a well-formed
                                    // identifier.
                                    guid = new Guid(valeurHisto);
                                }
                                else
                                {
                                    guid = salariePoste.SalariePosteParametres.IdConventionCollectivePrincipaleStockee;
                                }
                                // With no id from either source, or an id that resolves to no
                                // agreement, no complementary line is requested for this change.
                                if (guid.HasValue)
                                {
                                    IConventionCollective convention = PaieQueriesHelper.GetConventionCollective(guid.Value, mainManager);
                                    if (convention != null)
                                    {
                                        ILigneMSASituationEltsComplementaires ligneElementContratComplementaire =
                                              GetElementContratComplementaire(msa, salarie, msaSalarie, ligneEtablissement,
                                              dicElementsContratCompl, lignesSalaries, dateChangement, mainManager);
                                        if (ligneElementContratComplementaire != null)
                                        {
                                            ligneElementContratComplementaire.ConventionCollective = convention.Libelle;
                                            ligneElementContratComplementaire.ConventionCollectiveInitiale = ligneElementContratComplementaire.ConventionCollective;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // Second pass over the same position-history changes. It keeps only
                // MODALITE_ACTIVITE and CATEGORIEL_AA, and here it reads the value carried by the
                // change instead of a DADSU lookup.
                if (listeChangementsSalariePosteHistorique.Count > 0)
                {
                    foreach (ChangementDonnee changementDonnee in listeChangementsSalariePosteHistorique)
                    {
                        bool bypass = changementDonnee.nom == "MODALITE_ACTIVITE" || changementDonnee.nom == "CATEGORIEL_AA";
                        if (!bypass)
                        {
                            continue;
                        }

                        UbiDate dateChangement = new UbiDate(changementDonnee.date);
                        IEtablissement etablissement = salariePoste.GetEtablissementAtDate(dateChangement);
                        if (!etablissementsImpliques.ContainsKey(etablissement.InstanceId))
                        {
                            etablissementsImpliques.Add(etablissement.InstanceId, etablissement);
                        }

                        //on trouve l'établissement correspondant dans la liste des lignes d'établissement :
                        ILigneMSAEtablissement ligneEtablissement = lignesEtablissement.Find((item) => item.Code == etablissement.Code);
                        if (ligneEtablissement != null)
                        {
                            // PE48.31.05 :
                            if (changementDonnee.nom == "MODALITE_ACTIVITE")
                            {
                                if (changementDonnee.valeur == "06")
                                {
                                    ILigneMSASituationEltsContrat ligneEltsContratTrav =
                                            GetEltsContrat(dateChangement, msa, msaSalarie, salarie, ligneEtablissement, dicElementsContrat, lignesSalaries, mainManager);

                                    if (ligneEltsContratTrav != null)
                                    {
                                        // The seasonal flag is set only when a contract line
                                        // exists for the change date.
                                        ligneEltsContratTrav.SalarieSaisonnier = "O";
                                        ligneEltsContratTrav.SalarieSaisonnierInitial = ligneEltsContratTrav.SalarieSaisonnier;
                                    }
                                }
                                else if (changementDonnee.valeur == "08")
                                {
                                    ILigneMSASituationEltsComplementaires ligneElementContratComplementaire =
                                                GetElementContratComplementaire(msa, salarie, msaSalarie, ligneEtablissement,
                                                dicElementsContratCompl, lignesSalaries, dateChangement, mainManager);

                                    if (ligneElementContratComplementaire != null)
                                    {
                                        ligneElementContratComplementaire.CodeQualite = 100;
                                        ligneElementContratComplementaire.CodeQualiteInitial = ligneElementContratComplementaire.CodeQualite;
                                    }
                                }
                            }
                        }
                    }
                }

                #endregion

                #region "Changements en cours de déclaration"

                // The situation changes are walked again in date order. This pass only considers
                // the DADSU reason, not MotifMSA, and only dates inside the period with no extra
                // day before the start.
                foreach (ISalarieChangementSituationDADSU changementSituationDADSU in changementsSituationsDADSU.SortedBy(CstSalarieChangementSituationDADSU.DateChangement))
                {
                    if (!string.IsNullOrEmpty(changementSituationDADSU.Motif) && PaieOutils.CompareNullableProperty(changementSituationDADSU.DateChangement, msa.DateDebut) >= 0 && PaieOutils.CompareNullableProperty(changementSituationDADSU.DateChangement, msa.DateFin) <= 0)
                    {
                        UbiDate dateChangement = changementSituationDADSU.DateChangement;
                        IEtablissement etablissement = salariePoste.GetEtablissementAtDate(dateChangement);
                        if (!etablissementsImpliques.ContainsKey(etablissement.InstanceId))
                        {
                            etablissementsImpliques.Add(etablissement.InstanceId, etablissement);
                        }

                        ILigneMSAEtablissement ligneEtablissement = lignesEtablissement.Find((item) => item.Code == etablissement.Code);
                        if (ligneEtablissement != null)
                        {
                            // Reason "089" marks the employee as a working retiree on the
                            // complementary line for that date.
                            if (changementSituationDADSU.Motif == "089")
                            {

                                ILigneMSASituationEltsComplementaires ligneElementContratComplementaire =
                                            GetElementContratComplementaire(msa, salarie, msaSalarie, ligneEtablissement,
                                            dicElementsContratCompl, lignesSalaries, changementSituationDADSU.DateChangement, mainManager);

                                if (ligneElementContratComplementaire != null)
                                {
                                    ligneElementContratComplementaire.RetraiteEnActivite = "O";
                                    ligneElementContratComplementaire.RetraiteEnActiviteInitial = "O";
                                }
                            }
                        }
                    }
                }
                #endregion

                #region "Bulletins PE31 et PE54"
                //on cherche parmi les bulletin en cours une période couverte par la déclaration et retournant un montant :
                UbiDate dateDebutSituationPeriode = msa.DateDebut;
                // The period reported on PE45 starts as the declaration period. It is widened
                // below to cover every pay slip that found an establishment line; a pay slip
                // starting before the declaration pulls the start back to the pay slip's start.
                UbiDate dateFinSituationPeriode = msa.DateFin;

                if (bulletinsEnCours.Count > 0)
                {
                    foreach (KeyBulletin decBull in bulletinsEnCours)
                    {
                        // The establishment line for each pay slip is resolved at the pay slip's
                        // end date. Pay slips without a line produce no remuneration and do not
                        // widen the period.
                        ILigneMSAEtablissement ligneEtabliss = GetLigneEtablissement(salariePoste, decBull.DateFin, lignesEtablissement, etablissementsImpliques);

                        if (ligneEtabliss != null)
                        {
                            // Calculations are filtered once per pay slip. A null result skips the
                            // remuneration lines, but the period widening and PE54 below still
                            // run.
                            List<ICalculMSA> calculsMSARemunerations = GetCalculRemunerations(calculsMSA, null);
                            if (calculsMSARemunerations != null)
                            {
                                // CreerLigneRemuneration can update this flag through ref, and
                                // every later call may change it again. The prorata and
                                // theoretical part-time tests read whatever value the most recent
                                // call left.
                                bool diviserParDixPourCentEnPlafondRetraite = true;
                                ILigneMSARemunerationSalaires1 ligneRemuneration = CreerLigneRemuneration(decBull.DateDebut, decBull.DateFin,
                                    msa, salarie, msaSalarie, bulletinsEnCours, bulletinsRubriquesEnCours, bulletinsVariablesEnCours, ligneEtabliss,
                                    lignesSalaries, calculsMSA, listeUGsDeclPrecedente, mainManager, ref diviserParDixPourCentEnPlafondRetraite);
                                // Remuneration values are packed five per line. A running count of
                                // written values picks the slot, and a new line is created each
                                // time the count reaches a multiple of five after the first value.
                                int soustypenumordre = 1;
                                int nombre = 0;
                                // Prevents a second line being created for the very first written
                                // value, when nombre is still 0.
                                bool premierPassageSurCeCalcul = true;
                                int nombreCalculs = calculsMSARemunerations.Count;

                                bool existeRemTheorique = false;      // au moins 1 valeur à zéro (Rubrique SAL_REM_THEORIQUE) si négatif
                                bool remTheoriqueMax = false;         // si le cumul de la rem théorique peut être supérieur
                                bool surchargeRemTheorique = false;   // si la suspension actuelle est superieure au brut
                                // The gross-remuneration calculation is looked up once per pay
                                // slip. The theoretical-remuneration checks compare against it,
                                // and they are skipped when it is absent.
                                ICalculMSA calculRemBrute = calculsMSARemunerations.Find(item => item.Code == "MSA_01_REMUNERATION_BRUTE");

                                // Calculations whose value is zero are skipped entirely and take
                                // no slot. With seven non-zero values, five fill the first line
                                // and two fill slots 1 and 2 of a second line.
                                foreach (ICalculMSA calcul in calculsMSARemunerations)
                                {
                                    // Le premier prorata est toujours à appliquer (force de loi détaillée à 9.9.6.2.5 Calcul du prorata)
                                    // 100 % au-delà du PASS OU TSA OU SMIC
                                    bool doProrata = calcul.Code != "MSA_80_PRORATA_PLAFOND" || diviserParDixPourCentEnPlafondRetraite;
                                    // The plafond prorata is the only calculation that depends on
                                    // the flag. All others pass this test.
                                    if (!doProrata)
                                        continue;

                                    // 9.9.6.2.6 Calcul du plafond
                                    decimal valeur = GetValeurUneVariable(salarie, decBull.DateDebut, decBull.DateFin, calcul, null, bulletinsRubriquesEnCours, bulletinsVariablesEnCours);

                                    // FIN REGIME : on ne retraite pas les valeurs vides
                                    if (valeur == decimal.Zero)
                                        continue;

                                    // REGIME brut et suspension : DEBUT
                                    // FIN REGIME : on retraite les valeurs pour remettre celles qui sont là
                                    bool doSalBrut = true;

                                    // FIN REGIME : le salaire théorique est la totalité du brut sur la période
                                    // si il en manque une partie (suspension) et qu'il est superieur ou égal il faut le supprimer
                                    if (calcul.Code == "MSA_13_REM_THEORIQUE" && calculRemBrute != null)
                                    {
                                        // The theoretical remuneration is written only if a
                                        // suspension overlaps the pay slip and
                                        // RemTheoriqueSuperieureRemBrut sets remTheoriqueMax. If
                                        // the gross calculation is missing, neither test runs and
                                        // the value is written.
                                        doSalBrut = SuspensionDansPeriode(lignesSuspensionsContrat, decBull.DateDebut, decBull.DateFin);
                                        RemTheoriqueSuperieureRemBrut(valeur, salarie, decBull.DateDebut, decBull.DateFin, calculRemBrute, ref remTheoriqueMax, ref surchargeRemTheorique,
                                            bulletinsRubriquesEnCours, bulletinsVariablesEnCours);

                                        doSalBrut &= remTheoriqueMax;
                                        // Records that the comparison with gross pay has already
                                        // run, so the part-time theoretical calculation does not
                                        // repeat it.
                                        existeRemTheorique = true;
                                    }
                                    //idem à la rem theorique : il peut manquer une partie
                                    if (calcul.Code == "MSA_82_SAL_THEO_TPS_PART")
                                    {
                                        // When the theoretical remuneration was zero or absent,
                                        // the comparison had not run yet. It runs here so that
                                        // surchargeRemTheorique is set for this calculation.
                                        if (!existeRemTheorique && calculRemBrute != null)
                                        {
                                            RemTheoriqueSuperieureRemBrut(valeur, salarie, decBull.DateDebut, decBull.DateFin, calculRemBrute, ref remTheoriqueMax, ref surchargeRemTheorique,
                                            bulletinsRubriquesEnCours, bulletinsVariablesEnCours);
                                            existeRemTheorique = true;
                                        }

                                        // The theoretical part-time salary is written only when
                                        // the flag is set, the comparison set
                                        // surchargeRemTheorique, and MODALITE_TRAVAIL at the pay
                                        // slip start is "20". Every other combination leaves it
                                        // out.
                                        if (diviserParDixPourCentEnPlafondRetraite && surchargeRemTheorique)
                                        {
                                            DADSUPaieHelper.ValeurDADSU valeurType = mainManager.DeclarationDADSUManager.GetObjetPaieDADSURubrique(
                                                salarie.SalarieDADSU, "MODALITE_TRAVAIL", decBull.DateDebut, null);
                                            if (valeurType != null)
                                            {
                                                doSalBrut = (valeurType.Valeur == "20");
                                            }
                                            else
                                            {
                                                doSalBrut = false;
                                            }
                                        }
                                        else
                                        {
                                            doSalBrut = false;
                                        }
                                    }

                                    if (doSalBrut)
                                    {
                                        // The overtime amount still occupies a slot, but it is
                                        // written as zero.
                                        if (calcul.Code == "MSA_30_MT_HSUP_COMP")
                                        {
                                            valeur = default(decimal);
                                        }

                                        // le seul subType non modifié est le premier, il sera à 1
                                        if (!premierPassageSurCeCalcul && nombre % 5 == 0)
                                        {
                                            // A fresh remuneration line for the next five values.
                                            // It is built for the same pay slip dates and
                                            // establishment, and it gets its own sequence number
                                            // from soustypenumordre.
                                            soustypenumordre = soustypenumordre + 1;
                                            ligneRemuneration = CreerLigneRemuneration(decBull.DateDebut, decBull.DateFin,
                                                msa, salarie, msaSalarie, bulletinsEnCours, bulletinsRubriquesEnCours, bulletinsVariablesEnCours, ligneEtabliss,
                                                lignesSalaries, calculsMSA, listeUGsDeclPrecedente, mainManager, ref diviserParDixPourCentEnPlafondRetraite);
                                            ligneRemuneration.NumeroOrdre = soustypenumordre++;
                                        }
                                        premierPassageSurCeCalcul = false;

                                        // Slots run from 1 to 5: nombre 0 to 4 fill slots 1 to 5,
                                        // and nombre 5 starts slot 1 of the next line.
                                        SetValeurElementPE31(ligneRemuneration, nombre % 5 + 1, calcul.Code, calcul.Libelle, valeur, true);
                                        nombre++;
                                    }
                                }
                            }
                            // The situation period grows to the earliest pay slip start and the
                            // latest pay slip end, so PE45 covers pay slips that cross the
                            // declaration boundaries.
                            if (PaieOutils.CompareNullableProperty(decBull.DateDebut, dateDebutSituationPeriode) < 0)
                            {
                                dateDebutSituationPeriode = decBull.DateDebut;
                            }
                            if (PaieOutils.CompareNullableProperty(decBull.DateFin, dateFinSituationPeriode) > 0)
                            {
                                dateFinSituationPeriode = decBull.DateFin;
                            }

                            // PE54 overtime lines are created only when the company enables
                            // MSAAvecPE32, once per pay slip that has an establishment line.
                            if (mainManager.DossierManager.Societe.MSAAvecPE32)
                            {
                                // PE54
                                CreerLigneRemunerationHeuresSuppComp(decBull.DateDebut, decBull.DateFin, msa, salarie, msaSalarie, calculsMSA, bulletinsEnCours, bulletinsRubriquesEnCours,
                                    bulletinsVariablesEnCours, ligneEtabliss, lignesSalaries, listeUGsDeclPrecedente, mainManager);
                            }
                        }
                    }
                }
                #endregion

                #region PE45

                // The ten risk-factor reasons start empty and are passed by ref to every
                // GetValeursVariablesPenibilite call. What one contract's call sets is still
                // present when the next contract is processed.
                string motifFactSurExpRisquesMR1 = string.Empty;
                string motifFactSurExpRisquesMR2 = string.Empty;
                string motifFactSurExpRisquesMR3 = string.Empty;
                string motifFactSurExpRisquesMR4 = string.Empty;
                string motifFactSurExpRisquesMR5 = string.Empty;
                string motifFactSurExpRisquesMR6 = string.Empty;
                string motifFactSurExpRisquesMR7 = string.Empty;
                string motifFactSurExpRisquesMR8 = string.Empty;
                string motifFactSurExpRisquesMR9 = string.Empty;
                string motifFactSurExpRisquesMR10 = string.Empty;

                // The exposure values are read at the rupture date when it falls inside the
                // period, otherwise at the period end. A PE45 line is considered only when the
                // helper returns true.
                foreach (ISalarieContratTravailDSN contrat in salarieContratsTravail)
                {
                    // CRM 33841 OPR 284 on utilise la date de rupture PE40 sur la période si elle est présente
                    // sinon, on agrège tous les FSE sur la période
                    if (GetValeursVariablesPenibilite(contrat.DateRupture != null &&
                        PaieOutils.CompareNullableProperty(contrat.DateRupture, msa.DateFin) <= 0 &&
                        PaieOutils.CompareNullableProperty(contrat.DateRupture, msa.DateDebut) >= 0 ? contrat.DateRupture : msa.DateFin, valeursDADSU,
                        ref motifFactSurExpRisquesMR1,
                        ref motifFactSurExpRisquesMR2,
                        ref motifFactSurExpRisquesMR3,
                        ref motifFactSurExpRisquesMR4,
                        ref motifFactSurExpRisquesMR5,
                        ref motifFactSurExpRisquesMR6,
                        ref motifFactSurExpRisquesMR7,
                        ref motifFactSurExpRisquesMR8,
                        ref motifFactSurExpRisquesMR9,
                        ref motifFactSurExpRisquesMR10))
                    {
                        // PE45 lines use the establishment at the declaration end date, whatever
                        // establishment the contract had earlier.
                        IEtablissement etablissement = salariePoste.GetEtablissementAtDate(msa.DateFin);

                        ILigneMSAEtablissement ligneEtablissement = lignesEtablissement.Find((item) => item.Code == etablissement.Code);
                        if (ligneEtablissement != null)
                        {
                            // First case: a contract started on or before the period start and
                            // still running at the end of the year (no rupture, or a rupture on or
                            // after the year end). Such a contract reports only in the fourth
                            // quarter; in other quarters it is skipped.
                            if (PaieOutils.CompareNullableProperty(GetDateDebutContratTravail(contrat, msa.DateFin), msa.DateDebut) <= 0
                                && (contrat.DateRupture == null || PaieOutils.CompareNullableProperty(contrat.DateRupture, msa.DateFin.EndOfYear) >= 0))
                            {
                                // MSA.Trimester2 VISU4, MSA.Trimester3 VISU5, MSA.01S01926_Annuelle VISU3
                                if (msa.DateFin.Trimester != 4)
                                    continue;

                                ILigneMSAFacteurRisquePenibilite ligneFacteursRisque = GetFacteursRisquesPenibilite(msa, salarie, msaSalarie, ligneEtablissement, lignesSalaries, mainManager);
                                ligneFacteursRisque.DateDebutPeriode = dateDebutSituationPeriode;
                                ligneFacteursRisque.DateDebutPeriodeInitiale = ligneFacteursRisque.DateDebutPeriode;
                                ligneFacteursRisque.DateFinPeriode = dateFinSituationPeriode;
                                ligneFacteursRisque.DateFinPeriodeInitiale = ligneFacteursRisque.DateFinPeriode;
                                // The activity start is the first day of the year when the
                                // contract began on or before it, otherwise the contract start.
                                // The activity end is the last day of the year.
                                if (PaieOutils.CompareNullableProperty(GetDateDebutContratTravail(contrat, msa.DateFin), msa.DateDebut.BegOfYear) <= 0)
                                {
                                    ligneFacteursRisque.DateDebutActivitePenibilite = msa.DateDebut.BegOfYear;
                                }
                                else
                                {
                                    ligneFacteursRisque.DateDebutActivitePenibilite = GetDateDebutContratTravail(contrat, msa.DateFin);
                                }
                                ligneFacteursRisque.DateDebutActivitePenibiliteInitiale = ligneFacteursRisque.DateDebutActivitePenibilite;
                                ligneFacteursRisque.DateFinActivitePenibilite = msa.DateDebut.EndOfYear;
                                ligneFacteursRisque.DateFinActivitePenibiliteInitiale = ligneFacteursRisque.DateFinActivitePenibilite;
                                // PE31.53.1
                                ligneFacteursRisque.FacteurRisque1 = motifFactSurExpRisquesMR1;
                                // PE31.53.2
                                ligneFacteursRisque.FacteurRisque2 = motifFactSurExpRisquesMR2;
                                // PE31.53.3
                                ligneFacteursRisque.FacteurRisque3 = motifFactSurExpRisquesMR3;
                                // PE31.53.4
                                ligneFacteursRisque.FacteurRisque4 = motifFactSurExpRisquesMR4;
                                // PE31.53.5
                                ligneFacteursRisque.FacteurRisque5 = motifFactSurExpRisquesMR5;
                                // PE31.53.6
                                ligneFacteursRisque.FacteurRisque6 = motifFactSurExpRisquesMR6;
                                // PE31.53.7
                                ligneFacteursRisque.FacteurRisque7 = motifFactSurExpRisquesMR7;
                                // PE31.53.8
                                ligneFacteursRisque.FacteurRisque8 = motifFactSurExpRisquesMR8;
                                // PE31.53.9
                                ligneFacteursRisque.FacteurRisque9 = motifFactSurExpRisquesMR9;
                                // PE31.53.10
                                ligneFacteursRisque.FacteurRisque10 = motifFactSurExpRisquesMR10;
                                // Each reported risk factor is copied into its Initial field,
                                // matching the convention used for every other field of these
                                // lines.
                                ligneFacteursRisque.FacteurRisque1Initial = ligneFacteursRisque.FacteurRisque1;
                                ligneFacteursRisque.FacteurRisque2Initial = ligneFacteursRisque.FacteurRisque2;
                                ligneFacteursRisque.FacteurRisque3Initial = ligneFacteursRisque.FacteurRisque3;
                                ligneFacteursRisque.FacteurRisque4Initial = ligneFacteursRisque.FacteurRisque4;
                                ligneFacteursRisque.FacteurRisque5Initial = ligneFacteursRisque.FacteurRisque5;
                                ligneFacteursRisque.FacteurRisque6Initial = ligneFacteursRisque.FacteurRisque6;
                                ligneFacteursRisque.FacteurRisque7Initial = ligneFacteursRisque.FacteurRisque7;
                                ligneFacteursRisque.FacteurRisque8Initial = ligneFacteursRisque.FacteurRisque8;
                                ligneFacteursRisque.FacteurRisque9Initial = ligneFacteursRisque.FacteurRisque9;
                                ligneFacteursRisque.FacteurRisque10Initial = ligneFacteursRisque.FacteurRisque10;
                            }
                            else if (contrat.DateRupture != null
                                && PaieOutils.CompareNullableProperty(contrat.DateRupture, msa.DateDebut) >= 0
                                && PaieOutils.CompareNullableProperty(contrat.DateRupture, msa.DateFin) <= 0)
                            {
                                // 33841 OPR 284 MSA 2023 : 5.3.3.2 Périodes sur les expositions aux risques ?
                                // 33841 OPR 284 MSA 2023 : Quand une période est déjà déclarée, il faut déclarer cette période à la suite de la période déjà déclarée (sans chevauchement de période).
                                // Si le PE40 est toujours actif alors en DIN aval il faut déclarer la période à partir du 01/01/Année N+1 PE40.
                                // MSA.Trimestrielle_HORS_Annuelle VISU4, MSA.Trimestrielle_Annuelle VISU5, MSA.01S01926_Annuelle VISU3
                                ILigneMSAFacteurRisquePenibilite ligneFacteursRisque = GetFacteursRisquesPenibilite(msa, salarie, msaSalarie, ligneEtablissement, lignesSalaries, mainManager);

                                ligneFacteursRisque.DateDebutPeriode = dateDebutSituationPeriode;
                                ligneFacteursRisque.DateFinPeriode = dateFinSituationPeriode;
                                ligneFacteursRisque.DateDebutPeriodeInitiale = ligneFacteursRisque.DateDebutPeriode;
                                ligneFacteursRisque.DateFinPeriodeInitiale = ligneFacteursRisque.DateFinPeriode;

                                // Second case: a rupture inside the period. The line's dates are
                                // only completed when a contract exists at the rupture date;
                                // otherwise the line keeps its period dates and its empty factor
                                // fields.
                                IContrat codeContrat = GetContratAtDate(salariePoste, contrat.DateRupture, mainManager);
                                if (codeContrat != null)
                                {
                                    // A contract code of "01" starts the exposure at the first day
                                    // of the year, and any other code at the contract start. The
                                    // exposure always ends at the rupture date.
                                    if (codeContrat.Code == "01")
                                        ligneFacteursRisque.DateDebutActivitePenibilite = msa.DateDebut.BegOfYear;

                                    else
                                        ligneFacteursRisque.DateDebutActivitePenibilite = GetDateDebutContratTravail(contrat, msa.DateFin);

                                    ligneFacteursRisque.DateDebutActivitePenibiliteInitiale = ligneFacteursRisque.DateDebutActivitePenibilite;
                                    ligneFacteursRisque.DateFinActivitePenibilite = contrat.DateRupture;
                                    ligneFacteursRisque.DateFinActivitePenibiliteInitiale = ligneFacteursRisque.DateFinActivitePenibilite;

                                    // PE31.53.1
                                    ligneFacteursRisque.FacteurRisque1 = motifFactSurExpRisquesMR1;

                                    // PE31.53.2
                                    ligneFacteursRisque.FacteurRisque2 = motifFactSurExpRisquesMR2;

                                    // PE31.53.3
                                    ligneFacteursRisque.FacteurRisque3 = motifFactSurExpRisquesMR3;

                                    // PE31.53.4
                                    ligneFacteursRisque.FacteurRisque4 = motifFactSurExpRisquesMR4;

                                    // PE31.53.5
                                    ligneFacteursRisque.FacteurRisque5 = motifFactSurExpRisquesMR5;

                                    // PE31.53.6
                                    ligneFacteursRisque.FacteurRisque6 = motifFactSurExpRisquesMR6;

                                    // PE31.53.7
                                    ligneFacteursRisque.FacteurRisque7 = motifFactSurExpRisquesMR7;

                                    // PE31.53.8
                                    ligneFacteursRisque.FacteurRisque8 = motifFactSurExpRisquesMR8;

                                    // PE31.53.9
                                    ligneFacteursRisque.FacteurRisque9 = motifFactSurExpRisquesMR9;

                                    // PE31.53.10
                                    ligneFacteursRisque.FacteurRisque10 = motifFactSurExpRisquesMR10;

                                    ligneFacteursRisque.FacteurRisque1Initial = ligneFacteursRisque.FacteurRisque1;
                                    ligneFacteursRisque.FacteurRisque2Initial = ligneFacteursRisque.FacteurRisque2;
                                    ligneFacteursRisque.FacteurRisque3Initial = ligneFacteursRisque.FacteurRisque3;
                                    ligneFacteursRisque.FacteurRisque4Initial = ligneFacteursRisque.FacteurRisque4;
                                    ligneFacteursRisque.FacteurRisque5Initial = ligneFacteursRisque.FacteurRisque5;
                                    ligneFacteursRisque.FacteurRisque6Initial = ligneFacteursRisque.FacteurRisque6;
                                    ligneFacteursRisque.FacteurRisque7Initial = ligneFacteursRisque.FacteurRisque7;
                                    ligneFacteursRisque.FacteurRisque8Initial = ligneFacteursRisque.FacteurRisque8;
                                    ligneFacteursRisque.FacteurRisque9Initial = ligneFacteursRisque.FacteurRisque9;
                                    ligneFacteursRisque.FacteurRisque10Initial = ligneFacteursRisque.FacteurRisque10;
                                }
                            }
                        }
                    }
                }
                #endregion

                //on fait les calculs nécessaires avec la somme des rémunérations :
                //concernant les établissements :
                ILigneMSAEtablissement ligneEtablissEntreprise = null;
                List<CalculValeurMSA> valeursCalculEntreprise = null;
                // In LUCEA mode, the amounts of every other establishment are also added to the
                // principal establishment's line and calculation list.
                if (msa.LUCEA)
                {
                    IEtablissement etabEntreprise = GetEtablissementPrincipal(mainManager, msa);
                    ligneEtablissEntreprise = lignesEtablissement.Find((item) => item.Code == etabEntreprise.Code);
                    // The dictionary indexer throws KeyNotFoundException when the principal
                    // establishment's code has no entry, so that entry must exist before this
                    // method runs in LUCEA mode.
                    valeursCalculEntreprise = calculsValeurMSAEtablissements[ligneEtablissEntreprise.Code];
                }

                // Only establishments met somewhere above receive amounts. Their totals are
                // computed from pay-slip rubrics and variables filtered to that establishment.
                foreach (KeyValuePair<Guid, IEtablissement> etab in etablissementsImpliques)
                {
                    ILigneMSAEtablissement ligneEtablis = lignesEtablissement.Find((item) => item.Code == etab.Value.Code);

                    #region Somme des salaires
                    if (ligneEtablis != null)
                    {
                        if (calculsValeurMSAEtablissements.ContainsKey(ligneEtablis.Code))
                        {
                            List<CalculValeurMSA> valeursCalcul = calculsValeurMSAEtablissements[ligneEtablis.Code];
                            if (valeursCalcul != null)
                            {
                                // Rubrics and variables are narrowed to those belonging to this
                                // establishment, so an employee who moved during the period is
                                // split correctly between establishments.
                                ListeBulletinsRubriques bulletinsRubriquesEtabliss = GetBulletinsRubriquesPourUnEtablissement(bulletinsRubriquesEnCours, ligneEtablis.Code, salariePoste);
                                ListeBulletinsVariables bulletinsVarEtabliss = GetBulletinsVariablesPourUnEtablissement(bulletinsVariablesEnCours, ligneEtablis.Code, salariePoste);
                                decimal valeur = GetValeurSalaire(ligneEtablis.Code, salarie, msa.DateDebut, msa.DateFin, calculsMSA, bulletinsRubriquesEtabliss, bulletinsVarEtabliss);
                                // The salary is rounded to the euro and added to the establishment
                                // total, and the Initial total follows it. Several employees add
                                // to the same line, so the value accumulates.
                                ligneEtablis.TotalSalaires += ArrondiMontantEuro(valeur);
                                ligneEtablis.TotalSalairesInitial = ligneEtablis.TotalSalaires;
                                // The principal establishment's own line is excluded here, so its
                                // amounts are not added to itself twice.
                                if (msa.LUCEA && ligneEtablissEntreprise.IdentifiantEtablissement != ligneEtablis.IdentifiantEtablissement)
                                {
                                    ligneEtablissEntreprise.TotalSalaires += valeur;
                                    ligneEtablissEntreprise.TotalSalairesInitial = ligneEtablissEntreprise.TotalSalaires;
                                }

                                #region Calculs MSA
                                foreach (CalculValeurMSA calculValeur in valeursCalcul)
                                {
                                    ICalculMSA calcul = calculsMSA.Find(item => item.Code == calculValeur.Nom);
                                    if (calcul != null)
                                    {
                                        // Each calculation slot of the establishment is increased
                                        // only when a calculation with that name exists and
                                        // CalculAPrendreEnCompte accepts it for this declaration.
                                        if (CalculAPrendreEnCompte(msa, calculValeur.Nom))
                                        {
                                            decimal montantCalcul = GetValeurUneVariable(salarie, msa.DateDebut, msa.DateFin, calcul, null, bulletinsRubriquesEtabliss, bulletinsVarEtabliss);
                                            calculValeur.Valeur += montantCalcul;
                                            if (msa.LUCEA && ligneEtablissEntreprise.IdentifiantEtablissement != ligneEtablis.IdentifiantEtablissement)
                                            {
                                                // The principal establishment's list is merged by
                                                // calculation name. The first amount for a name
                                                // creates a new entry, and later amounts are added
                                                // to it.
                                                CalculValeurMSA finalCalc = valeursCalculEntreprise.Find(item => item.Nom == calculValeur.Nom);
                                                if (finalCalc == null)
                                                {
                                                    finalCalc = new CalculValeurMSA(calculValeur.Nom, montantCalcul, calculValeur.TypeElement, calculValeur.Libelle);
                                                    valeursCalculEntreprise.Add(finalCalc);
                                                }
                                                else
                                                {
                                                    finalCalc.Valeur += montantCalcul;
                                                }
                                            }
                                        }
                                    }
                                }
                                #endregion
                            }
                        }
                    }
                    #endregion
                }
            }
        }
        #endregion
    }
}
