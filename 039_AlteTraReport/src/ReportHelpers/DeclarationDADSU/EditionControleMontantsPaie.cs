/*
 * Builds the payroll amount control edition for a DADS-U declaration, either as a screen report or
 * as an Excel export. The constructor first makes sure a DADSUPaieManager is loaded, then asks the
 * edition manager for one control line per rubrique within the chosen employee and establishment
 * ranges. In export mode it flattens those lines into rows and computes both synthesis lists at
 * once. In screen mode it binds only the lines and answers subreport events: detail subreports get
 * the line matching NumLigne, and the synthesis subreports get totals built on first request and
 * then reused. If progress is cancelled during loading, Cancelled is set and no data source or
 * parameter is added.
 */
using Microsoft.Reporting.WinForms;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDADSU.Edition;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using AlteTra.Model.Main;
using static AlteTra.Model.Main.PaieOutils;
using AlteTra.Report.ReportDesign;
using AlteTra.Report.ReportHelpers.Main;
using Valdera.Kernel.Core;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace AlteTra.Report.ReportHelpers.DeclarationDADSU
{
    public class EditionControleMontantsPaieHelper
    {
        /// <summary>
        /// Static entry point that forwards its arguments in the same order to the internal
        /// constructor, so callers outside the assembly can create the edition.
        /// </summary>
        public static EditionControleMontantsPaie SetLocalReport(byte asyncProgress,
                LocalReport localReport,
                bool dejaBloque,
                string titre,
                DADSUPaieManager dadsuPaieManager,
                IDADSU dadsu,
                InfosLogicielPaie infosLogicielPaie,
                List<SxxBase> listeRubriquesAvecCalculDADSU,
                bool salaries,
                string codeSalarieDebut,
                string codeSalarieFin,
                bool etablissements,
                string nicEtablissementDebut,
                string nicEtablissementFin,
                bool inclureMontantsAZero,
                bool detailBulletins,
                bool SyntheseRubriques,
                EditionDADSUHelper.TypeExport typeExport)
        {
            return new EditionControleMontantsPaie(asyncProgress,
                localReport,
                dejaBloque,
                titre,
                dadsuPaieManager,
                dadsu,
                infosLogicielPaie,
                listeRubriquesAvecCalculDADSU,
                salaries,
                codeSalarieDebut,
                codeSalarieFin,
                etablissements,
                nicEtablissementDebut,
                nicEtablissementFin,
                inclureMontantsAZero,
                detailBulletins,
                SyntheseRubriques,
                typeExport
                );
        }
    }

    public class EditionControleMontantsPaie : EditionInReportViewer
    {
        /// <summary>
        /// One flat export row, holding one value of a rubrique or of a constant, together with the
        /// rubrique and employee it belongs to, so the Excel layout can list every value on its own
        /// line.
        /// </summary>
        public class CtrlMtPaieSalarieRubriqueConstanteExport
        {
            /// <summary>
            /// Backing store for AncetrePeriodeLabel. The property has only a setter, so the value
            /// is reachable only through this field.
            /// </summary>
            private string _ancetrePeriodeLabel;

            public string TypeRubriqueConstante { get; set; }

            public string RubriqueEtNumeroLabel { get; set; }

            public string CodeRubrique { get; set; }

            public string LibelleRubrique { get; set; }

            public string NomSalarie { get; set; }

            public string PrenomSalarie { get; set; }

            public string CodeSalarie { get; set; }

            public string AncetrePeriodeLabel { set { _ancetrePeriodeLabel = value; } }

            public string AncetreSubLabel { get; set; }

            public string Sens { get; set; }

            public string Code { get; set; }

            public string Libelle { get; set; }

            public string DateDebut { get; set; }

            public string DateFin { get; set; }

            public decimal Valeur { get; set; }
        }

        /// <summary>
        /// Either received from the caller or created and loaded by the constructor; it supplies
        /// the employees, establishments and payroll data used by every list below.
        /// </summary>
        readonly DADSUPaieManager _dadsuPaieManager;
        InfosLogicielPaie _infosLogicielPaie;
        readonly List<SxxBase> _listeRubriquesAvecCalculDADSU;
        readonly bool _salaries;
        readonly string _codeSalarieDebut;
        readonly string _codeSalarieFin;
        readonly bool _etablissements;
        readonly string _nicEtablissementDebut;
        readonly string _nicEtablissementFin;
        readonly bool _inclureMontantsAZero;
        readonly bool _detailBulletins;
        readonly bool _syntheseRubriques;

        /// <summary>
        /// Control lines in report order. SubReportProcessing indexes into this list with NumLigne
        /// minus one, so its order must match the rows the main report renders.
        /// </summary>
        List<ICtrlMtPaieRubrique> _listCtrlMtPaieSalarieRubrique = new List<ICtrlMtPaieRubrique>();
        List<CtrlMtPaieSalarieRubriqueConstanteExport> _listCtrlMtPaieSalarieRubriqueConstanteExport;
        /// <summary>
        /// Both synthesis lists start out null and are filled at most once: in the constructor for
        /// Excel export, or on the first synthesis subreport event otherwise.
        /// </summary>
        List<ICtrlMtPaieRubriqueTotal> _listCtrlMtPaieTotauxParConstante;
        List<ICtrlMtPaieRubriqueTotal> _listCtrlMtPaieTotauxParRubrique;


        /// <summary>
        /// The report definition is chosen by typeExport: Xls selects the export layout, and any
        /// other value selects the screen layout. The order of steps is fixed. The payroll manager
        /// must be ready before the control lines are built, the lines must exist before they are
        /// flattened or summed, and the data sources must be added before the parameters.
        /// </summary>
        internal EditionControleMontantsPaie(byte asyncProgress,
                LocalReport localReport,
                bool dejaBloque,
                string titre,
                DADSUPaieManager dadsuPaieManager,
                IDADSU dadsu,
                InfosLogicielPaie infosLogicielPaie,
                List<SxxBase> listeRubriquesAvecCalculDADSU,
                bool salaries,
                string codeSalarieDebut,
                string codeSalarieFin,
                bool etablissements,
                string nicEtablissementDebut,
                string nicEtablissementFin,
                bool inclureMontantsAZero,
                bool detailBulletins,
                bool SyntheseRubriques,
                EditionDADSUHelper.TypeExport typeExport
                )
            : base(localReport, typeExport == EditionDADSUHelper.TypeExport.Xls ? ListeRapports.DADSU_CtlMontantsPaieExport_Fichier : ListeRapports.DADSU_CtlMontantsPaie_Fichier, infosLogicielPaie, dejaBloque)
        {            
            // _mainManager is not declared in this class; it is taken from the declaration here
            // and is needed by InitListMtPaieSalarieRubrique and by the synthesis calls.
            _mainManager = dadsu.MainManager;
            _infosLogicielPaie = infosLogicielPaie;
            _listeRubriquesAvecCalculDADSU = listeRubriquesAvecCalculDADSU;
            _salaries = salaries;
            _codeSalarieDebut = codeSalarieDebut;
            _codeSalarieFin = codeSalarieFin;
            _etablissements = etablissements;
            _nicEtablissementDebut = nicEtablissementDebut;
            _nicEtablissementFin = nicEtablissementFin;

            _inclureMontantsAZero = inclureMontantsAZero;
            _detailBulletins = detailBulletins;
            _syntheseRubriques = SyntheseRubriques;

            // With no manager supplied, a new one is created and loaded for the software brand and
            // declaration message. This load runs under the same asyncProgress handle, so a
            // cancellation during it stops construction before any list is built.
            if (dadsuPaieManager == null)
            {
                _dadsuPaieManager = new DADSUPaieManager(dadsu, infosLogicielPaie);
                _dadsuPaieManager.ChargementClient(infosLogicielPaie.MarqueLogicielPaie, dadsu.Message, asyncProgress);

                if (AffichageProgression.Progression_GetCancelled(asyncProgress))
                {
                    Cancelled = true;
                    return;
                }
            }
            else 
            {
                _dadsuPaieManager = dadsuPaieManager;
            }                          

            // A false return means progress was cancelled while the lines were built. The
            // constructor then stops without adding data sources or parameters.
            if(!InitListMtPaieSalarieRubrique(asyncProgress))
            {
                Cancelled = true;
                return;
            }

            if (typeExport == EditionDADSUHelper.TypeExport.Xls)
            {   // initialisation des donnees d'edition pour Export Excel
                // Must run after the control lines exist, because it reads every line to build the
                // flat rows.
                LoadListePourExport();

                Report.DataSources.Add(new ReportDataSource("AlteTra_Report_ReportHelpers_DeclarationDADSU_CtrlMtPaieSalarieRubriqueConstanteExport", _listCtrlMtPaieSalarieRubriqueConstanteExport));

                // At this point the field is still null, so both totals are always computed here
                // in export mode, since the export layout has no subreport events to fill them
                // later.
                if (_listCtrlMtPaieTotauxParRubrique == null)
                {
                    _listCtrlMtPaieTotauxParRubrique = _mainManager.DeclarationDADSUManager.EditionManager.GetListPaieTotauxParRubrique(_listCtrlMtPaieSalarieRubrique, _dadsuPaieManager);
                }
                Report.DataSources.Add(new ReportDataSource("AlteTra_Model_DeclarationDADSU_Edition_ICtrlMtPaieSyntheseParRubrique", _listCtrlMtPaieTotauxParRubrique));

                if (_listCtrlMtPaieTotauxParConstante == null)
                {
                    _listCtrlMtPaieTotauxParConstante = _mainManager.DeclarationDADSUManager.EditionManager.GetListPaieTotauxParCode(_listCtrlMtPaieSalarieRubrique, _listeRubriquesAvecCalculDADSU, _dadsuPaieManager);
                }
                Report.DataSources.Add(new ReportDataSource("AlteTra_Model_DeclarationDADSU_Edition_ICtrlMtPaieRubriqueTotal", _listCtrlMtPaieTotauxParConstante));
            }
            else
            {
                // In screen mode only the lines are bound here. Details and syntheses are supplied
                // per subreport by the processing handlers.
                Report.DataSources.Add(new ReportDataSource("AlteTra_Model_DeclarationDADSU_Edition_ICtrlMtPaieRubrique", _listCtrlMtPaieSalarieRubrique));
            }

            AddParametre("Titre", titre);
            AddParametre("Societe", EditionDADSUHelper.GetNomSocieteRaisonSociale(_mainManager));
            // A fraction label is shown only when the declaration is split. For example,
            // NombreFractions 3 and NumeroFraction 2 give "Fraction 2/3". With a single fraction
            // the text is empty, and Periode ends with a trailing space.
            string message = dadsu.NombreFractions > 1 ? string.Format("Fraction {0}/{1}", dadsu.NumeroFraction.ToString(), dadsu.NombreFractions) : "";
            AddParametre("Periode", "Du " + dadsu.DateDebut.ToString("dd/MM/yyyy", DateTimeFormatInfo.CurrentInfo) + " au " + dadsu.DateFin.ToString("dd/MM/yyyy", DateTimeFormatInfo.CurrentInfo) + " " + message);
            AddParametre("Nature", EditionDADSUHelper.GetMessageDADSU(dadsu));

            // The report receives these options as text, so each bool is sent as "True" or
            // "False".
            AddParametre("InclureMontantsAZero", _inclureMontantsAZero.ToString());
            AddParametre("DetailBulletins", _detailBulletins.ToString());
            AddParametre("SyntheseRubriques", _syntheseRubriques.ToString());

            AddParametre("NomEditeur", EditionDADSUHelper.GetNomEditeurLogiciel(infosLogicielPaie));
        }

        /// <summary>
        /// Rebuilds the export list from scratch. For each control line it adds one row per
        /// rubrique value, tagged "Rubrique", followed by one row per constant value, tagged
        /// "Constante". For example, a line with two values and one constant yields three rows in
        /// that order.
        /// </summary>
        private void LoadListePourExport()
        {
            _listCtrlMtPaieSalarieRubriqueConstanteExport = new List<CtrlMtPaieSalarieRubriqueConstanteExport>();

            foreach (ICtrlMtPaieRubrique rub in _listCtrlMtPaieSalarieRubrique)
            {
                foreach (ICtrlMtPaieRubriqueValeurs rubRep in rub.DonneesRubriques)
                {
                    CtrlMtPaieSalarieRubriqueConstanteExport item = new CtrlMtPaieSalarieRubriqueConstanteExport();
                    {
                        item.TypeRubriqueConstante = "Rubrique";
                        item.RubriqueEtNumeroLabel = rub.RubriqueNumeroEtLabel;
                        item.CodeRubrique = rub.RubDonneePaie.Numero;
                        item.LibelleRubrique = rub.RubDonneePaie.Nom;
                        item.NomSalarie = rub.SalarieNom;
                        item.PrenomSalarie = rub.SalariePrenom;
                        item.CodeSalarie = rub.SalarieCode;
                        item.Sens = rubRep.Sens;
                        item.Code = rubRep.Code;
                        item.Libelle = rubRep.Libelle;
                        item.DateDebut = rubRep.DateDebut;
                        item.DateFin = rubRep.DateFin;
                        item.Valeur = rubRep.Valeur;                        
                        // The period label is built from the date strings exactly as the value
                        // object provides them, with no reformatting.
                        item.AncetrePeriodeLabel = "Période du " + item.DateDebut + " au " + item.DateFin;
                        // A sub-label of "?" leaves AncetreSubLabel null and skips the employee
                        // fallback. Otherwise the label is copied, and any empty employee name,
                        // first name or code is taken from the attached calculation data, if there
                        // is any.
                        if (rubRep.AncetreSubLabel != "?")
                        {
                            item.AncetreSubLabel = rubRep.AncetreSubLabel;
                            
                            if (rubRep.CalculDonnee != null)
                            {
                                if (string.IsNullOrEmpty(item.PrenomSalarie))
                                {
                                    item.PrenomSalarie = rubRep.CalculDonnee.PrenomSalarie;
                                }
                                if (string.IsNullOrEmpty(item.CodeSalarie))
                                {
                                    item.CodeSalarie = rubRep.CalculDonnee.CodeSalarie;
                                }
                                if (string.IsNullOrEmpty(item.NomSalarie))
                                {
                                    item.NomSalarie = rubRep.CalculDonnee.NomSalarie;
                                }
                            }
                        }
                    }
                    _listCtrlMtPaieSalarieRubriqueConstanteExport.Add(item);
                }

                // Constant rows repeat the rubrique and employee fields of their control line. The
                // fallback rules are the same as for rubrique rows.
                foreach(ICtrlMtPaieRubriqueValeurs constRep in rub.DonneesConstantes)
                {
                    CtrlMtPaieSalarieRubriqueConstanteExport item = new CtrlMtPaieSalarieRubriqueConstanteExport();
                    {
                        item.TypeRubriqueConstante = "Constante";
                        item.CodeRubrique = rub.RubDonneePaie.Numero;
                        item.LibelleRubrique = rub.RubDonneePaie.Nom;
                        item.RubriqueEtNumeroLabel = rub.RubriqueNumeroEtLabel;
                        item.NomSalarie = rub.SalarieNom;
                        item.PrenomSalarie = rub.SalariePrenom;
                        item.CodeSalarie = rub.SalarieCode;
                        item.Sens = constRep.Sens;
                        item.Code = constRep.Code;
                        item.Libelle = constRep.Libelle;
                        item.DateDebut = constRep.DateDebut;
                        item.DateFin = constRep.DateFin;
                        item.Valeur = constRep.Valeur;                        
                        item.AncetrePeriodeLabel = "Période du " + item.DateDebut + " au " + item.DateFin;
                        if (constRep.AncetreSubLabel != "?")
                        {
                            item.AncetreSubLabel = constRep.AncetreSubLabel;
                            
                            if (constRep.CalculDonnee != null)
                            {
                                if (string.IsNullOrEmpty(item.PrenomSalarie))
                                {
                                    item.PrenomSalarie = constRep.CalculDonnee.PrenomSalarie;
                                }
                                if (string.IsNullOrEmpty(item.CodeSalarie))
                                {
                                    item.CodeSalarie = constRep.CalculDonnee.CodeSalarie;
                                }
                                if (string.IsNullOrEmpty(item.NomSalarie))
                                {
                                    item.NomSalarie = constRep.CalculDonnee.NomSalarie;
                                }
                            }
                        }
                    }
                    _listCtrlMtPaieSalarieRubriqueConstanteExport.Add(item);
                }
            }
        }

        /// <summary>
        /// Builds the employee and establishment filters, then asks the edition manager for the
        /// control lines. A filter that is switched off is passed as an empty list rather than
        /// null.
        /// </summary>
        bool InitListMtPaieSalarieRubrique(byte asyncProgress)
        {
            List<FSalarie> salarieDemandes = new List<FSalarie>();
            if (_salaries)
            {
                salarieDemandes = GetSalarieDemandes(_codeSalarieDebut, _codeSalarieFin);
            }

            List<FEtablissement> etablissementDemandes = new List<FEtablissement>();
            if (_etablissements)
            {
                etablissementDemandes = GetEtablissementsDemandes();
            }

            IEditionManager editionManager = _mainManager.DeclarationDADSUManager.EditionManager;
            // The zero-amount option is set on the shared edition manager instead of being passed
            // as an argument, so it must be set before GetListePaieRubrique. It stays set on that
            // manager afterwards.
            editionManager.ImprimerZeros = _inclureMontantsAZero;

            _listCtrlMtPaieSalarieRubrique = editionManager.GetListePaieRubrique(_mainManager, _dadsuPaieManager, _listeRubriquesAvecCalculDADSU, salarieDemandes, etablissementDemandes, asyncProgress);

            // Cancellation is checked after the call, so a cancelled run still replaces the list
            // before returning false.
            return !AffichageProgression.Progression_GetCancelled(asyncProgress);
        }

        /// <summary>
        /// Filters the declaration's employees by code range, using
        /// PaieOutils.CompareNullableProperty. Both bounds are inclusive, and an empty bound is
        /// open. For example, a start of "100" with an empty end keeps every employee whose code
        /// compares greater than or equal to "100". When both bounds are empty, every employee is
        /// returned.
        /// </summary>
        List<FSalarie> GetSalarieDemandes(string codeSalarieDebut, string codeSalarieFin)
        {
            List<FSalarie> salariesDemandes = new List<FSalarie>();
            if (!String.IsNullOrEmpty(codeSalarieDebut) || !String.IsNullOrEmpty(codeSalarieFin))
            {
                foreach (FSalarie salarie in _dadsuPaieManager.Dadsu.GetAllSalaries())
                {
                    if (String.IsNullOrEmpty(codeSalarieFin))
                    {
                        if(PaieOutils.CompareNullableProperty(salarie.Code, codeSalarieDebut) >= 0)
                            salariesDemandes.Add(salarie);
                    }
                    else if (String.IsNullOrEmpty(_codeSalarieDebut))
                    {
                        if(PaieOutils.CompareNullableProperty(salarie.Code, codeSalarieFin) <= 0)
                            salariesDemandes.Add(salarie);
                    }
                    else
                    {
                        if (PaieOutils.CompareNullableProperty(salarie.Code, codeSalarieDebut) >= 0 && PaieOutils.CompareNullableProperty(salarie.Code, codeSalarieFin) <= 0)
                            salariesDemandes.Add(salarie);
                    }
                }
            }
            else
            {
                salariesDemandes.AddRange(_dadsuPaieManager.Dadsu.GetAllSalaries());
            }

            return salariesDemandes;
        }

        /// <summary>
        /// Applies the same inclusive, open-ended range rules as GetSalarieDemandes, but to the NIC
        /// of each establishment. It reads the range directly from the fields.
        /// </summary>
        List<FEtablissement> GetEtablissementsDemandes()
        {
            List<FEtablissement> etablissementsDemandes = new List<FEtablissement>();
            if (!String.IsNullOrEmpty(_nicEtablissementDebut) || !String.IsNullOrEmpty(_nicEtablissementFin))
            {
                foreach (FEtablissement etablissement in _dadsuPaieManager.Dadsu.GetAllEtablissements())
                {
                    if (String.IsNullOrEmpty(_nicEtablissementFin))
                    {
                        if(PaieOutils.CompareNullableProperty(etablissement.Nic, _nicEtablissementDebut) >= 0)
                            etablissementsDemandes.Add(etablissement);
                    }
                    else if (String.IsNullOrEmpty(_nicEtablissementDebut))
                    {
                        if(PaieOutils.CompareNullableProperty(etablissement.Nic, _nicEtablissementFin) <= 0)
                            etablissementsDemandes.Add(etablissement);
                    }
                    else
                    {
                        if (PaieOutils.CompareNullableProperty(etablissement.Nic, _nicEtablissementDebut) >= 0 && PaieOutils.CompareNullableProperty(etablissement.Nic, _nicEtablissementFin) <= 0)
                            etablissementsDemandes.Add(etablissement);
                    }
                }
            }
            else
            {
                // With no bounds given, every establishment of the declaration is kept in its
                // original order.
                foreach (FEtablissement etablissement in _dadsuPaieManager.Dadsu.GetAllEtablissements())
                {
                    etablissementsDemandes.Add(etablissement);
                }
            }

            return etablissementsDemandes;
        }

        /// <summary>
        /// Registers the detail subreport and the two synthesis subreports, and attaches two
        /// handlers. The report raises SubreportProcessing for every subreport, so both handlers
        /// run each time. Each one fills only the data source names it recognizes and ignores the
        /// rest.
        /// </summary>
        protected override void ChargeSousRapports()
        {
            base.ChargeSousRapports();
            Report.LoadSubreportDefinition(ListeRapports.DADSU_CtlMontantsPaie_SousRapport, ListeRapports.GetReportDefinition(ListeRapports.DADSU_CtlMontantsPaie_SousRapport_Fichier));
            Report.SubreportProcessing += SubReportProcessing;

            Report.LoadSubreportDefinition(ListeRapports.DADSU_CtlMontantsPaie_SynthCode_SousRapport, ListeRapports.GetReportDefinition(ListeRapports.DADSU_CtlMontantsPaie_SousRapport_SynthCode_Fichier));
            Report.LoadSubreportDefinition(ListeRapports.DADSU_CtlMontantsPaie_SynthRubrique_SousRapport, ListeRapports.GetReportDefinition(ListeRapports.DADSU_CtlMontantsPaie_SousRapport_SynthRubrique_Fichier));
            Report.SubreportProcessing += SubReportProcessingSyntheses;
        }

        /// <summary>
        /// Fills a detail subreport for one control line. NumLigne is 1-based, so NumLigne 1
        /// selects the first element of the list. When the parameter is missing, GetLigne returns
        /// -1 and the event is left untouched.
        /// </summary>
        protected override void SubReportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            int numeroLigne = GetLigne(e);
            if (numeroLigne < 0)
            {
                return;
            }

            ICtrlMtPaieRubrique rubrique = _listCtrlMtPaieSalarieRubrique[numeroLigne - 1];
            foreach (string ds in e.DataSourceNames)
            {
                if (ds == "AlteTra_Model_DeclarationDADSU_Edition_ICtrlMtPaieRubrique")
                {
                    // The rubrique data source is given as a one-element list, so the subreport
                    // sees only this line.
                    var rubriques = new List<ICtrlMtPaieRubrique> { rubrique };
                    AddDataSource(e, ds, rubriques);
                }
                else if (ds == "AlteTra_Model_DeclarationDADSU_Edition_ICtrlMtPaieRubriqueValeurs")
                {
                    AddDataSource(e, ds, rubrique.DonneesRubriques);
                }
                else if (ds == "AlteTra_Model_DeclarationDADSU_Edition_ICtrlMtPaieRubriqueValeursConstantes")
                {
                    AddDataSource(e, ds, rubrique.DonneesConstantes);
                }
            }
        }

        /// <summary>
        /// Supplies both synthesis lists and computes each one only on its first request. Totals by
        /// code are always built. Totals by rubrique are built only when the synthesis option is
        /// on; otherwise the field stays null in screen mode and that null is what gets passed on.
        /// </summary>
        void SubReportProcessingSyntheses(object sender, SubreportProcessingEventArgs e)
        {
            foreach (string ds in e.DataSourceNames)
            {
                if (ds == "AlteTra_Model_DeclarationDADSU_Edition_ICtrlMtPaieRubriqueTotal")
                {
                    if (_listCtrlMtPaieTotauxParConstante == null)
                    {
                        _listCtrlMtPaieTotauxParConstante = _mainManager.DeclarationDADSUManager.EditionManager.GetListPaieTotauxParCode(_listCtrlMtPaieSalarieRubrique, _listeRubriquesAvecCalculDADSU, _dadsuPaieManager);
                    }
                    AddDataSource(e, ds, _listCtrlMtPaieTotauxParConstante);
                }
                else if (ds == "AlteTra_Model_DeclarationDADSU_Edition_ICtrlMtPaieSyntheseParRubrique")
                {
                    if (_syntheseRubriques && _listCtrlMtPaieTotauxParRubrique == null)
                    {
                        _listCtrlMtPaieTotauxParRubrique = _mainManager.DeclarationDADSUManager.EditionManager.GetListPaieTotauxParRubrique(_listCtrlMtPaieSalarieRubrique, _dadsuPaieManager);
                    }
                    AddDataSource(e, ds, _listCtrlMtPaieTotauxParRubrique);
                }
            }
        }

        /// <summary>
        /// Returns the first value of the first parameter named NumLigne, converted with
        /// Convert.ToInt32, or -1 when no such parameter exists. A value that is not numeric makes
        /// the conversion throw.
        /// </summary>
        int GetLigne(SubreportProcessingEventArgs e)
        {
            foreach (ReportParameterInfo parm in e.Parameters)
            {
                if (parm.Name == "NumLigne")
                {
                    return Convert.ToInt32(parm.Values[0]);
                }
            }

            return -1;
        }
    }
}
