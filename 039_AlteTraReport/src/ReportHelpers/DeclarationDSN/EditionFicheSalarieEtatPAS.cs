/*
 * Builds an annual per-employee PAS statement from monthly DSN declarations and feeds it to a
 * report viewer with a detail subreport. The constructor works in one of two ways. In the first,
 * it gathers the declarations around the statement year, reduces each month to its last replacing
 * declaration, locks it and reads it. During the read, EditionCallback sends establishment groups
 * and employee groups to their handlers. In the second, it reads the single declaration of a
 * supplied manager directly. Employee rows are kept in _salaries, keyed by employee code plus
 * establishment code. The first declaration seen for an employee creates the row and later ones
 * add to it. Totals are appended once all reading is done. SubReportProcessing then hands each
 * row's monthly detail to the subreport.
 */
using Microsoft.Reporting.WinForms;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Fiches.DSN;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Cahier;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.Declarations;
using static AlteTra.Model.Declarations.DeclarationsHelper;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using static AlteTra.Model.Main.PaieOutils;
using AlteTra.Model.Salaries;
using AlteTra.Report.ReportDesign;
using AlteTra.Report.ReportHelpers.DeclarationDADSU;
using AlteTra.Report.ReportHelpers.Main;
using System;
using System.Collections.Generic;
using System.Linq;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;

namespace AlteTra.Report.ReportHelpers.DeclarationDSN
{
    public class EditionFicheSalarieEtatPAS : EditionInReportViewer
    {
        #region constantes
        /// <summary>
        /// Key of the calculation used by GetSalariePPVNonImposable; if no calculation exists under
        /// this key, the PPV amount stays zero.
        /// </summary>
        private const string CALCULDSN_CODE_PPV = "DSN_MT_EXO_PPV";
        #endregion constantes

        #region "Membres privés"

        /// <summary>
        /// Declaration being read right now. The constructor's loop assigns it again for each
        /// declaration, so the callbacks always see the declaration whose reading is in progress.
        /// </summary>
        private readonly DSNPaie _dsnPaie;
        private DSNPaieManager _dsnPaieManager;

        private readonly IPaieMainManager _paieMainManager;

        /// <summary>
        /// Labels chosen by InitEditionSalarie from the civility item: "01" gives the first, "02"
        /// the second, and any other value leaves the civility empty.
        /// </summary>
        private string _LibelleCiviliteMonsieur = "Monsieur";
        private string _LibelleCiviliteMadame = "Madame";

        /// <summary>
        /// Inclusive bounds on employee codes, checked by ValeurSelectionnee; a null or empty bound
        /// removes that side of the limit.
        /// </summary>
        private readonly string _codeSalarieInf;
        private readonly string _codeSalarieSup;
        /// <summary>
        /// Statement year N. Declarations of December N-1 and January N+1 are also read, so that
        /// pay shifted across the year boundary is counted in the right year.
        /// </summary>
        private readonly int _anneeEtat;

        private readonly List<Guid> _etablissements;

        /// <summary>
        /// One row per employee and establishment, found by the key
        /// "employeeCode-establishmentCode". This list is also the main report's data source.
        /// </summary>
        private readonly List<SalarieEtatAnnuelPAS> _salaries = new List<SalarieEtatAnnuelPAS>();

        /// <summary>
        /// Month of the declaration being read. Pay dates are compared with its end of month to
        /// detect pay made after the declared month.
        /// </summary>
        private readonly UbiDate _dateDSN;

        /// <summary>
        /// Only declarations whose EstPASRAU flag equals this value are gathered in the first
        /// constructor mode.
        /// </summary>
        private readonly bool _dsnPASRAU;

        /// <summary>
        /// Latest monthly declaration date of year N for each establishment. It is only built in
        /// the first constructor mode; while it is null, no PPV amount is computed.
        /// </summary>
        private Dictionary<Guid, UbiDate> _datesDernieresDSNs = null;

        /// <summary>
        /// Company name and address of the current establishment. InitEditionEtablissement sets the
        /// address fields before employee groups use them to format the company address.
        /// </summary>
        private string _raisonSociale;
        private string _complement;
        private string _numeroVoie;
        private string _bureauDistributeur;
        private string _codePostal;
        private string _ville;

        #endregion

        /// <summary>
        /// Without a manager, builds the list of declarations to read and ignores the passed
        /// listeDSNs. With a manager, reads only that manager's declaration. In both cases, totals
        /// and the main data source are added only if nothing cancelled the run.
        /// </summary>
        internal EditionFicheSalarieEtatPAS(byte asyncProgress, LocalReport localReport, bool dejaBloque, DSNPaieManager DSNPaieManager, IPaieMainManager mainManager, List<Guid> listeDSNs, bool dsnPASRAU,
            InfosLogicielPaie infosLogicielPaie, string codeSalarieInf, string codeSalarieSup, List<Guid> etablissements, int anneeDSN, bool detailMensuel)
            : base(localReport, ListeRapports.DSN_EtatAnnuelPAS_Fichier, infosLogicielPaie, dejaBloque)
        {
            _paieMainManager = mainManager;
            _codeSalarieInf = codeSalarieInf;
            _codeSalarieSup = codeSalarieSup;
            _anneeEtat = anneeDSN;
            _dsnPASRAU = dsnPASRAU;

            _etablissements = etablissements;

            if (DSNPaieManager == null)
            {
                // All monthly declarations are kept because they serve three uses: the PPV dates,
                // finding replacements and the candidate list.
                var dsnMensuelles = mainManager.DeclarationDSNManager.GetAllDSNMensuelles();
                // Built from the monthly declarations of the statement year; this gives the month
                // whose payslips are used for the exempt bonus amount.
                _datesDernieresDSNs = GetDatesDernieresDsnParEtablissement(dsnMensuelles);

                // Coarse filter on PASRAU flag and years N-1 to N+1; IsDSNToProcess then narrows
                // this to the months that are really needed.
                var dsnSemestrielles = dsnMensuelles.ToList().FindAll(dsnMensuelle => dsnMensuelle.EstPASRAU == _dsnPASRAU && (dsnMensuelle.Date.Year == _anneeEtat || dsnMensuelle.Date.Year == _anneeEtat - 1 || dsnMensuelle.Date.Year == _anneeEtat + 1));

                // No candidate declaration at all: the edition is cancelled and nothing is added
                // to the report.
                if (dsnSemestrielles.Count == 0)
                {
                    Cancelled = true;
                    return;
                }

                // Sorted by date so the loop below runs in date order.
                dsnSemestrielles.Sort((dsn1, dsn2) => dsn1.Date.CompareTo(dsn2.Date));

                // The incoming list is replaced. Several declarations of one month can resolve to
                // the same last replacement, so the Contains check keeps each id only once.
                listeDSNs = new List<Guid>();

                foreach (var dsnMensuelle in dsnSemestrielles)
                {
                    if (IsDSNToProcess(dsnMensuelle, etablissements))
                    {
                        // Selects every declaration of the same month and keeps the last one in
                        // its cancel-and-replace chain. Example: if a March declaration was
                        // replaced twice, only the last replacement is read.
                        var periodeDSN = CstDSNMensuelle.ScriptDateBetweenPeriode(dsnMensuelle.Date, dsnMensuelle.Date.EndOfMonth);
                        IDSNMensuelle dsnMensuelleConsolidee = DSNPaieHelper.GetLastDSNMensuelleAnnuleEtRemplace(dsnMensuelles.SuchThat(periodeDSN), dsnMensuelle);

                        if (!listeDSNs.Contains(dsnMensuelleConsolidee.InstanceId))
                        {
                            listeDSNs.Add(dsnMensuelleConsolidee.InstanceId);
                        }
                    }
                }

                foreach (var item in listeDSNs)
                {
                    // Declarations that are missing, of another nature than DSN, or that
                    // EstDSNNeantOuAnnuleRemplaceDSNOrigineNeant reports on are skipped without a
                    // message.
                    var dsn = mainManager.DeclarationDSNManager.GetDSNAncetreByPK(item);
                    if (dsn != null && !DSNPaieHelper.EstDSNNeantOuAnnuleRemplaceDSNOrigineNeant(dsn, _paieMainManager) && dsn.Nature == NatureDSN.DSN)
                    {
                        // A lock is taken per declaration. The using block releases it at the end
                        // of each pass, including after continue.
                        using (var blocage = DeclarationsHelper.Blocage.NewBlocagePosteClient(TypeTraitementPourBlocageEnum.DSN_Impression, item, mainManager))
                        {
                            if (!blocage.OK)
                            {
                                // If the lock cannot be obtained, the declaration's label is
                                // recorded as not printed and the next one is tried.
                                AddNonImprimee(dsn.Libelle);
                                continue;
                            }

                            // A new manager is built for each declaration, and the shared fields
                            // are set before reading starts so the callbacks use this
                            // declaration's date and data.
                            DSNPaieManager = new DSNPaieManager(dsn, infosLogicielPaie);
                            _dsnPaie = DSNPaieManager.Dsn;
                            _dsnPaieManager = DSNPaieManager;
                            _dateDSN = DSNPaieManager.Dsn.DsnStockeeMensuelle.Date;

                            // lecture du DSNStockee (1 seul Etablissement pour le moment)
                            _raisonSociale = string.Empty;
                            // If the establishment cannot be found, the company name stays empty
                            // and the declaration is still read. Only an establishment that is
                            // found but not selected causes a skip.
                            var etablissement = mainManager.DossierManager.GetEtablissementByPK(((IDSNMensuelle)dsn).IdEtablissement);
                            if (etablissement != null)
                            {
                                _raisonSociale = etablissement.RaisonSociale;
                                if (!_etablissements.Contains(etablissement.InstanceId))
                                {
                                    continue;
                                }
                            }

                            // Reading the declaration calls EditionCallback for each group. A
                            // false result marks the edition cancelled and stops the loop, so
                            // declarations read earlier are left out of the report.
                            Cancelled = !DSNPaieManager.ChargementClient_PourEdition<DSNPaie.LectureCallBackArgs>(infosLogicielPaie.MarqueLogicielPaie, EditionCallback, asyncProgress);
                            if (Cancelled)
                            {
                                break;
                            }

                            // The local is cleared so the next pass starts without the previous
                            // declaration's manager.
                            DSNPaieManager = null;
                        }
                    }
                }
            }
            else
            {
                // Supplied-manager mode: the declaration's groups are walked directly by
                // InitDonneesEdition instead of through the read callback.
                _dsnPaie = DSNPaieManager.Dsn;
                _dsnPaieManager = DSNPaieManager;

                // lecture du DSNStockee (1 seul Etablissement pour le moment)
                if (_dsnPaie.DSNStockee != null && !DSNPaieHelper.EstDSNNeantOuAnnuleRemplaceDSNOrigineNeant(_dsnPaie.DSNStockee, _paieMainManager) && _dsnPaie.DSNStockee.Nature == NatureDSN.DSN)
                {
                    _dateDSN = _dsnPaie.DSNStockee.Date;
                    var etablissementDsn = mainManager.DossierManager.GetEtablissementByPK(((IDSNMensuelle)_dsnPaie.DSNStockee).IdEtablissement);
                    // The company name falls back to empty when the establishment is not found, so
                    // the address formatting gets a string.
                    _raisonSociale = etablissementDsn?.RaisonSociale ?? string.Empty;
                    InitDonneesEdition();
                }
            }

            // After a cancel, neither parameters nor data sources are added.
            if (Cancelled)
            {
                return;
            }

            // Totals must be added after all declarations are read, because each row's cumulative
            // amounts are final only then.
            UpdateTotalDonneesEdition();

            AddParametre("NomEditeur", EditionDADSUHelper.GetNomEditeurLogiciel(infosLogicielPaie));
            AddParametre("DetailMensuel", detailMensuel.ToString());

			// The name must match the data set name defined in the main report.
			Report.DataSources.Add(new ReportDataSource("AlteTra_Report_ReportHelpers_DeclarationDSN_EtatAnnuelPAS", _salaries));
        }

        class MontantsPAS
        {
            #region Propriétés
            public UbiDate DateDSN { get; set; }
            public string CodeEtablissement { get; set; }
            public string CodeSalarie { get; set; }
            public decimal MontantRNF { get; set; }
            public decimal MontantPAS { get; set; }
            public decimal MontantRegularisation { get; set; }
            #endregion Propriétés

            #region Constructeur
            /// <summary>
            /// Constructeur.
            /// </summary>
            /// <param name="dateDSN">date de la DSN.</param>
            /// <param name="codeEtablissement">code de l'établissement du salarié.</param>
            /// <param name="codeSalarie">code du salarié.</param>
            /// <param name="montantRNF">montant du revenu net fiscal.</param>
            /// <param name="montantPAS">montant du PAS.</param>
            /// <param name="montantRegularisation">montant de la régularisation de revenu net fiscal.</param>
            public MontantsPAS(UbiDate dateDSN, string codeEtablissement, string codeSalarie, decimal montantRNF, decimal montantPAS, decimal montantRegularisation)
            {
                DateDSN = dateDSN;
                CodeEtablissement = codeEtablissement;
                CodeSalarie = codeSalarie;
                MontantPAS = montantPAS;
                MontantRNF = montantRNF;
                MontantRegularisation = montantRegularisation;
            }
            #endregion Constructeur
        }

        /// <summary>
        /// Teste si la DSN transmise doit ou non être traitée en fonction des établissements transmis.
        /// </summary>
        /// <param name="dsn">DSN dont on doit tester le traitement.</param>
        /// <param name="branchOffices">liste des établissements à traîter.</param>
        /// <returns><c>true</c> si la DSN doit être traitée, <c>false</c> sinon.</returns>
        private bool IsDSNToProcess(IDSNMensuelle dsn, List<Guid> branchOffices)
        {
            // True for any month of N, for December of N-1, and for January of N+1 when N is 2020
            // or later, and only when the establishment is selected. Example with N = 2022:
            // December 2021, every month of 2022 and January 2023 pass. With N = 2019, January
            // 2020 does not pass.
            return (dsn.Date.Year == _anneeEtat || (dsn.Date.Year == (_anneeEtat - 1) && dsn.Date.Month == 12) || (_anneeEtat >= 2020 && dsn.Date.Year == (_anneeEtat + 1) && dsn.Date.Month == 1)) && branchOffices.Contains(dsn.IdEtablissement);
        }

        /// <summary>
        /// Récupération de la date de la dernière DSN mensuelle de l'année de l'état par établissement.
        /// </summary>
        /// <returns>Dictionnaire chaque clé est un guid d'établissement et en valeur la date de sa dernière DSN.</returns>
        private Dictionary<Guid, UbiDate> GetDatesDernieresDsnParEtablissement(Valdera.Kernel.Collections.UbiList<IDSNMensuelle> dsnMensuelles)
        {
            // Keeps the maximum date of year N for each establishment. Example: declarations of
            // March and November 2022 for the same establishment give November 2022. Declarations
            // of other years are ignored, and so are the PASRAU flag and replacement chains.
            var datesDernieresDSNs = new Dictionary<Guid, UbiDate>();

            foreach (var dsnMensuelle in dsnMensuelles)
            {
                if (dsnMensuelle.Date.Year != _anneeEtat)
                    continue;

                if (datesDernieresDSNs.ContainsKey(dsnMensuelle.IdEtablissement))
                {
                    if (datesDernieresDSNs[dsnMensuelle.IdEtablissement] < dsnMensuelle.Date)
                        datesDernieresDSNs[dsnMensuelle.IdEtablissement] = dsnMensuelle.Date;
                }
                else
                    datesDernieresDSNs.Add(dsnMensuelle.IdEtablissement, dsnMensuelle.Date);
            };

            return datesDernieresDSNs;
        }
        #region Calcul données edition

        /// <summary>
        /// Valide si la valeur transmise entre les bornes fournies.
        /// </summary>
        /// <param name="valeur">Valeur comparée.</param>
        /// <param name="borneInf">Borne inférieure pour la comparaison.</param>
        /// <param name="borneSup">Borne supérieure pour la comparaison.</param>
        /// <returns><c>true</c> si la valeur est comprise entre les bornes, <c>false</c> sinon.</returns>
        private static bool ValeurSelectionnee(string valeur, string borneInf, string borneSup)
        {
            // Rejects the value only when CompareNullableProperty puts it strictly beyond a bound,
            // so a value equal to either bound is kept. Both bounds empty means every value is
            // selected.
            if (!string.IsNullOrEmpty(borneInf) && PaieOutils.CompareNullableProperty(borneInf, valeur) > 0)
                return false;

            if (!string.IsNullOrEmpty(borneSup) && PaieOutils.CompareNullableProperty(valeur, borneSup) > 0)
                return false;

            return true;
        }

        #region Etablissements

        /// <summary>
        /// Initialise les données relatives aux établissements.
        /// </summary>
        /// <param name="groupeEtablissement">Groupe établissements au sein DSN.</param>
        private void InitEditionEtablissement(RubriqueGroupe groupeEtablissement)
        {
            // Only the address items of the establishment are read; other items are ignored.
            // Items missing here are left empty.
            _complement = null;
            // The fields are cleared first so that an item missing in this establishment does not
            // keep the previous establishment's value.
            _numeroVoie = null;
            _bureauDistributeur = null;
            _codePostal = null;
            _ville = null;
            foreach (RubriqueDonnee item in groupeEtablissement.DonneesEnfantsMessageEnCoursEvaluation)
            {
                // Each item number is mapped to one address field. Later items with the same
                // number overwrite earlier ones.
                if (item.Numero == "S21.G00.11.006")
                    _complement = item.Valeur;
                else if (item.Numero == "S21.G00.11.003")
                    _numeroVoie = item.Valeur;
                else if (item.Numero == "S21.G00.11.007")
                    _bureauDistributeur = item.Valeur;
                else if (item.Numero == "S21.G00.11.004")
                    _codePostal = item.Valeur;
                else if (item.Numero == "S21.G00.11.005")
                    _ville = item.Valeur;
            }
        }
        #endregion Etablissements

        /// <summary>
        /// Indique s'il s'agit d'une DSN de janvier de l'année N+1.
        /// </summary>
        public bool DSNJanvierNewYear => _dsnPaie?.DSNStockee.Date.Year >= 2021 && _dsnPaie.DSNStockee.Date.Month == 1 ? true : false;

        /// <summary>
        /// Méthode permettant de récupérer les cumuls pour un salarié, d'éventuelles heures supplémentaires exonérées en janvier de l'année suivante.
        /// </summary>
        /// <param name="salarie">Salarié pour la DSN actuelle.</param>
        /// <param name="cumulMontantHeuresSuppExo">Perception des heures supplémentaire exonérée.</param>
        /// <returns>Retourne <c>true</c> si la perception de l'Heure Supp Exo est différente de 0, sinon <c>false</c> si elle est égale à 0.</returns>
        private bool TraiteRemunerationsHSExo(FDSNSalarie salarie, ref decimal cumulMontantHeuresSuppExo)
        {
            // Applies only when the current declaration is a January declaration of year N+1 (N+1
            // being 2021 or later). It adds every remuneration of type "026A" from all of the
            // employee's pays to the ref total. It returns true whenever that condition holds,
            // even if the sum is zero, and false otherwise, leaving the total untouched.
            if (DSNJanvierNewYear && _anneeEtat == _dsnPaie?.DSNStockee.Date.Year - 1)
            {
                foreach (FDSNPaie fDSNPaie in salarie.Paies)
                {
                    if (fDSNPaie.Remunerations?.Count > 0)
                    {
                        List<FDSNRemuneration> fDSNRemunerations = fDSNPaie.Remunerations.FindAll(
                                                                       remuneration => remuneration.TypeRenumeration == "026A");

                        foreach (FDSNRemuneration fDSNRemuneration in fDSNRemunerations)
                        {
                            cumulMontantHeuresSuppExo += DADSUDecimalHelper.StringToDecimal(fDSNRemuneration.MontantRenumeration);
                        }
                    }
                }
                return true;
            }
            return false;
        }
        /// <summary>
        /// Méthode permettant de récupérer éventuellement la PPV non imposable du salarié.
        /// </summary>
        /// <param name="codeSalarie">Code du salarie</param>
        /// <param name="dateBulletinPPV">Dernière DSN mensuelle par établissement</param>
        private decimal GetSalariePPVNonImposable(string codeSalarie, UbiDate dateBulletinPPV)
        {
            // The amount is computed over the whole month of dateBulletinPPV. It uses that month's
            // payslip data for the current declaration's establishment and returns zero when the
            // calculation or the employee cannot be found.
            decimal montantPpvNonImposable = default(decimal);
            ICalculDSN calculDSN = _paieMainManager.DeclarationDSNManager.GetCalculDSNBySK(CALCULDSN_CODE_PPV);
            if (calculDSN != null)
            {
                ISalarie salarie = _paieMainManager.SalariesManager.GetSalarieBySK(codeSalarie);
                if (salarie != null)
                {
                    List<KeyBulletin> listeKeyBulletins = null;
                    ListeBulletinsRubriques listeBulletinsRubriques = null;
                    ListeBulletinsVariables listeBulletinsVariables = null;
                    ListeBulletinsIdCaisses listeBulletinsIdCaisses = null;
                    ListeBulletinsIdContrats listeBulletinsIdContrats = null;
                    // Declarations of version P19V01 or later ask for payslip data for all of the
                    // employee's positions.
                    var mulpostes = _dsnPaie.DsnStockeeMensuelle.Version >= VersionDSN.P19V01;
                    _paieMainManager.GetDonneesBulletinPourDSNMensuelle(salarie.SalariePoste, _dsnPaie.DsnStockeeMensuelle.IdEtablissement, dateBulletinPPV.BegOfMonth, dateBulletinPPV.EndOfMonth, false, null,
                        out listeKeyBulletins, out listeBulletinsRubriques, out listeBulletinsVariables, out listeBulletinsIdCaisses, out listeBulletinsIdContrats, mulpostes);
                    var parametresLignesCalcul = new ParametresLignesCalcul(_dsnPaie.DSNStockee.InstanceId);
                    // Only the rubric and variable lists from the payslip query are passed to the
                    // calculation; the other out lists are not used here.
                    montantPpvNonImposable = calculDSN.CalculeValeur(salarie, salarie.SalariePoste, dateBulletinPPV.BegOfMonth, dateBulletinPPV.EndOfMonth, null, null, false,
                        listeBulletinsRubriques, listeBulletinsVariables, null, parametresLignesCalcul);
                }
            }

            return montantPpvNonImposable;
        }

        /// <summary>
        /// Initialise les données relatives aux salariés.
        /// </summary>
        /// <param name="salarie">Salarié au sein de la DSN.</param>
        private void InitEditionSalarie(FDSNSalarie salarie)
        {
            string codeEtablissement;
            // A null employee, or a code outside the selected bounds, adds nothing to the
            // statement.
            if (salarie != null && ValeurSelectionnee(salarie.Code, _codeSalarieInf, _codeSalarieSup))
            {
                string complement = string.Empty;
                string numeroVoie = string.Empty;
                string bureauDistributeur = string.Empty;
                string codePostal = string.Empty;
                string ville = string.Empty;
                string civilite = string.Empty;

                // Période décalée si la dernière paie du salarié est fournie après la fin du mois
                bool decalagepaie = false;
                bool decalagepaieInitial = false;

                codeEtablissement = null;
                // The establishment code is part of the row key. If the establishment is not
                // found, the key ends with a bare "-".
                IEtablissement etablissement = _paieMainManager.DossierManager.GetEtablissementByPK(((IDSNMensuelle)_dsnPaie.DSNStockee).IdEtablissement);
                if (etablissement != null)
                {
                    codeEtablissement = etablissement.Code;
                }

                decimal montantHeuresSuppExo = default(decimal);

                // January N+1 declarations only set an existing row's CumulMontantHeuresSuppExo
                // from the net of the "026A" sum; the value replaces the previous one instead of
                // being added to it. No other amount from that declaration is taken, and an
                // employee with no row yet is ignored.
                if (TraiteRemunerationsHSExo(salarie, ref montantHeuresSuppExo))
                {
                    SalarieEtatAnnuelPAS existingSalarieIsHSExo = _salaries.Find(sal => sal.CodeSalarie == salarie.Code + "-" + codeEtablissement);
                    if (existingSalarieIsHSExo != null)
                    {
                        existingSalarieIsHSExo.CumulMontantHeuresSuppExo = SalarieEtatAnnuelPAS.GetMontantNet(montantHeuresSuppExo);
                    }

                    return;
                }

                // Types "904" and "905" are summed separately and also combined into CumulPrimes
                // for the row.
                decimal montantCumulePrime904 = default(decimal);
                decimal montantCumulePrime905 = default(decimal);

                UbiDate dateVersementMax = null;

                foreach (FDSNPaie paie in salarie.Paies)
                {
                    // The latest pay date across all of this declaration's pays decides whether
                    // pay was shifted.
                    var dateVersement = new UbiDate(DADSUDateHelper.StringToDateTime(paie.DateVersement));
                    if (dateVersementMax == null || dateVersement > dateVersementMax)
                    {
                        dateVersementMax = dateVersement;
                    }

                    var primes904BySalarie = paie.Primes.FindAll(prime => prime.TypePrime == "904");
                    foreach (var fDSNPrime in primes904BySalarie)
                    {
                        montantCumulePrime904 += DADSUDecimalHelper.StringToDecimal(fDSNPrime.MontantPrime);
                    }

                    var primes905BySalarie = paie.Primes.FindAll(prime => prime.TypePrime == "905");
                    foreach (var fDSNPrime in primes905BySalarie)
                    {
                        montantCumulePrime905 += DADSUDecimalHelper.StringToDecimal(fDSNPrime.MontantPrime);
                    }
                }

                // Shift means the last pay came after the declared month. Example: a December 2022
                // declaration with a pay dated 5 January 2023 gives true.
                decalagepaie = dateVersementMax > _dateDSN.EndOfMonth; ;

                // Only December N-1 declarations record the initial shift; for any later month
                // decalagepaieInitial stays false.
                if (_dateDSN.Year < _anneeEtat)
                {
                    // récupération de l'info décalage en décembre pour la mettre sur tous les mois de l'année pour les salariés
                    // dont le dernier bulletin a été versé au mois de janvier
                    decalagepaieInitial = decalagepaie;
                }

                // Two cases add no amounts. December N-1 without shift: that pay belongs to N-1.
                // December N with shift: that pay is paid in N+1. In the first case both flags are
                // false, so nothing else happens. In the second, decalagepaie is true and the
                // initial flag false, so an existing row only gets its period adjusted.
                if (_dateDSN.Year < _anneeEtat && decalagepaie == false ||
                    _dateDSN.Month == 12 && _dateDSN.Year == _anneeEtat && decalagepaie)
                {
                    if (decalagepaie != decalagepaieInitial)
                    {
                        SalarieEtatAnnuelPAS existingSalarie = _salaries.Find(sal => sal.CodeSalarie == salarie.Code + "-" + codeEtablissement);
                        if (existingSalarie != null)
                        {
                            existingSalarie.SetDebutFinPeriodeSalarie(decalagepaie, existingSalarie.DecalagePaieInitial, _anneeEtat, existingSalarie.DatePremierContrat, existingSalarie.DateDernierContrat);
                        }
                    }

                    return;
                }

                UbiDate dateDebutContrat = null;
                UbiDate dateFinContrat = null;

                // Keeps the earliest start date and the latest planned end date across the
                // contracts. A contract without a planned end clears the end found so far, and a
                // later contract can set it again, so the result depends on the contracts' order.
                if (salarie.Contrats?.Count > 0)
                {
                    foreach (var contrat in salarie.Contrats)
                    {
                        #region dates début et fin de contrat
                        if (contrat.DateDebut != null)
                        {
                            var dateDebut = DADSUPaieDateHelper.StringToUbiDate(contrat.DateDebut);
                            if (dateDebutContrat == null || dateDebut < dateDebutContrat)
                                dateDebutContrat = dateDebut;
                        }

                        if (contrat.DateFinPrevisionnelle != null)
                        {
                            var dateFin = DADSUPaieDateHelper.StringToUbiDate(contrat.DateFinPrevisionnelle);
                            if (dateFinContrat == null || dateFin > dateFinContrat)
                                dateFinContrat = dateFin;
                        }
                        else
                            dateFinContrat = null;
                        #endregion dates début et fin de contrat
                    }
                }

                // Employee address and civility come from the employee group's items. The street
                // number is not read here, so it stays empty.
                foreach (RubriqueDonnee rubrique in salarie.Groupe.DonneesEnfantsMessageEnCoursEvaluation)
                {
                    if (rubrique.Numero == "S21.G00.30.008")
                        complement = rubrique.Valeur;
                    else if (rubrique.Numero == "S21.G00.30.017")
                        bureauDistributeur = rubrique.Valeur;
                    else if (rubrique.Numero == "S21.G00.30.009")
                        codePostal = rubrique.Valeur;
                    else if (rubrique.Numero == "S21.G00.30.010")
                        ville = rubrique.Valeur;
                    else if (rubrique.Numero == "S21.G00.30.005")
                    {
                        if (rubrique.Valeur == "01")
                        {
                            civilite = _LibelleCiviliteMonsieur;
                        }
                        else if (rubrique.Valeur == "02")
                        {
                            civilite = _LibelleCiviliteMadame;
                        }
                    }
                }

                decimal montantCumulRNF = default(decimal);
                decimal montantCumulePrelevement = default(decimal);
                decimal montantCumuleRegularisationRNF = default(decimal);
                decimal montantCumuleHeuresSuppExo = default(decimal);
                decimal montantCumuleHeuresSuppExoNet = default(decimal);


                // The RNF and PAS amounts of each pay are read from the items' initial values and
                // summed over all pays of this declaration.
                foreach (FDSNPaie paie in salarie.Paies)
                {
                    RubriqueDonnee rubriqueRNF = paie.Groupe.DonneesEnfantsMessageEnCoursEvaluation.ToList().Find(rubrique => rubrique.Numero == "S21.G00.50.002");
                    if (rubriqueRNF != null)
                    {
                        montantCumulRNF += DADSUDecimalHelper.StringToDecimal(rubriqueRNF.ValeurInitiale);
                    }
                    RubriqueDonnee rubriqueMontantPAS = paie.Groupe.DonneesEnfantsMessageEnCoursEvaluation.ToList().Find(rubrique => rubrique.Numero == "S21.G00.50.009");
                    if (rubriqueMontantPAS != null)
                    {
                        montantCumulePrelevement += DADSUDecimalHelper.StringToDecimal(rubriqueMontantPAS.ValeurInitiale);
                    }

                    // From statement year 2021, remunerations of type "026" and net-income
                    // elements of type "01" are summed for the overtime amounts.
                    if (_anneeEtat > 2020)
                    {
                        if (paie.Remunerations?.Count > 0)
                        {
                            List<FDSNRemuneration> fDSNRemunerations = paie.Remunerations.FindAll(
                                                                           remuneration => remuneration.TypeRenumeration == "026");

                            foreach (FDSNRemuneration fDSNRemuneration in fDSNRemunerations)
                            {
                                montantCumuleHeuresSuppExo += DADSUDecimalHelper.StringToDecimal(fDSNRemuneration.MontantRenumeration);
                            }

                            if (montantHeuresSuppExo > decimal.Zero)
                            {
                                montantHeuresSuppExo += montantCumuleHeuresSuppExo;
                            }

                            List<FDSNElementRevenuCalculeNet> fDSNElementRevenuCalculeNets = paie.ElementsRevenuCalculeNet.FindAll(
                                                                                                 element => element.TypeElementRevenuCalculeNet == "01");

                            foreach (FDSNElementRevenuCalculeNet fDSNElementRevenuCalculeNet in fDSNElementRevenuCalculeNets)
                            {
                                montantCumuleHeuresSuppExoNet += DADSUDecimalHelper.StringToDecimal(fDSNElementRevenuCalculeNet.MontantElementRevenuCalculeNet);
                            }
                        }
                    }

                    #region Régularisation
                    // Regularisations add their PAS amount to the withholding total in every case.
                    // They add their amount to RNF only when their type item equals "01".
                    if (paie.RegularisationsPAS?.Count > 0)
                    {
                        foreach (FDSNRegularisation fDSNRegularisation in paie.RegularisationsPAS)
                        {
                            RubriqueDonnee rubriqueMontantRenumeration = fDSNRegularisation.Groupe.DonneesEnfantsMessageEnCoursEvaluation.ToList().Find(rubrique => rubrique.Numero == "S21.G00.56.003");
                            if (rubriqueMontantRenumeration != null)
                            {
                                RubriqueDonnee rubriqueTypeRenumeration = fDSNRegularisation.Groupe.DonneesEnfantsMessageEnCoursEvaluation.ToList().Find(rubrique => rubrique.Numero == "S21.G00.56.002");
                                if (rubriqueTypeRenumeration != null && rubriqueTypeRenumeration.ValeurInitiale == "01")
                                {
                                    montantCumulRNF += DADSUDecimalHelper.StringToDecimal(rubriqueMontantRenumeration.ValeurInitiale);

                                    RubriqueDonnee rubriqueDateMoisRemunere = fDSNRegularisation.Groupe.DonneesEnfantsMessageEnCoursEvaluation.ToList().Find(rubrique => rubrique.Numero == "S21.G00.56.001");
                                    // The month item is read as MMYYYY: characters 2 to 5 give the
                                    // year. Example: "112021" gives 2021, so with N = 2022 the
                                    // amount is also counted as a regularisation of the previous
                                    // year. Values of another length, or that do not parse, are
                                    // not counted there.
                                    if (rubriqueDateMoisRemunere != null && rubriqueDateMoisRemunere.Valeur.Length == 6)
                                    {
                                        int anneeRemunere = 0;
                                        if (int.TryParse(rubriqueDateMoisRemunere.Valeur.Substring(2, 4), out anneeRemunere) && anneeRemunere == _anneeEtat - 1)
                                            montantCumuleRegularisationRNF += DADSUDecimalHelper.StringToDecimal(rubriqueMontantRenumeration.ValeurInitiale);
                                    }
                                }
                            }

                            RubriqueDonnee rubriqueMontantPASRegularisation = fDSNRegularisation.Groupe.DonneesEnfantsMessageEnCoursEvaluation.ToList().Find(rubrique => rubrique.Numero == "S21.G00.56.007");
                            if (rubriqueMontantPASRegularisation != null)
                            {
                                montantCumulePrelevement += DADSUDecimalHelper.StringToDecimal(rubriqueMontantPASRegularisation.ValeurInitiale);
                            }
                        }
                    }

                    #endregion Régularisation
                }

                // The company address is built from the establishment fields set by the last
                // establishment group read.
                var raisonSocialeAvecAdresse = CourrierNetImposable.FormatteAdresse(_raisonSociale, _complement, _numeroVoie, _bureauDistributeur, _codePostal, _ville);

                // The first declaration read for this key creates the row with this declaration's
                // amounts. Any later declaration adds to that row.
                SalarieEtatAnnuelPAS existingSalarie2 = _salaries.Find(sal => sal.CodeSalarie == salarie.Code + "-" + codeEtablissement);
                if (existingSalarie2 == null)
                {
                    #region initialisation première paie

                    using (var parametreSalarieEtatAnnuel = new ParametreSalarieEtatAnnuelPAS())
                    {
                        parametreSalarieEtatAnnuel.AnneeEtat = _anneeEtat;
                        parametreSalarieEtatAnnuel.DateDSN = _dateDSN;
                        parametreSalarieEtatAnnuel.DecalagePaie = decalagepaie;
                        parametreSalarieEtatAnnuel.DecalagePaieInitial = decalagepaieInitial;
                        parametreSalarieEtatAnnuel.AdresseSociete = raisonSocialeAvecAdresse;
                        parametreSalarieEtatAnnuel.VilleLe = _ville;
                        parametreSalarieEtatAnnuel.CodeEtablissement = codeEtablissement;
                        parametreSalarieEtatAnnuel.Code = salarie.Code + "-" + codeEtablissement;
                        parametreSalarieEtatAnnuel.Civilite = civilite;
                        parametreSalarieEtatAnnuel.Nom = salarie.Nom;
                        parametreSalarieEtatAnnuel.Prenom = salarie.Prenom;
                        parametreSalarieEtatAnnuel.Complement = complement;
                        parametreSalarieEtatAnnuel.NumeroVoie = numeroVoie;
                        parametreSalarieEtatAnnuel.BureauDistributeur = bureauDistributeur;
                        parametreSalarieEtatAnnuel.CodePostal = codePostal;
                        parametreSalarieEtatAnnuel.Ville = ville;
                        parametreSalarieEtatAnnuel.Annee = 0;
                        parametreSalarieEtatAnnuel.MontantRNF = montantCumulRNF;
                        parametreSalarieEtatAnnuel.MontantPrelevement = montantCumulePrelevement;
                        parametreSalarieEtatAnnuel.MontantMensuelRegularisationRNF = montantCumuleRegularisationRNF;
                        parametreSalarieEtatAnnuel.MontantHeuresSuppExo = montantCumuleHeuresSuppExo;
                        parametreSalarieEtatAnnuel.MontantHeuresSuppExoNet = montantCumuleHeuresSuppExoNet;
                        parametreSalarieEtatAnnuel.CumulMontantHeuresSuppExo = montantHeuresSuppExo;
                        parametreSalarieEtatAnnuel.CumulPrimes904 = montantCumulePrime904;
                        parametreSalarieEtatAnnuel.CumulPrimes905 = montantCumulePrime905;
                        parametreSalarieEtatAnnuel.CumulPrimes = montantCumulePrime904 + montantCumulePrime905;
                        parametreSalarieEtatAnnuel.DatePremierContrat = dateDebutContrat;
                        parametreSalarieEtatAnnuel.DateDernierContrat = dateFinContrat;

                        // PPV is computed only at row creation, only in the first constructor
                        // mode, and only when the establishment has a declaration in year N. It
                        // uses the month of that latest declaration.
                        UbiDate dateBulletinPpv = null;
                        if (_datesDernieresDSNs != null && _datesDernieresDSNs.TryGetValue(_dsnPaie.DsnStockeeMensuelle.IdEtablissement, out dateBulletinPpv))
                        {
                            parametreSalarieEtatAnnuel.MontantPPV = GetSalariePPVNonImposable(salarie.Code, dateBulletinPpv);
                        }

                        // The parameter object is disposed when the using block ends, after the
                        // row has been built from it.
                        SalarieEtatAnnuelPAS salarieEtatAnnuelPAS = new SalarieEtatAnnuelPAS(parametreSalarieEtatAnnuel);
                        _salaries.Add(salarieEtatAnnuelPAS);
                    }
                    #endregion initialisation première paie
                }
                else
                {
                    // RNF, withholding, regularisation and bonus totals are added to.
                    // MontantHeuresSuppExo is instead replaced by this declaration's net overtime
                    // (net of the "026" sum plus the "01" elements) and then added to
                    // MontantCumuleHeuresSuppExo.
                    existingSalarie2.MontantCumulRNF += montantCumulRNF;
                    existingSalarie2.MontantCumulePrelevement += montantCumulePrelevement;
                    existingSalarie2.MontantCumuleRegularisationRNF += montantCumuleRegularisationRNF;
                    existingSalarie2.MontantHeuresSuppExo = SalarieEtatAnnuelPAS.GetMontantNet(montantCumuleHeuresSuppExo) + montantCumuleHeuresSuppExoNet;
                    existingSalarie2.MontantCumuleHeuresSuppExo += existingSalarie2.MontantHeuresSuppExo;

                    existingSalarie2.CumulPrimes += (montantCumulePrime904 + montantCumulePrime905);
                    existingSalarie2.CumulPrimes904 += montantCumulePrime904;
                    existingSalarie2.CumulPrimes905 += montantCumulePrime905;

                    // This declaration's own amounts, contract dates and shift flag are passed
                    // with its date, so the row keeps one entry per month for the subreport.
                    existingSalarie2.UpdateDetailsMontantsPAS(_dateDSN, montantCumulRNF, montantCumulePrelevement,
                        montantCumuleRegularisationRNF, montantCumuleHeuresSuppExo, montantCumuleHeuresSuppExoNet, dateDebutContrat, dateFinContrat, decalagepaie, montantCumulePrime904 + montantCumulePrime905, montantCumulePrime904, montantCumulePrime905);
                    // Name, civility and address are passed again, so the most recently read
                    // declaration supplies them.
                    existingSalarie2.UpdateInformationsSalarie(salarie.Nom, salarie.Prenom, _ville, civilite, numeroVoie, complement, bureauDistributeur, codePostal, ville);
                }
            }
        }

        /// <summary>
        /// Lecture de la DSN et stockage des informations nécessaires à l'edition
        /// </summary>
        /// <param name="groupeCached">Groupe actif au sein du fichier DSN.</param>
        /// <param name="groupeLu">Groupe courant au sein de la DSN.</param>
        /// <param name="groupesCached">Groupes gérés au sein de la DSN.</param>
        /// <param name="rubriquesCached">Rubriques gérées au sein de la DSN.</param>
        /// <param name="errorContainer">Conteneur d'erreurs.</param>
        /// <param name="args">Parrmétres complémentaires liés à l'opération.</param>
        private void EditionCallback(DSNGroupeCached groupeCached, RubriqueGroupe groupeLu, ListDSNGroupesCached groupesCached, ListDSNRubriquesCached rubriquesCached, UbiErrorContainer errorContainer, ref DSNPaie.LectureCallBackArgs args)
        {
            // établissement
            if (groupeLu.Numero == "S21.G00.11")
            {
                // Establishment groups refresh the address fields used by the employee groups read
                // after them; groups with other numbers are ignored.
                InitEditionEtablissement(groupeLu);
            }
            // salarié(e)
            else if (groupeLu.Numero == "S21.G00.30")
            {
                // The employee object matching the group is looked up in the declaration and may
                // be null, which InitEditionSalarie ignores.
                InitEditionSalarie(groupeLu.Dsn.FindSalarie(groupeLu));
            }
        }

        /// <summary>
        /// Fonction permettant de calculer et mettre à jour les totaux.
        /// </summary>
        private void UpdateTotalDonneesEdition()
        {
            //Mise à jour totaux
            if (_salaries != null)
            {
                // Each row gets one last detail entry with a null date that holds its cumulative
                // totals. It is added once, after all monthly entries.
                foreach (var salarie in _salaries)
                {
                    // Détail des montants cumulés
                    salarie.DetailsMontantsPAS.Add(new AlteTra.Report.ReportHelpers.DeclarationDSN.MontantsPAS(null, salarie.MontantCumulRNF, salarie.MontantCumulePrelevement,
                        salarie.MontantCumuleRegularisationRNF, salarie.MontantCumuleHeuresSuppExo, salarie.CumulPrimes, salarie.CumulPrimes904, salarie.CumulPrimes905));

                    //Calcul du total des montants d'heures supplémentaires exonérées de 2020 à n-1.
                    if (_anneeEtat > 2020)
                    {
                        // For statement years after 2020, the overtime total accumulated over the
                        // year is added to the amount already set from January N+1 or at row
                        // creation.
                        salarie.CumulMontantHeuresSuppExo += salarie.MontantCumuleHeuresSuppExo;
                    }
                }
            }
        }

        /// <summary>
        /// Remplissage des données salarié
        /// </summary>
        private bool InitDonneesEdition()
        {
            // récupération de l'établissement de la DSN        
            var branchOffices = _dsnPaie.GetAllEtablissements();
            // Only the first establishment of the declaration supplies the address fields.
            if (branchOffices != null && branchOffices.Count > 0)
            {
                InitEditionEtablissement(branchOffices[0].Groupe);
            }

            // récupération du ou des salariés
            var employees = _dsnPaie.GetAllSalaries();
            // Employees are processed in the order the declaration returns them; each one is
            // handled exactly as in the callback path.
            if (employees.Count > 0)
            {
                foreach (var employee in employees)
                {
                    InitEditionSalarie(employee);
                }
            }

            // Always returns true; the constructor does not use the result.
            return true;
        }
        #endregion Calcul données edition

        protected override void ChargeSousRapports()
        {
            base.ChargeSousRapports();

            // The detail subreport must be loaded before rendering, and the handler is attached so
            // that each employee's detail list can be supplied on request.
            Report.LoadSubreportDefinition(ListeRapports.DSN_EtatAnnuelPAS_SousRapport, ListeRapports.GetReportDefinition(ListeRapports.DSN_EtatAnnuelPAS_SousRapport_Fichier));
            Report.SubreportProcessing += SubReportProcessing;
        }

        /// <summary>
        /// Permet de recupérer le code établissement et le code salarié.
        /// </summary>
        /// <param name="e">SubreportProcessingEventArgs</param>
        /// <param name="codeEtablissement">code établissement du salarié</param>
        /// <param name="codeSalarie">code du salarié</param>
        private void GetCodeEtablissementSalarie(SubreportProcessingEventArgs e, ref string codeEtablissement, ref string codeSalarie)
        {
            // Takes the first value of each parameter; a parameter that is absent leaves the
            // matching ref argument unchanged.
            foreach (ReportParameterInfo rpi in e.Parameters)
            {
                if (rpi.Name == "CodeEtablissement")
                {
                    codeEtablissement = rpi.Values[0];
                }
                else if (rpi.Name == "CodeSalarie")
                {
                    codeSalarie = rpi.Values[0];
                }
            }
        }
        /// <summary>
        /// Finds the row whose employee code and establishment code both match the subreport
        /// parameters. If either parameter is missing or no row matches, the subreport's list data
        /// source gets null.
        /// </summary>
        protected override void SubReportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            string codeEtablissement = null;
            string codeSalarie = null;
            List<AlteTra.Report.ReportHelpers.DeclarationDSN.MontantsPAS> montantsPASSubReport = null;

            GetCodeEtablissementSalarie(e, ref codeEtablissement, ref codeSalarie);

            if (!string.IsNullOrEmpty(codeEtablissement) && !string.IsNullOrEmpty(codeSalarie))
            {
                SalarieEtatAnnuelPAS salarieSubReport = _salaries.Find(sal => sal.CodeSalarie == codeSalarie && sal.CodeEtablissement == codeEtablissement);
                if (salarieSubReport != null)
                {
                    montantsPASSubReport = salarieSubReport.DetailsMontantsPAS;
                }
            }

            foreach (var sousRapportName in e.DataSourceNames)
            {
                // Only the list data source named here receives the detail entries; other data
                // source names are left alone.
                if (sousRapportName == "AlteTra_Report_ReportHelpers_DeclarationDSN_EtatAnnuelPAS_Liste")
                {
                    AddDataSource(e, sousRapportName, montantsPASSubReport);
                }
            }
        }
    }
}
