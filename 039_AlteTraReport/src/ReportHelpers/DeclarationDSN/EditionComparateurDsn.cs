/*
 * Builds a report that compares requested DSN values across one or more declarations. It is shown
 * either as a paged report of groups, each with its own subreport, or as a flat table for
 * spreadsheet export. The constructor does all data work up front: it builds the requested
 * headings, collects per-employee values from one already-loaded manager or from each listed
 * declaration that can be locked for printing, then cuts the headings into groups of four per
 * declaration or into export lines. During rendering, the subreport handler picks each group from
 * a line-number parameter and releases the group printed before it, freeing memory every hundred
 * groups.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Microsoft.Reporting.WinForms;

using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches.DSN;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.CalculsDADSU.VueCahierTechnique.DSN;
using AlteTra.Model;
using AlteTra.Model.Declarations;
using static AlteTra.Model.Declarations.DeclarationsHelper;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDSN.Edition;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using static AlteTra.Model.Main.PaieOutils;
using AlteTra.Report.ReportHelpers.DeclarationDADSU;
using AlteTra.Report.ReportHelpers.Main;
using AlteTra.Report.ReportDesign;

using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;

namespace AlteTra.Report.ReportHelpers.DeclarationDSN
{
    public class EditionComparateurDsn : EditionInReportViewer
    {
        private readonly InfosLogicielPaie _infosLogicielPaie;
        private readonly IPaieMainManager _paieMainManager;
        /// <summary>
        /// Not readonly: when null at construction, InitSalariesValeurs builds one manager per
        /// listed declaration and sets the field back to null afterwards. When non-null, only its
        /// declaration is compared and _listeDSNs is not read.
        /// </summary>
        private DSNPaieManager _dsnPaieManager;
        /// <summary>
        /// Establishment of the declaration being read, taken from its first establishment group;
        /// null when the declaration has none.
        /// </summary>
        private Guid? _idEtablissementDeclaration;
        private List<ComparateurDsnGroupe> _listGroupesComparateurDSN = new List<ComparateurDsnGroupe>();
        private readonly ComparateurDSNParametres _parametres;
        private readonly EditionDADSUHelper.TypeExport _typeExport;
        private readonly List<Guid> _listeDSNs;
        /// <summary>
        /// Declarations actually read, keyed by instance id with their label. An empty dictionary
        /// makes InitListParameters fail, so the constructor cancels.
        /// </summary>
        private readonly Dictionary<Guid, string> _listeDSNsNonBloquees;
        /// <summary>
        /// The first subreport call has no previously printed group to release.
        /// </summary>
        private bool _firstSubReportProcessing = true;
        private List<ElementCalculDSN> _listeCalculDsnDemandes;
        private List<ComparateurDsnRubrique> _listeRubriquesDemandees;
        private List<ComparateurDsnRubrique> _listeRubriquesAutresValeurs;
        private List<ComparateurDsnSalarieValeurs> _salariesValeurs;
        /// <summary>
        /// Buffer for the declaration being loaded, filled by EditionCallback, then sorted and
        /// appended to _salariesValeurs.
        /// </summary>
        private List<ComparateurDsnSalarieValeurs> _salariesValeursUneDSN;
        private List<ComparateurDsnGroupeLigne> _listeRubriquesTotaleExport;
        /// <summary>
        /// Number of groups released since the last memory release; reset after reaching 100.
        /// </summary>
        private int _count;

        /// <summary>
        /// Zero-based index in _listGroupesComparateurDSN of the group last given to the subreport;
        /// -1 before any.
        /// </summary>
        private int _numeroGroupeImprime = -1;

        /// <summary>
        /// The report definition follows the export type: Xls uses the export file, every other
        /// type uses the paged comparator file.
        /// </summary>
        internal EditionComparateurDsn(byte asyncProgress, LocalReport localReport, bool dejaBloque,
            String titre, InfosLogicielPaie infosLogicielPaie,
            DSNPaieManager dsnPaieManager, IPaieMainManager paieMainManager, List<Guid> listeDSNs, ComparateurDSNParametres parametres,
            EditionDADSUHelper.TypeExport typeExport) : base(localReport,
                typeExport == EditionDADSUHelper.TypeExport.Xls ? ReportDesign.ListeRapports.DSN_ComparateurDsnExport_Fichier :
                ReportDesign.ListeRapports.DSN_ComparateurDsn_Fichier,
                infosLogicielPaie, dejaBloque)
        {
            _infosLogicielPaie = infosLogicielPaie;
            _paieMainManager = paieMainManager;
            _dsnPaieManager = dsnPaieManager;
            _parametres = parametres;
            _typeExport = typeExport;
            _listeDSNs = listeDSNs;
            _listeDSNsNonBloquees = new Dictionary<Guid, string>();
            // If preparation fails (user stop, loading failure, or no declaration read), no data
            // source or parameter is added.
            Cancelled = !InitListParameters(asyncProgress);
            if (Cancelled)
            {
                return;
            }
            // InitListParameters fills the export lines only on the export path and the groups
            // only on the paged path, so binding must follow the same choice.
            if (_typeExport == EditionDADSUHelper.TypeExport.Xls)
            {
                Report.DataSources.Add(new ReportDataSource(
                    "AlteTra_Report_ReportHelpers_DeclarationDSN_ComparateurDsnGroupeLigne", _listeRubriquesTotaleExport));
            }
            else
            {
                Report.DataSources.Add(new ReportDataSource(
                    "AlteTra_Report_ReportHelpers_DeclarationDSN_ComparateurDsnGroupe", _listGroupesComparateurDSN));
            }
            AddParametre("Titre", titre);
            AddParametre("Societe", EditionDADSUHelper.GetNomSocieteRaisonSociale(paieMainManager));
            AddParametre("NomEditeur", EditionDADSUHelper.GetNomEditeurLogiciel(infosLogicielPaie));
            AddParametre("DetailGroupe", parametres.DetailPeriodes.ToString());
            AddParametre("EcartValeur", parametres.EcartValeur.ToString());
            AddParametre("ChangePageParValeur", parametres.ChangePageParValeur.ToString());
        }

        private string GetLibelleDeclaration(IDSNAncetre dsn)
        {
            return dsn.Libelle;
        }


        /// <summary>
        /// Headings must be built first, because each employee value object receives
        /// GetRubriquesDemandees, which copies _listeRubriquesAutresValeurs.
        /// </summary>
        private bool InitListParameters(byte asyncProgress)
        {
            InitListesRubriques();
            if (!InitSalariesValeurs(asyncProgress)) { return false;}

            // Empty when every listed declaration was missing or held by another lock.
            if (_listeDSNsNonBloquees == null || _listeDSNsNonBloquees.Count == 0) { return false; }
            // Paged path: groups are only built when other values are requested; otherwise the
            // group list stays empty.
            if (_typeExport == EditionDADSUHelper.TypeExport.Aucun)
            {
                if (_parametres.ImprimeAutresValeurs)
                {
                    var tirePeriode = 0;
                    foreach (var dsn in _listeDSNsNonBloquees)
                    {
                        // Example: 10 headings give groups at i = 0, 4 and 8 with 4, 4 and 2
                        // headings. Only the first group of a declaration carries its label, so
                        // the label appears once. tirePeriode keeps counting across declarations.
                        for (int i = 0; i < _listeRubriquesAutresValeurs.Count; i += 4)
                        {
                            int count = Math.Min(_listeRubriquesAutresValeurs.Count - i, 4);
                            var rubriques = _listeRubriquesAutresValeurs.GetRange(i, count);
                            // SubReportProcessing later indexes this list with NumLigne minus one,
                            // so the order of additions here decides which group each subreport
                            // row shows.
                            _listGroupesComparateurDSN.Add(new ComparateurDsnGroupe(null, _paieMainManager, dsn.Key, tirePeriode++,
                                i == 0 ? dsn.Value : String.Empty,
                                _salariesValeurs, rubriques, _parametres));
                        }
                    }
                }
            }
            else
            {
                // Export path: one group per declaration holding all headings, whose lines are
                // appended in turn to a single flat list.
                var rubriquesXls = new List<ComparateurDsnGroupeLigne>();
                var rubriques = new List<ComparateurDsnRubrique>();
                int tirePer = 0;
                _listeRubriquesTotaleExport = new List<ComparateurDsnGroupeLigne>();
                foreach (var dsn in _listeDSNsNonBloquees)
                {
                    rubriques = _listeRubriquesAutresValeurs;
                    var listGroupesComparateurDSN = new ComparateurDsnGroupe(null, _paieMainManager, dsn.Key, tirePer++, dsn.Value,
                        _salariesValeurs,
                        rubriques, _parametres);
                    _listeRubriquesTotaleExport.AddRange(listGroupesComparateurDSN.ComparateurDsnGroupeLignes);
                }
            }
            // The per-employee list is dropped once the groups or lines have been built from it.
            _salariesValeurs = null;
            return true;
        }

        private void InitListesRubriques()
        {
            InitListesRubriquesAutresValeurs();
        }

        /// <summary>
        /// The headings list stays null when other values are not requested, and also when no
        /// technical catalogue could be obtained.
        /// </summary>
        private void InitListesRubriquesAutresValeurs()
        {
            if (!_parametres.ImprimeAutresValeurs)
            {
                _listeRubriquesAutresValeurs = null;
                return;
            }


            // The catalogue comes from the loaded declaration when there is one; otherwise the
            // technical XMLs are read for the version returned by GetVersionCahier.
            ListeSxxBases exportTechniquePaie = null;
            if (_dsnPaieManager != null)
            {
                exportTechniquePaie = _dsnPaieManager.Dsn.ListeRubriquesCahierTechnique;
            }
            else
            {
                //Chargement des xmls techniques
                DSNCahierTechnique dsnCahierTechnique = new DSNCahierTechnique(DSNPaieHelper.GetVersionCahier(null, _paieMainManager));
                dsnCahierTechnique.LectureXMLs(null, 0);
                exportTechniquePaie = dsnCahierTechnique.ListeRubriquesCahierTechnique;
            }
            if (exportTechniquePaie != null)
            {
                // Headings that fall under group S21.G00.40 are marked as contract level. All
                // others, including every heading when that group is absent, are marked as
                // employee level.
                var sousGroupe = exportTechniquePaie.FindGroupeByNumero("S21.G00.40");
                _listeRubriquesAutresValeurs = new List<ComparateurDsnRubrique>();
                foreach (var element in _parametres.AutresValeurs)
                {
                    var parent = ComparateurDsnRubrique.ParentProcheEnum.Salarie;
                    if (sousGroupe != null && sousGroupe.EstParent(element.Numero))
                    {
                        parent = ComparateurDsnRubrique.ParentProcheEnum.Contrat;
                    }
                    _listeRubriquesAutresValeurs.Add(new ComparateurDsnRubrique(element.Numero, element.Nature, element.Libelle, parent));
                }
            }
        }

        /// <summary>
        /// Loading callback: only groups numbered S21.G00.30 are used, each resolved to an
        /// employee. It reads through the current _dsnPaieManager and _idEtablissementDeclaration,
        /// which InitSalariesValeurs sets before loading each declaration.
        /// </summary>
        private void EditionCallback(DSNGroupeCached groupeCached, RubriqueGroupe groupeLu, ListDSNGroupesCached groupesCached, ListDSNRubriquesCached rubriquesCached, UbiErrorContainer errorContainer, ref DSNPaie.LectureCallBackArgs args)
        {
            if (groupeLu.Numero != "S21.G00.30")
            {
                return;
            }
            var salarie = _dsnPaieManager.Dsn.FindSalarie(groupeLu);
            if (!_parametres.IsSalarieDemande(salarie)) { return; }
            var salarieValeurs = new ComparateurDsnSalarieValeurs(_paieMainManager, _dsnPaieManager, _idEtablissementDeclaration, salarie,
                                                                  GetRubriquesDemandees(), GetCalculDsnsDemandes());
            _salariesValeursUneDSN.Add(salarieValeurs);
        }

        /// <summary>
        /// Orders employee values by employee code, ascending.
        /// </summary>
        private int CompareSalaries(ComparateurDsnSalarieValeurs x, ComparateurDsnSalarieValeurs y)
        {
            return x.SalarieCode.CompareTo(y.SalarieCode);
        }

        /// <summary>
        /// Single-declaration path: walks all employees of the loaded declaration. Progress is
        /// reported when asyncProgress is 1; for example, employee 3 of 8 gives 300 / 8 = 37.5,
        /// truncated to 37. Returns false if the user stops or the progress is cancelled.
        /// </summary>
        private bool PrepareListes(byte asyncProgress)
        {
            int i = 0;
            var salaries = _dsnPaieManager.Dsn.GetAllSalaries();
            foreach (var salarie in salaries)
            {
                i++;
                if (asyncProgress == 1)
                {
                    string infos = string.Format("Salarié {0}/{1} ...", i, salaries.Count);
                    //Modification de la valeur de progression
                    var progres = (int)Math.Truncate(Convert.ToDecimal(i * 100 / Convert.ToDecimal(salaries.Count)));
                    if (AffichageProgression.Progression_SetInfosAvancementAndStop(asyncProgress, infos, progres))
                    { return false; }
                }
                // Progress counts every employee, including those that are then skipped because
                // they were not requested.
                if (!_parametres.IsSalarieDemande(salarie)) { continue; }
                var salarieValeurs = new ComparateurDsnSalarieValeurs(_paieMainManager, _dsnPaieManager, _idEtablissementDeclaration, salarie,
                    GetRubriquesDemandees(), GetCalculDsnsDemandes());
                _salariesValeurs.Add(salarieValeurs);
            }
            return !AffichageProgression.Progression_GetCancelled(asyncProgress);
        }

        /// <summary>
        /// Fills _salariesValeurs from either the single manager given at construction or each id
        /// in _listeDSNs, and records every declaration read in _listeDSNsNonBloquees.
        /// </summary>
        private bool InitSalariesValeurs(byte asyncProgress)
        {

            _salariesValeurs = new List<ComparateurDsnSalarieValeurs>();
            if (_dsnPaieManager != null)
            {
                _idEtablissementDeclaration = null;
                var dsn = _dsnPaieManager.Dsn.DSNStockee;
                if (dsn.DSNGroupesEtablissements != null && dsn.DSNGroupesEtablissements.Count > 0)
                {
                    var etab = PaieQueriesHelper.GetEtablissement(dsn.DSNGroupesEtablissements[0].IdObjetPaie.Value, _paieMainManager);
                    _idEtablissementDeclaration = etab.InstanceId;
                }
                // The single given declaration is listed without taking a print lock.
                _listeDSNsNonBloquees.Add(_dsnPaieManager.Dsn.DSNStockee.InstanceId, GetLibelleDeclaration(_dsnPaieManager.Dsn.DSNStockee));
                if (!PrepareListes(asyncProgress)) { return false; }
                _salariesValeurs.Sort(CompareSalaries);
            }
            else
            {
                foreach (var id in _listeDSNs)
                {
                    var dsn = _paieMainManager.DeclarationDSNManager.GetDSNAncetreByPK(id);
                    if (dsn == null) { continue; }
                    // The lock is held only while this declaration is read; the using block
                    // releases it on continue and on return as well.
                    using (var blocage = Blocage.NewBlocagePosteClient(TypeTraitementPourBlocageEnum.DSN_Impression, dsn.InstanceId, _paieMainManager))
                    {
                        if (!blocage.OK)
                        {
                            AddNonImprimee(dsn.Libelle);
                            continue;
                        }
                        _listeDSNsNonBloquees.Add(dsn.InstanceId, GetLibelleDeclaration(dsn));
                        // A declaration that is not initialised is regenerated before reading,
                        // then fetched again because regeneration changes its stored data.
                        if (!dsn.Initialisee)
                        {
                            var errorsRegenere = _paieMainManager.DeclarationDSNManager.RegenererDSN(id, _infosLogicielPaie, 0);
                            dsn = _paieMainManager.DeclarationDSNManager.GetDSNAncetreByPK(id); //le dump a ete modifie, relecture
                        }

                        // A fresh manager per declaration is what EditionCallback reads through
                        // during loading.
                        _dsnPaieManager = new DSNPaieManager(dsn, _infosLogicielPaie);
                        _idEtablissementDeclaration = null;
                        if (dsn.DSNGroupesEtablissements != null && dsn.DSNGroupesEtablissements.Count > 0)
                        {
                            var etab = PaieQueriesHelper.GetEtablissement(dsn.DSNGroupesEtablissements[0].IdObjetPaie.Value, _paieMainManager);
                            _idEtablissementDeclaration = etab.InstanceId;
                        }
                        _salariesValeursUneDSN = new List<ComparateurDsnSalarieValeurs>();
                        // A loading failure or cancellation aborts the whole edition, not just
                        // this declaration.
                        if (!_dsnPaieManager.ChargementClient_PourEdition<DSNPaie.LectureCallBackArgs>(_infosLogicielPaie.MarqueLogicielPaie, EditionCallback, asyncProgress))
                        {
                            _dsnPaieManager = null;
                            return false;
                        }
                        // Each declaration is sorted on its own, so the final list is ordered by
                        // declaration in list order, then by employee code.
                        _salariesValeursUneDSN.Sort(CompareSalaries);
                        _salariesValeurs.AddRange(_salariesValeursUneDSN);
                        _salariesValeursUneDSN.Clear();
                        _salariesValeursUneDSN = null;
                    }
                }
                _dsnPaieManager = null;
            }
            // The cached requested lists are released after use; a later call to the getters would
            // rebuild them.
            if (_listeCalculDsnDemandes != null)
            {
                _listeCalculDsnDemandes.Clear();
                _listeCalculDsnDemandes = null;
            }
            if (_listeRubriquesDemandees != null)
            {
                _listeRubriquesDemandees.Clear();
                _listeRubriquesDemandees = null;
            }
            return true;
        }

        /// <summary>
        /// Built once and shared by every employee value object created in a run; empty when other
        /// values are not requested.
        /// </summary>
        private List<ComparateurDsnRubrique> GetRubriquesDemandees()
        {
            if (_listeRubriquesDemandees == null)
            {
                _listeRubriquesDemandees = new List<ComparateurDsnRubrique>();
                if (_parametres.ImprimeAutresValeurs)
                {
                    _listeRubriquesDemandees.AddRange(_listeRubriquesAutresValeurs);
                }
            }
            return _listeRubriquesDemandees;
        }

        /// <summary>
        /// Same lazy pattern as GetRubriquesDemandees, built from the requested calculation
        /// elements in the parameters.
        /// </summary>
        private List<ElementCalculDSN> GetCalculDsnsDemandes()
        {
            if (_listeCalculDsnDemandes == null)
            {
                _listeCalculDsnDemandes = new List<ElementCalculDSN>();
                if (_parametres.ImprimeAutresValeurs) { _listeCalculDsnDemandes.AddRange(_parametres.AutresValeurs);}
            }
            return _listeCalculDsnDemandes;
        }

        /// <summary>
        /// Looks up the calculation for each heading number and skips the headings with no match.
        /// </summary>
        private List<ICalculDSN> GetCalculDadsusRubrique(List<ComparateurDsnRubrique> rubriques)
        {
            var calculs = new List<ICalculDSN>();
            foreach (var rubrique in rubriques)
            {
                var c = _paieMainManager.DeclarationDSNManager.GetCalculDSNBySK(rubrique.Numero);
                if (c != null) { calculs.Add(c); }
            }
            return calculs;
        }

        /// <summary>
        /// The subreport definition and handler are registered after the base loading, so every
        /// subreport request reaches SubReportProcessing.
        /// </summary>
        protected override void ChargeSousRapports()
        {
            base.ChargeSousRapports();
            Report.LoadSubreportDefinition(ReportDesign.ListeRapports.DSN_ComparateurDsn_SousRapport, ReportDesign.ListeRapports.GetReportDefinition(ListeRapports.DSN_ComparateurDsn_SousRapport_Fichier));
            Report.SubreportProcessing += SubReportProcessing;
        }

        private void LibereListes()
        {
            if (_listeRubriquesAutresValeurs != null)
            {
                _listeRubriquesAutresValeurs.Clear();
                _listeRubriquesAutresValeurs = null;
            }
            if (_listGroupesComparateurDSN != null)
            {
                _listGroupesComparateurDSN.Clear();
                _listGroupesComparateurDSN = null;
            }
        }

        /// <summary>
        /// The first call only clears the flag. Each later call releases the data of the group
        /// indexed by _numeroGroupeImprime, which is the group handed out on the previous call.
        /// After 100 releases it asks for a memory release and restarts the count.
        /// </summary>
        private bool SupprimeObjetsImprimes()
        {
            if (_firstSubReportProcessing) {
                _firstSubReportProcessing = false;
                return false;
            }

            var g = _listGroupesComparateurDSN[_numeroGroupeImprime];
            g.LibereDonnees();
            _count++;
            if (_count == 100)
            {
                DADSUPaieHelper.LibereMemoire();
                _count = 0;
            }
            return true;
        }

        /// <summary>
        /// Returns the first value of the NumLigne parameter as an integer, or -1 when that
        /// parameter is absent.
        /// </summary>
        private int GetMontantControleLigne(SubreportProcessingEventArgs e)
        {
            foreach (var parameterInfo in e.Parameters)
            {
                if (parameterInfo.Name == "NumLigne")
                {
                    return Convert.ToInt32(parameterInfo.Values[0]);
                }
            }
            return -1;
        }

        /// <summary>
        /// The release must run before _numeroGroupeImprime is updated, so that it targets the
        /// previous group. Example: NumLigne 3 selects index 2. Every requested data source
        /// receives that group's lines; a request without NumLigne gets no data.
        /// </summary>
        protected override void SubReportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            SupprimeObjetsImprimes();
            var numeroLigne  = GetMontantControleLigne(e);
            if (numeroLigne < 0)
            {
                return;
            }

            _numeroGroupeImprime = numeroLigne - 1;
            var groupe = _listGroupesComparateurDSN[_numeroGroupeImprime];
            foreach (var dataSourceName in e.DataSourceNames)
            {
                AddDataSource(e, dataSourceName, groupe.ComparateurDsnGroupeLignes);
            }
        }

        /// <summary>
        /// Releases the headings and the groups when the edition's local data is disposed.
        /// </summary>
        protected override void DisposeLocalData()
        {
            LibereListes();
        }
    }
}
