/*
 * Builds the data of a DUCS amounts detail report from monthly DSN declarations.
 * GetDetailMontantDUCSDatas loads the requested establishments and then handles each of their
 * monthly declarations in turn. For each declaration it first clears the per-declaration state,
 * then reads the declaration through a DSNPaieManager whose callback, EditionCallback, records the
 * fraction, SIRET, bordereaux, aggregated contributions and employees in fields. After that,
 * RemplitLignesDetailBulletin spreads the per-employee DUCS lines over the details of the matching
 * aggregated lines. The employee cache and the aggregated lines build up across declarations and
 * are sorted before being returned, and SetLocalReport wraps that result in an edition object.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches.DSN;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using Microsoft.Reporting.WinForms;
using Sage.Components.ExcelWrapper;
using AlteTra.Report.ReportHelpers.DeclarationDADSU;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDSN.Edition;

namespace AlteTra.Report.ReportHelpers.DeclarationDSN
{
    /// <summary>
    /// The fields hold state shared between the reading callback and the detail pass, so one
    /// instance serves one report run.
    /// </summary>
    public class DetailMontantsDUCSHelper
    {
        /// <summary>
        /// Recreated for every declaration read, and used by FindGroupeBorderauCotisation to look
        /// up the organism label table.
        /// </summary>
        private DSNPaieManager _dsnPaieManager;

        /// <summary>
        /// Keyed by establishment id and filled once at the start of GetDetailMontantDUCSDatas; a
        /// repeated id makes Dictionary.Add throw.
        /// </summary>
        private readonly Dictionary<Guid, Etablissement> _listeEtablissements = new Dictionary<Guid, Etablissement>();
        /// <summary>
        /// Bordereaux of the declaration being read; cleared before each declaration.
        /// </summary>
        private readonly ListeBordereaux _bordereaux = new ListeBordereaux();
        /// <summary>
        /// Contribution lists keyed by bordereau SIRET followed by its start and end dates,
        /// concatenated as strings; the same key is built when filling and when reading.
        /// </summary>
        private readonly Dictionary<string, ListeCotisations> _cotisations = new Dictionary<string, ListeCotisations>();
        /// <summary>
        /// Accumulates across all declarations and is the list returned; it is never cleared.
        /// </summary>
        private readonly ListeLignesCotisationsAgregees _lignesCotisationsAgregees = new ListeLignesCotisationsAgregees();
        /// <summary>
        /// Employee cache kept across declarations, so one Salarie object stands for an employee
        /// code over the whole report.
        /// </summary>
        private readonly ListeSalaries _salaries = new ListeSalaries();
        /// <summary>
        /// Employees met in the declaration being read; it limits which employees GetDetailDUCS
        /// returns.
        /// </summary>
        private readonly ListeSalaries _salariesDeclarationEnCours = new ListeSalaries();
        private readonly ListeRubriques _rubriques = new ListeRubriques();

        /// <summary>
        /// Composed in EditionCallback from S21.G00.06.001 followed by S21.G00.11.001, and used as
        /// the SIRET of a bordereau that has none.
        /// </summary>
        private string _siretEtablissement = string.Empty;
        private Etablissement _etablissementEnCours;
        /// <summary>
        /// Label "fraction " plus the value read from S20.G00.05.003; it stays null for a
        /// declaration without that rubric.
        /// </summary>
        private string _fractionEnCours;
        /// <summary>
        /// Set by FindGroupeBorderauCotisation and read by FindGroupeCotisationAgregee for the
        /// contributions nested under that bordereau.
        /// </summary>
        private Bordereau _bordereauEnCours;
        private UbiDate _dateDebutRapport;
        private UbiDate _dateDeclarationEnCours;
        /// <summary>
        /// Month slot of the declaration in the report: NbMois from the report start, minus one; if
        /// NbMois returns 3, the slot is 2.
        /// </summary>
        private int _position;
        /// <summary>
        /// Year offset from the report start: 0 for the start year, 1 for the next, and so on.
        /// </summary>
        private int _indiceAnneeEncours;
        
        /// <summary>
        /// Progress is shown, and can be cancelled, only when asyncProgress is 1. On cancel the
        /// loop stops, but the sort and return still run, so the result covers the declarations
        /// handled up to that point. The out list receives establishment copies whose Fractions are
        /// filled as declarations are processed.
        /// </summary>
        public List<LigneCotisationAgregee> GetDetailMontantDUCSDatas(byte asyncProgress, 
            ParametresDetailMontantsDUCS parametresDetailMontantsDUCS, PaieOutils.InfosLogicielPaie infosLogicielPaie,
            IPaieMainManager paieMainManager, out List<Etablissement> etablissements, ref bool isCanceled)
        {
            // Set before anything else so the out parameter is assigned even when there are no
            // declarations.
            etablissements = new List<Etablissement>();
            _dateDebutRapport = parametresDetailMontantsDUCS.DateDebut;

            // Ids that the dossier manager does not resolve are skipped silently, and declarations
            // for them are then ignored at the TryGetValue below.
            foreach (Guid idEtablissement in parametresDetailMontantsDUCS.IdEtablissements)
            {
                IEtablissement etablissement = paieMainManager.DossierManager.GetEtablissementByPK(idEtablissement);
                if (etablissement != null)
                {
                    // Two separate Etablissement objects are made: the internal one keys the
                    // aggregated lines, and the returned one collects the fractions.
                    _listeEtablissements.Add(idEtablissement, new Etablissement(etablissement));
                    etablissements.Add(new Etablissement(etablissement));
                }
            }

            var listDsnMensuelles = DSNPaieHelper.GetDSNMensuellePourEdition(paieMainManager, parametresDetailMontantsDUCS.DateDebut, parametresDetailMontantsDUCS.DateFin, parametresDetailMontantsDUCS.IdEtablissements);

            int compteur = 0;
            foreach (IDSNMensuelle dsnMensuelle in listDsnMensuelles)
            {
                compteur++;

                if (asyncProgress == 1)
                {
                    var librarieLibelle = string.Format("Déclarations {0}/{1} ...", compteur, listDsnMensuelles.Count);
                    // The integer division happens before the decimal cast, so the percentage is
                    // truncated; for example, declaration 3 of 7 gives 300 / 7 = 42. An empty list
                    // never enters the loop, so there is no division by zero.
                    var pourcentage = (int)Math.Truncate((decimal)(compteur * 100 / listDsnMensuelles.Count));
                    // A true return means the user asked to stop.
                    if (PaieOutils.AffichageProgression.Progression_SetInfosAvancementAndStop(asyncProgress, librarieLibelle, pourcentage))
                    {
                        isCanceled = true;
                        break;
                    }
                }
                
                if (parametresDetailMontantsDUCS.IdEtablissements != null && parametresDetailMontantsDUCS.IdEtablissements.Contains(dsnMensuelle.IdEtablissement))
                {
                    // Per-declaration state is reset so that bordereaux, contributions, rubriques
                    // and the fraction of the previous declaration cannot match this one. The
                    // employee cache and the aggregated lines are kept.
                    _fractionEnCours = null;
                    _bordereaux.Clear();
                    _cotisations.Clear();
                    _salariesDeclarationEnCours.Clear();
                    _rubriques.Clear();
                   
                    _dateDeclarationEnCours = dsnMensuelle.Date;

                    _position = PaieCalendrierHelper.NbMois(_dateDebutRapport, _dateDeclarationEnCours) - 1;
                    _indiceAnneeEncours = _dateDeclarationEnCours.Year - _dateDebutRapport.Year;

                    // Declarations whose establishment was not loaded are skipped entirely.
                    if (_listeEtablissements.TryGetValue(dsnMensuelle.IdEtablissement, out _etablissementEnCours))
                    {
                        // The reading must come first: EditionCallback fills the bordereaux,
                        // contributions and employees that RemplitLignesDetailBulletin looks up.
                        _dsnPaieManager = new DSNPaieManager(dsnMensuelle, infosLogicielPaie);
                        _siretEtablissement = string.Empty;
                        _dsnPaieManager.ChargementClient_PourEdition<DSNPaie.LectureCallBackArgs>(infosLogicielPaie.MarqueLogicielPaie, EditionCallback, 0);
                        
                        RemplitLignesDetailBulletin(paieMainManager, _etablissementEnCours.Id, _etablissementEnCours.Code,
                            _etablissementEnCours.Siret, dsnMensuelle, etablissements);
                    }
                }
            }

            // Sorts by establishment code, fraction, CTP code, then assiette qualifier, AT rate
            // and INSEE code. The last three go through CompareNullableProperty because they may
            // be null.
            _lignesCotisationsAgregees.Sort((ligneCotisationAgregee1, ligneCotisationAgregee2) =>
            {
                int result = ligneCotisationAgregee1.CodeEtablissement.CompareTo(ligneCotisationAgregee2.CodeEtablissement);
                if (result == 0)
                {
                    result = ligneCotisationAgregee1.NumeroFraction.CompareTo(ligneCotisationAgregee2.NumeroFraction);
                    if (result == 0)
                    {
                        result = ligneCotisationAgregee1.CodeCtp.CompareTo(ligneCotisationAgregee2.CodeCtp);
                        if (result == 0)
                        {
                            result = PaieOutils.CompareNullableProperty(ligneCotisationAgregee1.QualifiantAssiette, ligneCotisationAgregee2.QualifiantAssiette);
                            if (result == 0)
                            {
                                result = PaieOutils.CompareNullableProperty(ligneCotisationAgregee1.TauxAT, ligneCotisationAgregee2.TauxAT);
                                if (result == 0)
                                {
                                    result = PaieOutils.CompareNullableProperty(ligneCotisationAgregee1.CodeInsee, ligneCotisationAgregee2.CodeInsee);
                                }

                            }
                        }
                    }
                }
                return result;
            });

            // The field itself is returned, so a second call on the same instance would append to
            // the same list.
            return _lignesCotisationsAgregees;
        }

        /// <summary>
        /// Builds the edition object from the output of GetDetailMontantDUCSDatas; it uses no
        /// instance state.
        /// </summary>
        public static EditionFicheDetailMonatantDucs SetLocalReport(byte asyncProgress, LocalReport localReport, string titre, DSNPaieManager dsnPaieManager, IPaieMainManager paieMainManager,
                     PaieOutils.InfosLogicielPaie infosLogicielPaie, UbiDate dateDebutRapport, UbiDate dateFinRapport, string periodicite, 
                     List<LigneCotisationAgregee> _lignesCotisationsAgregees, List<Etablissement> etablissements, string modeRegroupement, EditionDADSUHelper.TypeExport typeExport)
        {
            return new EditionFicheDetailMonatantDucs(asyncProgress, localReport, false, titre, dsnPaieManager, paieMainManager,
                infosLogicielPaie, dateDebutRapport, dateFinRapport, periodicite, _lignesCotisationsAgregees, etablissements, modeRegroupement, typeExport);
        }



        /// <summary>
        /// True when the SIRET matches and the bordereau range encloses the period, with both
        /// bounds inclusive. A bordereau covering a whole month matches a period of that same
        /// month, but not a period that starts in the month before.
        /// </summary>
        private bool DansPeriodeBordereau(Bordereau bordereau, string siretAffectation, UbiDate dateDebut, UbiDate dateFin)
        {
            return bordereau.SiretAffectation == siretAffectation && bordereau.DateDebut <= dateDebut && bordereau.DateFin >= dateFin;
        }

        /// <summary>
        /// Returns the first matching bordereau in creation order, or null when none covers the
        /// period.
        /// </summary>
        private Bordereau FindBordereau(string siretAffectation, UbiDate dateDebut, UbiDate dateFin)
        {
            return _bordereaux.Find(bordereau => DansPeriodeBordereau(bordereau, siretAffectation, dateDebut, dateFin));
        }

        /// <summary>
        /// Makes a new LigneDucs for each entry through the copy constructor. The aggregation at
        /// the call site therefore works on its own list, while the loop walks the list returned by
        /// GetDetailDUCS.
        /// </summary>
        private List<LigneDucs> DupliqueListeDucs(List<LigneDucs> lignesDucs)
        {
            var result = new List<LigneDucs>();
            foreach (var ligneDucs in lignesDucs)
            {
                result.Add(new LigneDucs(ligneDucs));
            }
            return result;
        }

        /// <summary>
        /// True when no line of the aggregated copy carries this CTP code for DSN and qualifier.
        /// RemplitLignesDetailBulletin uses this to decide whether the substitution amounts apply.
        /// </summary>
        private bool CodeCTPSwitched(string codeCTP, string qualifiant, List<LigneDucs> lignesDucs)
        {
            var ducs = lignesDucs.Find(item => { return item.CodeCtpPourDSN == codeCTP && item.QualifiantAssiette == qualifiant; });
            return ducs == null;
        }

        /// <summary>
        /// For every DUCS line of the declaration month, the method resolves the employee, the
        /// covering bordereau, the aggregated contribution and the aggregated line, then writes the
        /// amounts into a detail row at _position. The bordereaux and contributions must already
        /// have been built by EditionCallback for this declaration.
        /// </summary>
        private void RemplitLignesDetailBulletin(IPaieMainManager mainManager, Guid idEtablissement, string codeEtablissement,
            string siretEtablissement, IDSNMensuelle dsnMensuelle, List<Etablissement> etablissements)
        {
            // Filled by GetDetailDUCS through the ref argument with the employees who have left or
            // are dormant.
            DSNDucsHelper.SalariesSortisOuEnSommeil salariesSortisOuEnSommeil = new DSNDucsHelper.SalariesSortisOuEnSommeil();

            // The month bounds come from the declaration date, and only the employees read from
            // this declaration are requested.
            List<LigneDucs> ducs = DSNDucsHelper.GetDetailDUCS(mainManager, idEtablissement, codeEtablissement, siretEtablissement, dsnMensuelle.Date.BegOfMonth, dsnMensuelle.Date.EndOfMonth, GetListCodesSalariesInDeclaration(_salariesDeclarationEnCours), dsnMensuelle, ref salariesSortisOuEnSommeil);

            var dupliId = DupliqueListeDucs(ducs);
            decimal sommeCotisationHorsAS;
            
            // The aggregated copy serves only for the CodeCTPSwitched test; the loop still walks
            // the unaggregated lines.
            dupliId = DSNDucsHelper.CalculAgregatsCtp_Etablissement(dupliId, null, out sommeCotisationHorsAS);

            // These locals carry over between iterations, so consecutive lines for the same
            // employee, bordereau, contribution or rubrique skip a new lookup.
            Salarie salarie = null;
            Rubrique rubrique = null;
            Bordereau bordereau = null;
            CotisationAgregee cotisationAgregee = null;
            // Remembers that the current employee came from the list of employees who left, so the
            // next lines for the same code also get the shifted period.
            bool salarieSorti = false;

            foreach (LigneDucs ligneDuc in ducs)
            {
                // Default period, which is replaced below for dormant employees and employees who
                // left.
                UbiDate debutPeriodeRattachement = ligneDuc.PeriodeRattachement.DebutPeriode;
                UbiDate finPeriodeRattachement = ligneDuc.PeriodeRattachement.FinPeriode;

                ISalarie salarieEnSommeil = salariesSortisOuEnSommeil.GetSalarieDansListeSalariesEnSommeil(ligneDuc.CodeSalarie);

                // A dormant employee is rebuilt on every line and always gets the recomputed
                // period.
                if (salarieEnSommeil != null)
                {
                    salarie = new Salarie(salarieEnSommeil.Code, salarieEnSommeil.Nom, salarieEnSommeil.Prenom);
                    UpdatePeriodesRattachement(dsnMensuelle, salariesSortisOuEnSommeil.GetDecalageSalarieSortiOuEnSommeil(salarie.Code), out debutPeriodeRattachement, out finPeriodeRattachement);
                }
                else if (salarie == null || !salarie.Code.Equals(ligneDuc.CodeSalarie))
                {
                    salarieSorti = false;
                    salarie = _salariesDeclarationEnCours.Find(ligneDuc.CodeSalarie);
                    if (salarie == null)
                    {
                        ISalarie salarieSortie = salariesSortisOuEnSommeil.GetSalarieDansListeSalariesSortis(ligneDuc.CodeSalarie);
                        if (salarieSortie != null)
                        {
                            salarieSorti = true;
                            salarie = new Salarie(salarieSortie.Code, salarieSortie.Nom, salarieSortie.Prenom);
                            UpdatePeriodesRattachement(dsnMensuelle, salariesSortisOuEnSommeil.GetDecalageSalarieSortiOuEnSommeil(salarie.Code), out debutPeriodeRattachement, out finPeriodeRattachement);
                        }
                    }
                }
                else if (salarieSorti)
                {
                    UpdatePeriodesRattachement(dsnMensuelle, salariesSortisOuEnSommeil.GetDecalageSalarieSortiOuEnSommeil(salarie.Code), out debutPeriodeRattachement, out finPeriodeRattachement);
                }

                if (salarie != null)
                {
                    // The previous bordereau is kept while it still covers this line's SIRET and
                    // period.
                    if (bordereau == null || !DansPeriodeBordereau(bordereau, ligneDuc.SiretAffectation, debutPeriodeRattachement, finPeriodeRattachement))
                    {
                        bordereau = FindBordereau(ligneDuc.SiretAffectation, debutPeriodeRattachement, finPeriodeRattachement);
                    }

                    if (bordereau != null)
                    {
                        string codeCtp = ligneDuc.CodeCtpPourDetail;

                        // Must match the key built in FindGroupeCotisationAgregee, or no
                        // contributions are found.
                        string cle = bordereau.SiretAffectation + bordereau.DateDebut + bordereau.DateFin;

                        ListeCotisations cotisations;
                        // A bordereau without contributions leaves the line without a detail row.
                        if (_cotisations.TryGetValue(cle, out cotisations))
                        {
                            if (cotisations != null && cotisations.Count > 0)
                            {
                                // For a CTP that has a substitute, the original code with the
                                // normal qualifier is tried first. If nothing is found, the
                                // substitute code with QualifiantAssietteSubst is used, and
                                // codeCtp switches to it, which later enables the per-month
                                // regularization check.
                                if (DSNDucsHelper.SwitchsCtp.ContainsKey(ligneDuc.CodeCtpPourDetail))
                                {
                                    string natur = ligneDuc.CodeCtpPourDetail;
                                    string switchCTP = DSNDucsHelper.SwitchsCtp[natur];
                                    if (cotisationAgregee == null || !cotisationAgregee.Equals(natur, ligneDuc.QualifiantAssiette, ligneDuc.TauxAT, ligneDuc.CodeInsee))
                                        cotisationAgregee = cotisations.Find(natur, ligneDuc.QualifiantAssiette, ligneDuc.TauxAT, ligneDuc.CodeInsee);
                                    if (cotisationAgregee == null)
                                    {
                                        cotisationAgregee = cotisations.Find(switchCTP, ligneDuc.QualifiantAssietteSubst, ligneDuc.TauxAT,
                                            ligneDuc.CodeInsee);
                                        codeCtp = switchCTP;
                                    }
                                }
                                else
                                {
                                    if (cotisationAgregee == null || !cotisationAgregee.Equals(ligneDuc.CodeCtpPourDetail, ligneDuc.QualifiantAssiette, ligneDuc.TauxAT, ligneDuc.CodeInsee))
                                    {
                                        // The AT rate is the default key; for codes where
                                        // EstCodeCtpAvecPriseEnCompteTaux holds, TauxPourDSN is
                                        // used instead, matching the rate stored when the
                                        // contribution was created.
                                        decimal? taux = ligneDuc.TauxAT;

                                        if (ligneDuc.EstCodeCtpAvecPriseEnCompteTaux(ligneDuc.CodeCtpPourDSN))
                                        {
                                            taux = ligneDuc.TauxPourDSN; 
                                        }

                                        cotisationAgregee = cotisations.Find(ligneDuc.CodeCtpPourDetail, ligneDuc.QualifiantAssiette, taux, ligneDuc.CodeInsee); 
                                    }
                                }
                                
                            }

                            if (cotisationAgregee != null)
                            {
                                // Found only when the callback reached this establishment,
                                // fraction, bordereau and contribution through FindOrCreate, in
                                // this declaration or an earlier one.
                                var ligneCotisationAgregee = _lignesCotisationsAgregees.Find(_etablissementEnCours, _fractionEnCours, bordereau, cotisationAgregee);
                                if (ligneCotisationAgregee != null)
                                {
                                    if (rubrique == null || !rubrique.Equals(ligneDuc.CodeRubrique))
                                    {
                                        rubrique = _rubriques.FindOrCreate(ligneDuc.CodeRubrique);
                                    }

                                    // Stays null unless codeCtp is a substitute code. In that case
                                    // it is true when the aggregated line already has an assiette
                                    // amount at _position.
                                    bool? isBordereauRegulByMois = null;
                                    if (DSNDucsHelper.SwitchsCtp.ContainsValue(codeCtp))
                                    {
                                        isBordereauRegulByMois = LigneCotisationAgregee.GetMontant(_position, ligneCotisationAgregee.MontantsAssiettes).HasValue;
                                    }

                                    LigneDetailBulletin ligneDetailBulletin ;
                                    // When the aggregated line is flagged as a regularization
                                    // bordereau for this month, a row specific to this month is
                                    // looked up or created. Otherwise one row per employee and
                                    // rubrique is shared across months.
                                    if (ligneCotisationAgregee.IsBordereauxRegulByMois != null && ligneCotisationAgregee.IsBordereauxRegulByMois[_position] == true)
                                    {
                                        ligneDetailBulletin = ligneCotisationAgregee.Detail.Find(salarie,
                                        rubrique, _position);
                                        if(ligneDetailBulletin == null)
                                            ligneDetailBulletin = ligneCotisationAgregee.Detail.Create(salarie,rubrique);
                                    }
                                    else
                                        ligneDetailBulletin = ligneCotisationAgregee.Detail.FindOrCreate(salarie, rubrique);

                                    decimal? montantAssiette = ligneDuc.MontantAssiettePourDetail;
                                    decimal? montantCotisation = ligneDuc.MontantCotisationPourDetail;

                                    // Substitution amounts are used only when the line used a
                                    // substitution code and its CTP and qualifier no longer appear
                                    // in the aggregated copy.
                                    if (ligneDuc.CodeSubstitutionUtilise == true && CodeCTPSwitched(ligneDuc.CodeCtpPourDetail, ligneDuc.QualifiantAssiette, dupliId))
                                    {
                                        montantAssiette = ligneDuc.MontantAssietteSubstPourDetail;
                                        montantCotisation = ligneDuc.MontantCotisationSubstPourDetail;
                                    }
                                    ligneDetailBulletin.SetMontants(montantAssiette, 
                                                                    montantCotisation, 
                                                                    ligneDuc.DateDebutBulletin, 
                                                                    ligneDuc.DateFinBulletin, 
                                                                    _position, 
                                                                    _indiceAnneeEncours, 
                                                                    _dateDeclarationEnCours, 
                                                                    isBordereauRegulByMois);
                                    // Counts the employee for this month slot of the aggregated
                                    // line.
                                    ligneCotisationAgregee.setNbrSalarie(_position, _indiceAnneeEncours, _dateDeclarationEnCours, salarie);
                                }
                            }
                        }
                    }
                }
            }

            // Runs once per processed declaration, so the fraction is added even when it is null.
            // Find relies on the establishment having been added to the out list at the start.
            etablissements.Find(item => { return item.Code == _etablissementEnCours.Code; }).Fractions.Add(_fractionEnCours);
        }

        /// <summary>
        /// With payroll shift allowed for the declaration date, the period is the whole month after
        /// the declaration month; a declaration dated in March gives all of April. Otherwise it is
        /// the declaration month itself.
        /// </summary>
        private static void UpdatePeriodesRattachement(IDSNMensuelle dsnMensuelle,
                                                       bool decalagePaie,
                                                       out UbiDate dateDebutRattachement,
                                                       out UbiDate dateFinRattachement)
        {
            if (decalagePaie && DSNPaie.EstPeriodeEnDecalagePaieAutorise(dsnMensuelle.Date))
            {
                dateDebutRattachement = dsnMensuelle.Date.BegOfMonth.AddMonths(1).BegOfMonth;
                dateFinRattachement = dateDebutRattachement.EndOfMonth;
            }
            else
            {
                dateDebutRattachement = dsnMensuelle.Date.BegOfMonth;
                dateFinRattachement = dateDebutRattachement.EndOfMonth;
            }
        }

        /// <summary>
        /// Called for each group while the declaration is read, and dispatches on the group number.
        /// The SIRET is complete only when S21.G00.06 is met before S21.G00.11, because the first
        /// assigns the field and the second appends to it.
        /// </summary>
        private void EditionCallback(DSNGroupeCached groupeCached, RubriqueGroupe groupeLu, ListDSNGroupesCached groupesCached, ListDSNRubriquesCached rubriquesCached,
            UbiErrorContainer errorContainer, ref DSNPaie.LectureCallBackArgs args)
        {
            if (groupeLu.Numero == "S20.G00.05")
            {
                foreach (RubriqueDonnee rubriqueDonnee in groupeLu.DonneesEnfantsMessageEnCoursEvaluation)
                {
                    if (rubriqueDonnee.Numero == "S20.G00.05.003")
                    {
                        // The first matching rubric wins and ends the callback for this group.
                        _fractionEnCours = "fraction " +  rubriqueDonnee.Valeur;
                        return;
                    }
                }
            }
            else if (groupeLu.Numero == "S21.G00.06")
            {
                foreach (RubriqueDonnee rubriqueDonnee in groupeLu.DonneesEnfantsMessageEnCoursEvaluation)
                {
                    if (rubriqueDonnee.Numero == "S21.G00.06.001")
                    {
                        _siretEtablissement = rubriqueDonnee.Valeur;
                    }
                }
            }
            else if (groupeLu.Numero == "S21.G00.11")
            {
                foreach (RubriqueDonnee rubriqueDonnee in groupeLu.DonneesEnfantsMessageEnCoursEvaluation)
                {
                    if (rubriqueDonnee.Numero == "S21.G00.11.001")
                    {
                        _siretEtablissement += rubriqueDonnee.Valeur;
                    }
                }
                // Bordereaux are read after the SIRET of this group is appended, so it is
                // available as their fallback.
                FindGroupeBorderauCotisation(groupeLu);
            }
            else if (groupeLu.Numero == "S21.G00.30")
            {
                // Cached employees are reused across declarations, and every employee read is also
                // added to the current declaration list.
                var individu = groupeLu.Dsn.FindSalarie(groupeLu);
                Salarie salarie = _salaries.Find(individu.Code);
                if (salarie == null)
                {
                    salarie = new Salarie(individu.Code, individu.Nom, individu.Prenom);
                    _salaries.Add(salarie);
                }
                _salariesDeclarationEnCours.Add(salarie);
            }
        }

        /// <summary>
        /// Walks the S21.G00.22 children of a group, reading the SIRET, dates and organism label of
        /// each. It makes the matching bordereau current, then processes its contribution children.
        /// </summary>
        private void FindGroupeBorderauCotisation(RubriqueGroupe groupe)
        {
            foreach (RubriqueGroupe groupeLu in groupe.GroupesEnfantsMessageEnCoursEvaluation)
            {
                bool isBordereauRegul = false;
                if (groupeLu.Numero == "S21.G00.22")
                {
                    string libelleCodeOrganisme = string.Empty, siretAffectation = string.Empty;
                    UbiDate dateDebut = null, dateFin = null;
                    foreach (RubriqueDonnee rubriqueDonnee in groupeLu.DonneesEnfantsMessageEnCoursEvaluation)
                    {
                        switch (rubriqueDonnee.Numero)
                        {
                            case "S21.G00.22.002":
                                siretAffectation = rubriqueDonnee.Valeur;
                                break;
                            case "S21.G00.22.003":
                                dateDebut = UbiDate.FromNullableDateTime(DADSUDateHelper.StringToNullableDateTime(rubriqueDonnee.Valeur));
                                break;
                            case "S21.G00.22.004":
                                dateFin = UbiDate.FromNullableDateTime(DADSUDateHelper.StringToNullableDateTime(rubriqueDonnee.Valeur));
                                break;
                            case "S21.G00.22.001":
                                // The label is filled only when the DSN has a table for this
                                // rubric; otherwise it stays empty.
                                if (_dsnPaieManager.Dsn.GetTableByNumero("S21.G00.22.001") != null)
                                {
                                    libelleCodeOrganisme = _dsnPaieManager.Dsn.GetTableByNumero("S21.G00.22.001").LibelleFromCode(rubriqueDonnee.Valeur);
                                }
                                break;
                        }
                    }
                    //if no bordereau then we use SiretAffectation of establishment 
                    if (string.IsNullOrEmpty(siretAffectation))
                    {
                        siretAffectation = _siretEtablissement;
                    }
                    // Marked as regularization when the declaration date is later than the
                    // bordereau end date, for example a bordereau ending in the month before the
                    // declaration.
                    if(PaieOutils.CompareNullableProperty(_dateDeclarationEnCours,dateFin)>0)
                    {
                        isBordereauRegul = true;
                    }
                    // A bordereau with the same SIRET and dates is reused; in every other case a
                    // new one is created, so each combination exists once per declaration.
                    var bordereaux = _bordereaux.FindAllBySiretAffectation(siretAffectation);
                    if (bordereaux != null && bordereaux.Count > 0)
                    {
                        _bordereauEnCours = bordereaux.Find(item => item.Equals(siretAffectation, dateDebut, dateFin));
                        // Il n'existe pas de bordereau donc on le crée
                        if (_bordereauEnCours == null)
                        {
                            _bordereauEnCours = _bordereaux.Create(siretAffectation, dateDebut, dateFin, libelleCodeOrganisme);
                        }
                    }
                    // Il n'existe pas de bordereau, on en créer un
                    else
                    {
                        _bordereauEnCours = _bordereaux.Create(siretAffectation, dateDebut, dateFin, libelleCodeOrganisme);
                    }

                    FindGroupeCotisationAgregee(groupeLu, isBordereauRegul);
                }
            }
        }

        /// <summary>
        /// Reads each S21.G00.23 child into an aggregated contribution of the current bordereau,
        /// and stores its amounts and initial values on the shared aggregated line at the current
        /// month slot.
        /// </summary>
        private void FindGroupeCotisationAgregee(RubriqueGroupe groupe, bool isBordereauRegul)
        {
            foreach (RubriqueGroupe groupeLu in groupe.GroupesEnfantsMessageEnCoursEvaluation)
            {
                // On boucle sur les cotisations agrégées
                if (groupeLu.Numero == "S21.G00.23")
                {
                    decimal? baseCalcul = null;
                    decimal? taux = null;
                    string codeCTP=null, libelleCTP=null, codeAssiette=null;
                    string codeInsee = null;
                    decimal? montantAssiette = null, montantCotisation = null;
                    decimal? montantAssietteInit = null, montantCotisationInit = null;

                    foreach (RubriqueDonnee rubriqueDonnee in groupeLu.DonneesEnfantsMessageEnCoursEvaluation)
                    {
                        switch (rubriqueDonnee.Numero)
                        {
                            case "S21.G00.23.001":
                                codeCTP = rubriqueDonnee.Valeur;
                                libelleCTP = rubriqueDonnee.LibelleTable;
                                break;
                            case "S21.G00.23.002":
                                codeAssiette = rubriqueDonnee.Valeur;
                                break;
                            case "S21.G00.23.003":
                                baseCalcul = DADSUDecimalHelper.StringToNullableDecimal(rubriqueDonnee.Valeur);
                                break;
                            case "S21.G00.23.006":
                                codeInsee = rubriqueDonnee.Valeur;
                                break;
                            case "S21.G00.23.004":
                                montantAssiette = DADSUDecimalHelper.StringToNullableDecimal(rubriqueDonnee.Valeur);
                                montantAssietteInit = DADSUDecimalHelper.StringToNullableDecimal(rubriqueDonnee.ValeurInitiale);
                                break;
                            case "S21.G00.23.005":
                                montantCotisation = DADSUDecimalHelper.StringToNullableDecimal(rubriqueDonnee.Valeur);
                                montantCotisationInit = DADSUDecimalHelper.StringToNullableDecimal(rubriqueDonnee.ValeurInitiale);
                                break;
                        }
                    }
                    // The rate key is the value of S21.G00.23.003 or, when that is missing, the AT
                    // rate from the group's complementary key.
                    taux = baseCalcul;
                    if (!taux.HasValue)
                    {
                        taux = DADSUDecimalHelper.StringToNullableDecimal(DSNDucsHelper.GetTauxATFromCleGroupeDSN(groupeLu.CleComplementaire));
                    }

                    // _bordereauEnCours is always set by the caller before this runs; the key
                    // matches the one built in RemplitLignesDetailBulletin.
                    string cle = _bordereauEnCours.SiretAffectation + _bordereauEnCours.DateDebut + _bordereauEnCours.DateFin;

                    ListeCotisations cotisations;
                    CotisationAgregee cotisationAgregee;
                    // The contribution list for a bordereau is created the first time the key is
                    // met.
                    if (_cotisations.TryGetValue(cle, out cotisations))
                    {
                        cotisationAgregee = _cotisations[cle].FindOrCreate(codeCTP, libelleCTP, codeAssiette, taux, baseCalcul, codeInsee);
                    }
                    else
                    {
                        _cotisations.Add(cle, new ListeCotisations());
                        cotisationAgregee = _cotisations[cle].FindOrCreate(codeCTP, libelleCTP, codeAssiette, taux, baseCalcul, codeInsee);
                    }

                    // Also keyed by establishment, fraction and bordereau, so lines with the same
                    // keys are shared across declarations and later looked up with Find.
                    LigneCotisationAgregee ligneCotisationAgregee = _lignesCotisationsAgregees.FindOrCreate(_etablissementEnCours,
                                                                                                            _fractionEnCours, 
                                                                                                            _bordereauEnCours, 
                                                                                                            cotisationAgregee, 
                                                                                                            _dateDeclarationEnCours);
                    ligneCotisationAgregee.SetMontants(montantAssiette, 
                                                    montantCotisation, 
                                                    montantAssietteInit, 
                                                    montantCotisationInit, 
                                                    _position, 
                                                    _indiceAnneeEncours, 
                                                    _dateDeclarationEnCours, 
                                                    _bordereauEnCours, 
                                                    codeCTP, 
                                                    isBordereauRegul);
                }
            }
        }

        /// <summary>
        /// Keeps the order of the list and any repeated codes.
        /// </summary>
        private List<string> GetListCodesSalariesInDeclaration(ListeSalaries salariesDeclarationEnCours)
        {
            List<string> result = new List<string>();

            foreach (var salarie in salariesDeclarationEnCours)
            {
                result.Add(salarie.Code);
            }

            return result;
        }

       
    }
}
