/*
 * Builds a per-employee comparison report of declaration values for a chosen set of rubriques,
 * either as printed groups shown through a subreport or as one flat table for spreadsheet export.
 * The constructor first resolves the technical rubrique catalogue. InitListParameters then fills
 * the per-theme rubrique lists, loads the values of each requested employee and packs them into
 * ComparateurDadsuGroupe objects, or into one group's lines for export. While employees load, they
 * all share the lists cached by GetRubriquesDemandees and GetCalculDadsusDemandes, which are
 * dropped afterwards. At render time each subreport call picks its group from the NumLigne
 * parameter and frees the group rendered before it.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

using Microsoft.Reporting.WinForms;

using AlteTra.Model.DeclarationDADSU.Edition;
using AlteTra.Report.ReportDesign;
using AlteTra.Report.ReportHelpers.Main;
using AlteTra.Model.Main;
using static AlteTra.Model.Main.PaieOutils;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.VueCahierTechnique;
using static AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.DADSUPaie;
using Valdera.Kernel.Core;
using Valdera.Kernel.Domains;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.Report.ReportHelpers.DeclarationDADSU
{
    /// <summary>
    /// Report helper that keeps the rubrique lists, employee values and groups from construction
    /// until rendering ends. DisposeLocalData empties these lists.
    /// </summary>
    public class EditionComparateurDadsu : EditionInReportViewer
    {
        private readonly InfosLogicielPaie _infosLogicielPaie;
        private readonly IPaieMainManager _paieMainManager;
        /// <summary>
        /// Not readonly, because InitSalariesValeurs may create its own manager to load the
        /// declaration and then set this field back to null.
        /// </summary>
        private DADSUPaieManager _dadsuPaieManager;
        private readonly ListeSxxBases _listeRubriquesCahierTechnique;
        private readonly IDADSU _dadsu;
        private readonly ComparateurDadsuParametres _parametres;
        private readonly EditionDADSUHelper.TypeExport _typeExport;
        /// <summary>
        /// Lazy cache of the catalogue entries passed to every employee's value loader; built on
        /// first use by GetCalculDadsusDemandes and cleared once loading ends.
        /// </summary>
        private List<SxxBase> _listeRubriquesAvecCalculDadsusDemandees = null;
        /// <summary>
        /// Lazy cache of every printed rubrique across all themes, built by GetRubriquesDemandees
        /// and shared by every employee while loading.
        /// </summary>
        private List<ComparateurDadsuRubrique> _listeRubriquesDemandees = null;
        private List<ComparateurDadsuRubrique> _listeRubriquesBasesSecu;
        private List<ComparateurDadsuRubrique> _listeRubriquesBasesImpots;
        private List<ComparateurDadsuRubrique> _listeRubriquesReductionFillon;
        private List<ComparateurDadsuRubrique> _listeRubriquesReductionCice;
        private List<ComparateurDadsuRubrique> _listeRubriquesExonerationTepa;
        private List<ComparateurDadsuRubrique> _listeRubriquesHeures;
        private List<ComparateurDadsuRubrique> _listeRubriquesAutresValeurs;
        /// <summary>
        /// Filled while loading employees, handed to each group, then set to null once the groups
        /// or export lines exist.
        /// </summary>
        private List<ComparateurDadsuSalarieValeurs> _salariesValeurs;
        /// <summary>
        /// Set only on the export path; holds the lines of the single all-rubriques group used as
        /// the flat data source.
        /// </summary>
        private List<ComparateurDadsuGroupeLigne> _listeRubriquesTotaleExport;
        /// <summary>
        /// Indexed by SubReportProcessing through NumLigne - 1, so its order is the print order of
        /// the groups.
        /// </summary>
        private List<ComparateurDadsuGroupe> _listGroupesComparateurDadsu = new List<ComparateurDadsuGroupe>();
        /// <summary>
        /// Makes the first subreport call skip freeing, because no group has been rendered before
        /// it.
        /// </summary>
        private bool _firstSubReportProcessing = true;
        /// <summary>
        /// Counts freed groups so that a memory release runs after every 100 of them.
        /// </summary>
        private int _count;

        /// <summary>
        /// Index of the group rendered by the latest subreport call; -1 until the first one.
        /// </summary>
        private int _numeroGroupeImprime = -1;

        /// <summary>
        /// The report definition is chosen before the body runs: the Xls export uses the export
        /// layout, and otherwise ChangePageParValeur selects the layout with or without page
        /// breaks.
        /// </summary>
        internal EditionComparateurDadsu(byte asyncProgress, LocalReport localReport, bool dejaBloque, string titre, InfosLogicielPaie infosLogicielPaie
            , DADSUPaieManager dadsuPaieManager
            , IDADSU dadsu, ComparateurDadsuParametres parametres, EditionDADSUHelper.TypeExport typeExport)
            : base(localReport, typeExport == EditionDADSUHelper.TypeExport.Xls ?
                ListeRapports.DADSU_ComparateurDadsuExport_Fichier :
                (parametres.ChangePageParValeur ? ListeRapports.DADSU_ComparateurDadsu_FichierAvecSautPage : ListeRapports.DADSU_ComparateurDadsu_Fichier), infosLogicielPaie, dejaBloque)
        {
            _infosLogicielPaie = infosLogicielPaie;
            _paieMainManager = dadsu.MainManager;
            _dadsuPaieManager = dadsuPaieManager;
            _dadsu = dadsu;
            _parametres = parametres;
            _typeExport = typeExport;
            _listeRubriquesCahierTechnique = null;
            // With a manager already loaded, its catalogue is reused; otherwise a catalogue is
            // built for the declaration's version and message and its XML definitions are read.
            if (_dadsuPaieManager != null)
            {
                _listeRubriquesCahierTechnique = _dadsuPaieManager.Dadsu.ListeRubriquesCahierTechnique;
            }
            else
            {
                DADSUCahierTechnique cahierTechnique = new DADSUCahierTechnique(DADSUPaieHelper.GetVersionCahier(_dadsu));
                cahierTechnique.LectureXMLs(null, DADSUPaieHelper.GetMessage(_dadsu));
                _listeRubriquesCahierTechnique = cahierTechnique.ListeRubriquesCahierTechnique;
            }

            // A failed or cancelled load stops construction here, so no data source or parameter
            // is added to the report.
            Cancelled = !InitListParameters(asyncProgress);
            if (Cancelled)
                return;

            // The data source names must match the dataset names in the chosen report definition:
            // the flat line list for export, the group list for print.
            if (_typeExport == EditionDADSUHelper.TypeExport.Xls)
                Report.DataSources.Add(new ReportDataSource("AlteTra_Model_DeclarationDADSU_Edition_ComparateurDadsuGroupeLigne", _listeRubriquesTotaleExport));
            else
                Report.DataSources.Add(new ReportDataSource("ListeGroupeComparateurDadsu", _listGroupesComparateurDadsu));

            AddParametre("Titre", titre);
            AddParametre("Societe", EditionDADSUHelper.GetNomSocieteRaisonSociale(_paieMainManager));

            // Empty unless there are several fractions; for example fraction 2 of 3 gives
            // "Fraction 2/3".
            string fraction = (dadsu.NombreFractions > 1) ? string.Format("Fraction {0}/{1}", dadsu.NumeroFraction.ToString(), dadsu.NombreFractions) : "";

            // Gives "Du <start> au <end> " followed by the fraction text. When there is no
            // fraction, the string ends with a trailing space.
            AddParametre("Periode", "Du " + dadsu.DateDebut.ToString("dd/MM/yyyy", DateTimeFormatInfo.CurrentInfo) + " au " + dadsu.DateFin.ToString("dd/MM/yyyy", DateTimeFormatInfo.CurrentInfo) + " " + fraction);
            AddParametre("Nature", UbiCSharpEnum.GetLocalizedLabel(dadsu.Message) + " - " + UbiCSharpEnum.GetLocalizedLabel(dadsu.TypeDeclaration));
            AddParametre("NomEditeur", EditionDADSUHelper.GetNomEditeurLogiciel(infosLogicielPaie));
            AddParametre("DetailPeriodeActivite", parametres.DetailPeriodesActivites.ToString());
            AddParametre("EcartValeur", parametres.EcartValeur.ToString());
            AddParametre("ChangePageParValeur", parametres.ChangePageParValeur.ToString());
        }

        /// <summary>
        /// Order matters: the rubrique lists must exist before InitSalariesValeurs, because each
        /// employee's loader reads them through GetRubriquesDemandees and GetCalculDadsusDemandes.
        /// Returns false when loading was cancelled or failed.
        /// </summary>
        private bool InitListParameters(byte asyncProgress)
        {
            InitListesRubriques();

            if (!InitSalariesValeurs(asyncProgress))
                return false;

            // Print mode: one group per enabled theme in a fixed order. Each group's position plus
            // one is the NumLigne that later selects it.
            if (_typeExport == EditionDADSUHelper.TypeExport.Aucun)
            {
                if (_parametres.ImprimeBasesSecu)
                    _listGroupesComparateurDadsu.Add(new ComparateurDadsuGroupe("Bases Sécurité Sociale", _salariesValeurs, _listeRubriquesBasesSecu, _parametres));

                if (_parametres.ImprimeBasesImpots)
                    _listGroupesComparateurDadsu.Add(new ComparateurDadsuGroupe("Bases impôts", _salariesValeurs, _listeRubriquesBasesImpots, _parametres));

                if (_parametres.ImprimeReductionFillon)
                    _listGroupesComparateurDadsu.Add(new ComparateurDadsuGroupe("Réduction Fillon", _salariesValeurs, _listeRubriquesReductionFillon, _parametres));

                if (_parametres.ImprimeReductionCICE)
                    _listGroupesComparateurDadsu.Add(new ComparateurDadsuGroupe("Réduction CICE", _salariesValeurs, _listeRubriquesReductionCice, _parametres));

                if (_parametres.ImprimeExonerationTepa)
                    _listGroupesComparateurDadsu.Add(new ComparateurDadsuGroupe("Exonérations TEPA", _salariesValeurs, _listeRubriquesExonerationTepa, _parametres));

                if (_parametres.ImprimeHeures)
                    _listGroupesComparateurDadsu.Add(new ComparateurDadsuGroupe("Heures", _salariesValeurs, _listeRubriquesHeures, _parametres));

                if (_parametres.ImprimeAutresRubriques)
                {
                    // Extra rubriques are split into untitled groups of at most four. For example,
                    // 10 rubriques give groups starting at 0, 4 and 8, holding 4, 4 and min(10 -
                    // 8, 4) = 2 rubriques.
                    for (int i = 0; i < _listeRubriquesAutresValeurs.Count; i += 4)
                    {
                        int nbre = System.Math.Min(_listeRubriquesAutresValeurs.Count - i, 4);
                        List<ComparateurDadsuRubrique> liste = _listeRubriquesAutresValeurs.GetRange(i, nbre);
                        _listGroupesComparateurDadsu.Add(new ComparateurDadsuGroupe(null, _salariesValeurs, liste, _parametres));
                    }
                }
            }
            else
            {
                // Any other export type merges every enabled theme into one untitled group, in the
                // same theme order as print mode, and keeps only that group's lines.
                List<ComparateurDadsuRubrique> liste = new List<ComparateurDadsuRubrique>();
                if (_parametres.ImprimeBasesSecu)
                    liste.AddRange(_listeRubriquesBasesSecu);
                if (_parametres.ImprimeBasesImpots)
                    liste.AddRange(_listeRubriquesBasesImpots);
                if (_parametres.ImprimeReductionFillon)
                    liste.AddRange(_listeRubriquesReductionFillon);
                if (_parametres.ImprimeReductionCICE)
                    liste.AddRange(_listeRubriquesReductionCice);
                if (_parametres.ImprimeExonerationTepa)
                    liste.AddRange(_listeRubriquesExonerationTepa);
                if (_parametres.ImprimeHeures)
                    liste.AddRange(_listeRubriquesHeures);
                if (_parametres.ImprimeAutresRubriques)
                    liste.AddRange(_listeRubriquesAutresValeurs);
                ComparateurDadsuGroupe groupe = new ComparateurDadsuGroupe(null, _salariesValeurs, liste, _parametres);

                _listeRubriquesTotaleExport = groupe.ComparateurDadsuGroupeLignes;
            }

            // The employee list is released here; from now on the groups and lines built above are
            // the only holders of these values.
            _salariesValeurs = null;
            return true;
        }

        /// <summary>
        /// Each initialiser sets its list to null when its theme is not requested, which is what
        /// the null checks in the Get...Demand... methods rely on.
        /// </summary>
        private void InitListesRubriques()
        {
            InitListesRubriquesBasesSecu();
            InitListesRubriquesBasesImpots();
            InitListesRubriquesReductionFillon();
            InitListesRubriquesReductionCice();
            InitListesRubriquesExonerationTepa();
            InitListesRubriquesHeures();
            InitListesRubriquesAutresValeurs();
        }

        /// <summary>
        /// Looks up the catalogue entry for a rubrique code. The result can be null, which
        /// GetRubriques later filters out.
        /// </summary>
        private SxxBase GetSxxBase(string numero)
        {
            return _listeRubriquesCahierTechnique.FindDonneeByNumero(numero);
        }

        /// <summary>
        /// Pairs a code and label with its catalogue entry, and states whether the value belongs to
        /// the employee or to the activity period.
        /// </summary>
        private ComparateurDadsuRubrique GetItem(string numero, string libelle, ComparateurDadsuRubrique.ParentProcheEnum parentProche)
        {
            return new ComparateurDadsuRubrique(GetSxxBase(numero), numero, libelle, _parametres.AvecNumeroRubrique, parentProche);
        }

        /// <summary>
        /// Public code list that matches InitListesRubriquesBasesSecu: from version V01X06 on, the
        /// last code is S48.G10.00.018 instead of S48.G10.00.019.
        /// </summary>
        public static List<string> GetListeRubriquesBasesSecu(VersionDADSU version)
        {
            if (version >= VersionDADSU.V01X06)
                return new List<string> { "S40.G28.05.029.001", "S40.G28.05.030.001", "S40.G30.04.001", "S48.G10.00.018" };
            return new List<string> { "S40.G28.05.029.001", "S40.G28.05.030.001", "S40.G30.04.001", "S48.G10.00.019" };
        }

        /// <summary>
        /// The fourth rubrique depends on the declaration version in the same way as
        /// GetListeRubriquesBasesSecu, so both must change together.
        /// </summary>
        private void InitListesRubriquesBasesSecu()
        {
            if (!_parametres.ImprimeBasesSecu)
            {
                _listeRubriquesBasesSecu = null;
                return;
            }

            _listeRubriquesBasesSecu = new List<ComparateurDadsuRubrique>();
            _listeRubriquesBasesSecu.Add(GetItem("S40.G28.05.029.001", "Base SS Brute", ComparateurDadsuRubrique.ParentProcheEnum.PeriodeActivite));
            _listeRubriquesBasesSecu.Add(GetItem("S40.G28.05.030.001", "Base SS Plafonnée", ComparateurDadsuRubrique.ParentProcheEnum.PeriodeActivite));
            _listeRubriquesBasesSecu.Add(GetItem("S40.G30.04.001", "Base CSG", ComparateurDadsuRubrique.ParentProcheEnum.PeriodeActivite));

            if (_parametres.GetVersionDadsu() >= VersionDADSU.V01X06)
                _listeRubriquesBasesSecu.Add(GetItem("S48.G10.00.018", "Brut Pôle Emploi", ComparateurDadsuRubrique.ParentProcheEnum.PeriodeActivite));
            else
                _listeRubriquesBasesSecu.Add(GetItem("S48.G10.00.019", "Brut Pôle Emploi", ComparateurDadsuRubrique.ParentProcheEnum.PeriodeActivite));
        }

        /// <summary>
        /// Same four codes, in the same order, as InitListesRubriquesBasesImpots, with no
        /// dependence on version.
        /// </summary>
        public static List<string> GetListeRubriquesBasesImpots()
        {
            List<string> liste = new List<string>();
            liste.Add("S40.G40.00.035.001");
            liste.Add("S40.G40.00.063.001");
            liste.Add("S40.G40.00.058.001");
            liste.Add("S40.G40.05.037.001");
            return liste;
        }

        private void InitListesRubriquesBasesImpots()
        {
            if (!_parametres.ImprimeBasesImpots)
            {
                _listeRubriquesBasesImpots = null;
                return;
            }

            _listeRubriquesBasesImpots = new List<ComparateurDadsuRubrique>();
            _listeRubriquesBasesImpots.Add(GetItem("S40.G40.00.035.001", "Brut fiscal", ComparateurDadsuRubrique.ParentProcheEnum.PeriodeActivite));
            _listeRubriquesBasesImpots.Add(GetItem("S40.G40.00.063.001", "Revenus d’activités", ComparateurDadsuRubrique.ParentProcheEnum.PeriodeActivite));
            _listeRubriquesBasesImpots.Add(GetItem("S40.G40.00.058.001", "Montant Taxe salaire", ComparateurDadsuRubrique.ParentProcheEnum.PeriodeActivite));
            _listeRubriquesBasesImpots.Add(GetItem("S40.G40.05.037.001", "Avantage en nature", ComparateurDadsuRubrique.ParentProcheEnum.PeriodeActivite));
        }

        /// <summary>
        /// Three version bands: up to V01X06 the S65 codes; from above V01X06 to below V01X09 four
        /// S40 codes; from V01X09 on three S40 codes.
        /// </summary>
        public static List<string> GetListeRubriquesReductionFillon(VersionDADSU version)
        {
            if (version <= VersionDADSU.V01X06)
                return new List<string> { "S65.G30.40.001", "S65.G30.40.002", "S65.G30.40.003" };
            if (version < VersionDADSU.V01X09)
                return new List<string> { "S40.G30.40.001", "S40.G30.40.002", "S40.G30.40.003", "S40.G30.40.004" };
            return new List<string> { "S40.G30.40.001", "S40.G30.40.002", "S40.G30.40.003" };
        }

        /// <summary>
        /// Returns the two CICE codes used by InitListesRubriquesReductionCice.
        /// </summary>
        public static List<string> GetListeRubriquesreductionCICE(VersionDADSU version)
        {
            return new List<string> { "S40.G30.40.005", "S40.G30.40.006" };
        }

        /// <summary>
        /// Follows the version bands of GetListeRubriquesReductionFillon. The S65 rubriques are
        /// attached to the employee, while the S40 rubriques are attached to the activity period.
        /// </summary>
        private void InitListesRubriquesReductionFillon()
        {
            if (!_parametres.ImprimeReductionFillon)
            {
                _listeRubriquesReductionFillon = null;
                return;
            }

            _listeRubriquesReductionFillon = new List<ComparateurDadsuRubrique>();
            if (_parametres.GetVersionDadsu() <= VersionDADSU.V01X06)
            {
                _listeRubriquesReductionFillon.Add(GetItem("S65.G30.40.001", "SMIC utilisé", ComparateurDadsuRubrique.ParentProcheEnum.Salarie));
                _listeRubriquesReductionFillon.Add(GetItem("S65.G30.40.002", "Rémunération retenue", ComparateurDadsuRubrique.ParentProcheEnum.Salarie));
                _listeRubriquesReductionFillon.Add(GetItem("S65.G30.40.003", "Réduction appliquée", ComparateurDadsuRubrique.ParentProcheEnum.Salarie));
            }
            else
            {
                _listeRubriquesReductionFillon.Add(GetItem("S40.G30.40.001", "SMIC utilisé"
                    , ComparateurDadsuRubrique.ParentProcheEnum.PeriodeActivite));
                _listeRubriquesReductionFillon.Add(GetItem("S40.G30.40.002", "Rémunération retenue"
                    , ComparateurDadsuRubrique.ParentProcheEnum.PeriodeActivite));
                _listeRubriquesReductionFillon.Add(GetItem("S40.G30.40.003", "Réduction appliquée"
                    , ComparateurDadsuRubrique.ParentProcheEnum.PeriodeActivite));

                // The fourth S40 rubrique is added only below V01X09, which gives four items in
                // the middle band and three from V01X09 on.
                if (_parametres.GetVersionDadsu() < VersionDADSU.V01X09)
                {
                    // les rubriques suivantes ne doivent être affichées que pour les version < DADS4VersionInterne5
                    _listeRubriquesReductionFillon.Add(GetItem("S40.G30.40.004", "Rémunération temps de pause ..."
                        , ComparateurDadsuRubrique.ParentProcheEnum.PeriodeActivite));
                }
            }
        }

        private void InitListesRubriquesReductionCice()
        {
            if (!_parametres.ImprimeReductionCICE)
            {
                _listeRubriquesReductionCice = null;
                return;
            }

            _listeRubriquesReductionCice = new List<ComparateurDadsuRubrique>();
            _listeRubriquesReductionCice.Add(GetItem("S40.G30.40.005", "SMIC CICE"
                , ComparateurDadsuRubrique.ParentProcheEnum.PeriodeActivite));
            _listeRubriquesReductionCice.Add(GetItem("S40.G30.40.006", "Rémunération retenue CICE"
                , ComparateurDadsuRubrique.ParentProcheEnum.PeriodeActivite));
        }

        /// <summary>
        /// Below V01X08 the first rubrique is included as well; from V01X08 on only the last two
        /// remain. InitListesRubriquesExonerationTepa applies the same rule.
        /// </summary>
        public static List<string> GetListeRubriquesExonerationTepa(VersionDADSU version)
        {
            if (version < VersionDADSU.V01X08)
                return new List<string> { "S40.G30.35.004.001", "S40.G30.35.005.001", "S40.G30.36.003" };

            return new List<string> { "S40.G30.35.005.001", "S40.G30.36.003" };
        }

        private void InitListesRubriquesExonerationTepa()
        {
            if (!_parametres.ImprimeExonerationTepa)
            {
                _listeRubriquesExonerationTepa = null;
                return;
            }

            _listeRubriquesExonerationTepa = new List<ComparateurDadsuRubrique>();
            // Must match GetListeRubriquesExonerationTepa for the same version threshold.
            if (_parametres.GetVersionDadsu() < VersionDADSU.V01X08)
            {
                _listeRubriquesExonerationTepa.Add(GetItem("S40.G30.35.004.001", "Réduction (salariale)", ComparateurDadsuRubrique.ParentProcheEnum.PeriodeActivite));
                _listeRubriquesExonerationTepa.Add(GetItem("S40.G30.35.005.001", "Déduction (patronale)", ComparateurDadsuRubrique.ParentProcheEnum.PeriodeActivite));
                _listeRubriquesExonerationTepa.Add(GetItem("S40.G30.36.003", "Nombre", ComparateurDadsuRubrique.ParentProcheEnum.PeriodeActivite));
            }
            else
            {
                _listeRubriquesExonerationTepa.Add(GetItem("S40.G30.35.005.001", "Déduction (patronale)", ComparateurDadsuRubrique.ParentProcheEnum.PeriodeActivite));
                _listeRubriquesExonerationTepa.Add(GetItem("S40.G30.36.003", "Nombre", ComparateurDadsuRubrique.ParentProcheEnum.PeriodeActivite));
            }
        }

        /// <summary>
        /// Same four hour codes, in the same order, as InitListesRubriquesHeures.
        /// </summary>
        public static List<string> GetListeRubriquesHeures()
        {
            List<string> liste = new List<string>();
            liste.Add("S40.G15.00.022.001");
            liste.Add("S40.G15.00.022.002");
            liste.Add("S40.G15.00.003");
            liste.Add("S40.G25.00.029");
            return liste;
        }

        private void InitListesRubriquesHeures()
        {
            if (!_parametres.ImprimeHeures)
            {
                _listeRubriquesHeures = null;
                return;
            }

            _listeRubriquesHeures = new List<ComparateurDadsuRubrique>();
            _listeRubriquesHeures.Add(GetItem("S40.G15.00.022.001", "Heures travaillées", ComparateurDadsuRubrique.ParentProcheEnum.PeriodeActivite));
            _listeRubriquesHeures.Add(GetItem("S40.G15.00.022.002", "Heures travaillées (sans HS, HC, …)", ComparateurDadsuRubrique.ParentProcheEnum.PeriodeActivite));
            _listeRubriquesHeures.Add(GetItem("S40.G15.00.003", "Heures payées", ComparateurDadsuRubrique.ParentProcheEnum.PeriodeActivite));
            _listeRubriquesHeures.Add(GetItem("S40.G25.00.029", "Heures AT", ComparateurDadsuRubrique.ParentProcheEnum.PeriodeActivite));
        }

        /// <summary>
        /// The user-chosen rubriques are sorted by parent. Those inside the activity group
        /// S40.G01.00 attach to the activity period, and all others attach to the employee.
        /// </summary>
        private void InitListesRubriquesAutresValeurs()
        {
            if (!_parametres.ImprimeAutresRubriques)
            {
                _listeRubriquesAutresValeurs = null;
                return;
            }

            // If no catalogue is available the list stays unassigned, even when the option is on.
            if (_listeRubriquesCahierTechnique != null)
            {
                var blocActivite = _listeRubriquesCahierTechnique.FindGroupeByNumero("S40.G01.00");
                _listeRubriquesAutresValeurs = new List<ComparateurDadsuRubrique>();
                foreach (SxxBase sxxBase in _parametres.AutresRubriques)
                {
                    ComparateurDadsuRubrique.ParentProcheEnum parentProche = ComparateurDadsuRubrique.ParentProcheEnum.Salarie;
                    // EstParent tests whether the rubrique code lies under the activity group; if
                    // it does not, the default employee parent is kept.
                    if (blocActivite.EstParent(sxxBase.Numero))
                        parentProche = ComparateurDadsuRubrique.ParentProcheEnum.PeriodeActivite;
                    _listeRubriquesAutresValeurs.Add(new ComparateurDadsuRubrique(sxxBase, _parametres.AvecNumeroRubrique, parentProche));
                }
            }
        }

        /// <summary>
        /// Load callback used when this helper builds its own manager. It reacts only to employee
        /// groups S30.G01.00 and collects the values of requested employees while the file is read.
        /// </summary>
        private void EditionCallback(
            DADSUGroupeCached groupeCached,
            RubriqueGroupe groupeLu,
            UbiErrorContainer errorContainer, ref LectureCallBackArgs args)
        {
            // Every other group read from the file is ignored here.
            if (groupeLu.Numero != "S30.G01.00")
                return;

            // Reads the field that InitSalariesValeurs has just set to the manager doing the
            // loading, so that field must not be null during this call.
            FSalarie salarie = _dadsuPaieManager.Dadsu.FindSalarie(groupeLu);

            // Employees filtered out by the parameters get no values at all.
            if (!_parametres.IsSalarieDemande(salarie))
                return;

            // All employees share the same cached rubrique and catalogue lists.
            ComparateurDadsuSalarieValeurs salarieAvecValeurs = new ComparateurDadsuSalarieValeurs(_paieMainManager, _dadsuPaieManager, salarie, GetRubriquesDemandees(), GetCalculDadsusDemandes());
            _salariesValeurs.Add(salarieAvecValeurs);
        }

        /// <summary>
        /// Walks the employees already loaded in the manager, reports progress, and builds values
        /// for those requested. Returns false if the user stops or cancels.
        /// </summary>
        private bool PrepareListes(byte asyncProgress)
        {
            int nbSalarie = 0;
            List<FSalarie> listeTotaleSalaries = _dadsuPaieManager.Dadsu.GetAllSalaries();
            foreach (FSalarie salarie in listeTotaleSalaries)
            {
                nbSalarie++;
                // Progress is shown only when asyncProgress is 1; any other value skips the
                // display.
                if (asyncProgress == 1)
                {
                    string libelle = string.Format("Préparation de l'édition, salarié {0}/{1} ...", nbSalarie, listeTotaleSalaries.Count);
                    // Integer division happens before the cast. For example, employee 3 of 7 gives
                    // 300 / 7 = 42, so the truncation has no further effect.
                    int avanvement = (int)System.Math.Truncate((decimal)(nbSalarie * 100 / listeTotaleSalaries.Count));
                    if (AffichageProgression.Progression_SetInfosAvancementAndStop(asyncProgress, libelle, avanvement))
                        return false;
                }

                // Same filter as EditionCallback, so both loading paths select the same employees.
                if (_parametres.IsSalarieDemande(salarie))
                {
                    ComparateurDadsuSalarieValeurs salarieAvecValeurs = new ComparateurDadsuSalarieValeurs(_paieMainManager, _dadsuPaieManager, salarie, GetRubriquesDemandees(), GetCalculDadsusDemandes());
                    _salariesValeurs.Add(salarieAvecValeurs);
                }
            }

            // A cancel that arrives after the last progress update is still caught here.
            return !AffichageProgression.Progression_GetCancelled(asyncProgress);
        }

        /// <summary>
        /// Fills the employee values. It uses the given manager if there is one; otherwise it
        /// builds a temporary manager, loads the declaration through the callback, and then drops
        /// it.
        /// </summary>
        private bool InitSalariesValeurs(byte asyncProgress)
        {
            _salariesValeurs = new List<ComparateurDadsuSalarieValeurs>();

            // With an existing manager the data is already in memory, so walking its employees is
            // enough.
            if (_dadsuPaieManager != null)
            {
                if (!PrepareListes(asyncProgress))
                {
                    return false;
                }
            }
            else
            {
                // Computed before loading; below V01X06 the loaded employees are also walked
                // through PrepareListes once loading ends.
                bool dejaClone = _dadsu.VersionInterne < (int)VersionDADSU.V01X06;
                _dadsuPaieManager = new DADSUPaieManager(_dadsu, _infosLogicielPaie);
                // While this runs, the field holds the temporary manager so that EditionCallback
                // can reach it. On failure the field is reset to null before returning.
                if (!_dadsuPaieManager.ChargementClient_PourEdition<LectureCallBackArgs>(_infosLogicielPaie.MarqueLogicielPaie, null, EditionCallback, asyncProgress))
                {
                    _dadsuPaieManager = null;
                    return false;
                }

                // For older versions, every loaded employee also goes through PrepareListes, in
                // addition to whatever the callback collected.
                if (dejaClone)
                {
                    if (!PrepareListes(asyncProgress))
                    {
                        _dadsuPaieManager = null;
                        return false;
                    }
                }
                // The temporary manager is dropped so that this helper does not hold the whole
                // loaded declaration after construction.
                _dadsuPaieManager = null;
            }

            // The shared caches are emptied and released once every employee has been built; later
            // calls would rebuild them from the theme lists.
            if (_listeRubriquesAvecCalculDadsusDemandees != null)
            {
                _listeRubriquesAvecCalculDadsusDemandees.Clear();
                _listeRubriquesAvecCalculDadsusDemandees = null;
            }
            if (_listeRubriquesDemandees != null)
            {
                _listeRubriquesDemandees.Clear();
                _listeRubriquesDemandees = null;
            }
            return true;
        }

        /// <summary>
        /// Builds the union of every enabled theme list in a fixed order on the first call. Later
        /// calls return the same instance until InitSalariesValeurs releases it.
        /// </summary>
        private List<ComparateurDadsuRubrique> GetRubriquesDemandees()
        {
            if (_listeRubriquesDemandees == null)
            {
                _listeRubriquesDemandees = new List<ComparateurDadsuRubrique>();
                if (_listeRubriquesBasesSecu != null)
                    _listeRubriquesDemandees.AddRange(_listeRubriquesBasesSecu);
                if (_listeRubriquesBasesImpots != null)
                    _listeRubriquesDemandees.AddRange(_listeRubriquesBasesImpots);
                if (_listeRubriquesReductionFillon != null)
                    _listeRubriquesDemandees.AddRange(_listeRubriquesReductionFillon);
                if (_listeRubriquesReductionCice != null)
                    _listeRubriquesDemandees.AddRange(_listeRubriquesReductionCice);
                if (_listeRubriquesExonerationTepa != null)
                    _listeRubriquesDemandees.AddRange(_listeRubriquesExonerationTepa);
                if (_listeRubriquesHeures != null)
                    _listeRubriquesDemandees.AddRange(_listeRubriquesHeures);
                // Unlike the themes above, this one is gated on the option rather than on a null
                // check.
                if (_parametres.ImprimeAutresRubriques)
                    _listeRubriquesDemandees.AddRange(_listeRubriquesAutresValeurs);
            }
            return _listeRubriquesDemandees;
        }

        /// <summary>
        /// Same lazy union as GetRubriquesDemandees, but of catalogue entries. The extra rubriques
        /// are taken directly from the parameters, since they already are catalogue entries.
        /// </summary>
        private List<SxxBase> GetCalculDadsusDemandes()
        {
            if (_listeRubriquesAvecCalculDadsusDemandees == null)
            {
                _listeRubriquesAvecCalculDadsusDemandees = new List<SxxBase>();
                if (_listeRubriquesBasesSecu != null)
                    _listeRubriquesAvecCalculDadsusDemandees.AddRange(GetRubriques(_listeRubriquesBasesSecu));
                if (_listeRubriquesBasesImpots != null)
                    _listeRubriquesAvecCalculDadsusDemandees.AddRange(GetRubriques(_listeRubriquesBasesImpots));
                if (_listeRubriquesReductionFillon != null)
                    _listeRubriquesAvecCalculDadsusDemandees.AddRange(GetRubriques(_listeRubriquesReductionFillon));
                if (_listeRubriquesReductionCice != null)
                    _listeRubriquesAvecCalculDadsusDemandees.AddRange(GetRubriques(_listeRubriquesReductionCice));
                if (_listeRubriquesExonerationTepa != null)
                    _listeRubriquesAvecCalculDadsusDemandees.AddRange(GetRubriques(_listeRubriquesExonerationTepa));
                if (_listeRubriquesHeures != null)
                    _listeRubriquesAvecCalculDadsusDemandees.AddRange(GetRubriques(_listeRubriquesHeures));
                if (_parametres.ImprimeAutresRubriques)
                    _listeRubriquesAvecCalculDadsusDemandees.AddRange(_parametres.AutresRubriques);
            }
            return _listeRubriquesAvecCalculDadsusDemandees;
        }

        /// <summary>
        /// Keeps only the items whose catalogue entry was found, so a code missing from the
        /// catalogue is printed but nothing is requested for it.
        /// </summary>
        private List<SxxBase> GetRubriques(List<ComparateurDadsuRubrique> rubriquesImprimees)
        {
            List<SxxBase> rubriquesRecherches = new List<SxxBase>();
            foreach (ComparateurDadsuRubrique item in rubriquesImprimees)
            {
                if (item.Rubrique != null)
                    rubriquesRecherches.Add(item.Rubrique);
            }
            return rubriquesRecherches;
        }

        /// <summary>
        /// Loads the subreport definition, then subscribes the handler that supplies each group's
        /// lines.
        /// </summary>
        protected override void ChargeSousRapports()
        {
            base.ChargeSousRapports();
            Report.LoadSubreportDefinition(ListeRapports.DADSU_ComparateurDadsu_SousRapport, ListeRapports.GetReportDefinition(ListeRapports.DADSU_ComparateurDadsu_SousRapport_Fichier));
            // Without this subscription the subreport would receive no data.
            Report.SubreportProcessing += new SubreportProcessingEventHandler(SubReportProcessing);
        }

        /// <summary>
        /// Empties and releases every theme list and the group list; each list is checked for null
        /// first, because themes that are turned off were never created.
        /// </summary>
        private void LibereListes()
        {
            if (_listeRubriquesBasesSecu != null)
            {
                _listeRubriquesBasesSecu.Clear();
                _listeRubriquesBasesSecu = null;
            }
            if (_listeRubriquesBasesImpots != null)
            {
                _listeRubriquesBasesImpots.Clear();
                _listeRubriquesBasesImpots = null;
            }
            if (_listeRubriquesReductionFillon != null)
            {
                _listeRubriquesReductionFillon.Clear();
                _listeRubriquesReductionFillon = null;
            }
            if (_listeRubriquesReductionCice != null)
            {
                _listeRubriquesReductionCice.Clear();
                _listeRubriquesReductionCice = null;
            }
            if (_listeRubriquesExonerationTepa != null)
            {
                _listeRubriquesExonerationTepa.Clear();
                _listeRubriquesExonerationTepa = null;
            }
            if (_listeRubriquesHeures != null)
            {
                _listeRubriquesHeures.Clear();
                _listeRubriquesHeures = null;
            }
            if (_listeRubriquesAutresValeurs != null)
            {
                _listeRubriquesAutresValeurs.Clear();
                _listeRubriquesAutresValeurs = null;
            }
            if (_listGroupesComparateurDadsu != null)
            {
                _listGroupesComparateurDadsu.Clear();
                _listGroupesComparateurDadsu = null;
            }
        }

        /// <summary>
        /// Frees the group rendered by the previous subreport call, so only the group being
        /// rendered stays loaded. The first call returns early, because no group has been shown
        /// yet.
        /// </summary>
        private void SupprimeObjetsImprimes()
        {
            if (_firstSubReportProcessing)
            {
                _firstSubReportProcessing = false;
                return;
            }

            // This uses the index kept from the previous call, before SubReportProcessing
            // overwrites it.
            ComparateurDadsuGroupe groupe = _listGroupesComparateurDadsu[_numeroGroupeImprime];
            
            groupe.LibereDonnees();

            // After every 100 freed groups, a wider memory release runs and the counter restarts.
            _count++;
            if (_count == 100)
            {
                DADSUPaieHelper.LibereMemoire();
                _count = 0;
            }
        }

        /// <summary>
        /// Returns the first value of the subreport's NumLigne parameter as an integer, or -1 when
        /// that parameter is absent.
        /// </summary>
        int GetMontantControleLigne(SubreportProcessingEventArgs e)
        {
            foreach (ReportParameterInfo parameter in e.Parameters)
            {
                if (parameter.Name == "NumLigne")
                {
                    return System.Convert.ToInt32(parameter.Values[0]);
                }
            }
            return -1;
        }

        /// <summary>
        /// Each subreport instance receives the lines of the group chosen by NumLigne.
        /// </summary>
        protected override void SubReportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            // Freeing runs before the new index is read, so it always targets the group from the
            // previous call.
            SupprimeObjetsImprimes();

            var numLigne = GetMontantControleLigne(e);
            // With no NumLigne, no data source is added; the freeing above has still run.
            if (numLigne < 0)
                return;

            // NumLigne is one-based; for example NumLigne 3 selects index 2, which is the third
            // group added in InitListParameters.
            _numeroGroupeImprime = numLigne - 1;
            ComparateurDadsuGroupe groupe = _listGroupesComparateurDadsu[_numeroGroupeImprime];

            // Every dataset name the subreport asks for receives the same group lines.
            foreach (string name in e.DataSourceNames)
            {
                AddDataSource(e, name, groupe.ComparateurDadsuGroupeLignes);
            }
        }

        /// <summary>
        /// Runs the list release at the point where the base class disposes local data.
        /// </summary>
        protected override void DisposeLocalData()
        {
            LibereListes();
        }

    }
}
