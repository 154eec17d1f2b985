/*
 * Runs the DSN payroll declaration editions. A public Imprime call shows a selection dialog for
 * the chosen report type. The dialog's choice then leads to a grid, a file written directly, or a
 * modal EditionDSN viewer whose LanceRapport builds the report. Each report is produced by a
 * nested maker class derived from MakeEdition or MakeDatasPourGrille, run through
 * PaieAppelsAsynchronesHelper.Editions. Callers read a maker's cancel or no-data flag right after
 * the call. Makers cast the dialog back to the concrete type that _getSelection built, so both
 * switches must stay in step for each report type.
 */
using Microsoft.Reporting.WinForms;
using AlteTra.Desktop.Forms.DADSU.Tools;
using AlteTra.Desktop.Forms.Commun.Tools;
using AlteTra.Desktop.Forms.DSN.Tools;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Main;
using AlteTra.Model.Dossier;
using AlteTra.Model.DeclarationDSN;
using static AlteTra.Model.DeclarationDSN.DSNListeHelper;
using AlteTra.Model.DeclarationDSN.Edition;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.Main;
using AlteTra.Report.ReportHelpers.DeclarationDADSU;
using AlteTra.Report.ReportHelpers.DeclarationDSN;
using AlteTra.Report.ReportHelpers.Main;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using AlteTra.Desktop.Forms.DSN.Pages;
using Valdera.Kernel.Threading;

namespace AlteTra.Desktop.Forms.DSN.Editions
{
    // ReSharper disable once InconsistentNaming
    internal class EditionDSN : PaieReportViewer
    {
        /// <summary>
        /// Fixed at construction. LanceRapport switches on it every time the viewer asks for a
        /// report, so it decides both the title and the maker class used.
        /// </summary>
        public DSNTypeRapportEnum TypeRapport { get; private set; }
        /// <summary>
        /// Stays Aucun unless the parameter-driven constructor overwrites it. Only the
        /// SyntheseDSNMensuelle, AnalyseMontants and DetailMontantsDUCS branches of _lanceRapport
        /// read it, and a dialog of the matching type replaces it there.
        /// </summary>
        private readonly EditionDADSUHelper.TypeExport _typeExport = EditionDADSUHelper.TypeExport.Aucun;

        public static PaieForm formSelection { get; set; }

        /// <summary>
        /// _formSelection is the dialog the user filled before the viewer opened. It is null when
        /// the viewer was built from parameters, and makers then fall back to _parametres. _owner
        /// keeps the form handed to the base constructor.
        /// </summary>
        private PaieForm _formSelection, _owner;
        private readonly DSNPaieManager _dsnPaieManager;
        /// <summary>
        /// Instance ids of the declarations to edit, passed as is to every maker. It is null when
        /// the viewer was opened through the parameter-driven constructor.
        /// </summary>
        private readonly List<Guid> _listeDSNs;
        /// <summary>
        /// Rows computed earlier, for example by a grid. When set, the AnalyseMontants and
        /// DetailMontantsDUCS branches skip their load and run through Edite_Local_NonAnnulable, so
        /// the user cannot cancel.
        /// </summary>
        private readonly object _datas;
        /// <summary>
        /// Filter object whose concrete type depends on the report. Each maker converts it with as,
        /// so an object of the wrong type arrives as null rather than throwing.
        /// </summary>
        private readonly object _parametres;
        /// <summary>
        /// Export target path. When it is null, the three parameter-driven branches take the
        /// dialog's FileName instead, but only if a dialog of the matching type is present.
        /// </summary>
        private readonly string _fileNameToExport;
        private System.ComponentModel.IContainer components;

        #region Constructeur(s)
        /// <summary>
        /// Chains with no owner, DSN manager, declaration list or dialog and the RapportDSN type.
        /// It goes through the same setup as a real viewer and ends with every export switched off.
        /// </summary>
        private EditionDSN() : this(null, null, null, DSNTypeRapportEnum.RapportDSN, null)
        {
        }

        /// <summary>
        /// Runs after InitializeComponent, so the "Edition" title set here replaces the designer's
        /// "FicheDSN". The size comes from the shared CstDesign constants.
        /// </summary>
        private void _initialisation(DSNTypeRapportEnum typeRapport, PaieForm formSelection)
        {
            _formSelection = formSelection;
            TypeRapport = typeRapport;
            Text = "Edition";
            Height = CstDesign.InnerFormHeight;
            Width = CstDesign.InnerFormWidth;
            // The global DSN report gets DesactiveAllExport. Every other type only gets
            // DesactiveExcel.
            if (typeRapport == DSNTypeRapportEnum.RapportDSN)
            {
                DesactiveAllExport();
            }
            else
            {
                DesactiveExcel();
            }
        }

        /// <summary>
        /// Used for the parameter-driven path. It chains to the main constructor with no DSN
        /// manager, list or dialog, then stores the export settings, parameters and rows. The
        /// readonly fields can still be set because this is a constructor body, running after the
        /// chained constructor has finished.
        /// </summary>
        private EditionDSN(PaieForm owner, DSNTypeRapportEnum typeRapport, object parametres, string fileNameToExport, EditionDADSUHelper.TypeExport typeExport, object datas)
            : this(owner, null, null, typeRapport, null)
        {
            _typeExport = typeExport;
            _datas = datas;
            _parametres = parametres;
            _fileNameToExport = fileNameToExport;
        }

        /// <summary>
        /// SetVisibleCore(false) keeps the form hidden while it is assembled, until ShowDialog is
        /// called by AfficheModale. The designer parts are laid out before _initialisation applies
        /// the report type. dsnPaieManager and listeDSNs may be null; they are forwarded to the
        /// makers unchanged.
        /// </summary>
        private EditionDSN(PaieForm owner, DSNPaieManager dsnPaieManager , List<Guid> listeDSNs, DSNTypeRapportEnum typeRapport, PaieForm formSelection) : base(owner)
        {
            SetVisibleCore(false);
            InitializeComponent();
            _dsnPaieManager = dsnPaieManager;
            _listeDSNs = listeDSNs;
            _owner = owner;
            _initialisation(typeRapport, formSelection);
        }
        #endregion

        /// <summary>
        /// Called by the viewer base with its LocalReport, but that argument is not used: the
        /// makers write into ReportViewerEnCours. Every case below makes the same call. Versements
        /// has no case, so for it the result stays null and titre stays empty.
        /// </summary>
        protected override EditionInReportViewer LanceRapport(LocalReport localReport, out string titre)
        {
            EditionInReportViewer editionReportViewer = null;
            titre = string.Empty;
            switch (TypeRapport)
            {
                case DSNTypeRapportEnum.RapportDSN:
                    editionReportViewer = _lanceRapport(TypeRapport, this, out titre, _listeDSNs, _dsnPaieManager, CurrentPaieMainManager, _formSelection, _parametres, _fileNameToExport, _typeExport, _datas, ReportViewerEnCours);
                    break;
                case DSNTypeRapportEnum.ControleMontantsDSN:
                    editionReportViewer = _lanceRapport(TypeRapport, this, out titre, _listeDSNs, _dsnPaieManager, CurrentPaieMainManager, _formSelection, _parametres, _fileNameToExport, _typeExport, _datas, ReportViewerEnCours);
                    break;
                case DSNTypeRapportEnum.SyntheseDSNMensuelle:
                    editionReportViewer = _lanceRapport(TypeRapport, this, out titre, _listeDSNs, _dsnPaieManager, CurrentPaieMainManager, _formSelection, _parametres, _fileNameToExport, _typeExport, _datas, ReportViewerEnCours);
                    break;
                case DSNTypeRapportEnum.AttestationFinContratDSN:
                    editionReportViewer = _lanceRapport(TypeRapport, this, out titre, _listeDSNs, _dsnPaieManager, CurrentPaieMainManager, _formSelection, _parametres, _fileNameToExport, _typeExport, _datas, ReportViewerEnCours);
                    break;
                case DSNTypeRapportEnum.ControlesMetiersDSN:
                    editionReportViewer = _lanceRapport(TypeRapport, this, out titre, _listeDSNs, _dsnPaieManager, CurrentPaieMainManager, _formSelection, _parametres, _fileNameToExport, _typeExport, _datas, ReportViewerEnCours);
                    break;
                case DSNTypeRapportEnum.FicheInformationSalarie:
                    editionReportViewer = _lanceRapport(TypeRapport, this, out titre, _listeDSNs, _dsnPaieManager, CurrentPaieMainManager, _formSelection, _parametres, _fileNameToExport, _typeExport, _datas, ReportViewerEnCours);
                    break;
                case DSNTypeRapportEnum.EtatAnnuelPAS:
                    editionReportViewer = _lanceRapport(TypeRapport, this, out titre, _listeDSNs, _dsnPaieManager, CurrentPaieMainManager, _formSelection, _parametres, _fileNameToExport, _typeExport, _datas, ReportViewerEnCours);
                    break;
                case DSNTypeRapportEnum.CotisationsUrssafDSN:
                    editionReportViewer = _lanceRapport(TypeRapport, this, out titre, _listeDSNs, _dsnPaieManager, CurrentPaieMainManager, _formSelection, _parametres, _fileNameToExport, _typeExport, _datas, ReportViewerEnCours);
                    break;
                case DSNTypeRapportEnum.AnalyseMontants:
                    editionReportViewer = _lanceRapport(TypeRapport, this, out titre, _listeDSNs, _dsnPaieManager, CurrentPaieMainManager, _formSelection, _parametres, _fileNameToExport, _typeExport, _datas, ReportViewerEnCours);
                    break;
                case DSNTypeRapportEnum.DetailMontantsDUCS:
                    editionReportViewer = _lanceRapport(TypeRapport, this, out titre, _listeDSNs, _dsnPaieManager, CurrentPaieMainManager, _formSelection, _parametres, _fileNameToExport, _typeExport, _datas, ReportViewerEnCours);
                    break;
                case DSNTypeRapportEnum.SyntheseMontantsDsn:
                    editionReportViewer = _lanceRapport(TypeRapport, this, out titre, _listeDSNs, _dsnPaieManager, CurrentPaieMainManager, _formSelection, _parametres, _fileNameToExport, _typeExport, _datas, ReportViewerEnCours);
                    break;
                case DSNTypeRapportEnum.VersementsOrganismes:
                    editionReportViewer = _lanceRapport(TypeRapport, this, out titre, _listeDSNs, _dsnPaieManager, CurrentPaieMainManager, _formSelection, _parametres, _fileNameToExport, _typeExport, _datas, ReportViewerEnCours);
                    break;
                case DSNTypeRapportEnum.VersementsEasyDSN:
                    editionReportViewer = _lanceRapport(TypeRapport, this, out titre, _listeDSNs, _dsnPaieManager, CurrentPaieMainManager, _formSelection, _parametres, _fileNameToExport, _typeExport, _datas, ReportViewerEnCours);
                    break;
            }

            // NomImprimees holds the names of declarations skipped because they were in use. A
            // non-empty value is shown in a message box, but the viewer result is still returned,
            // so the rest of the report is displayed.
            if (editionReportViewer != null && !string.IsNullOrEmpty(editionReportViewer.NomImprimees))
            {
                PaieMessageBoxHelper.PaieMessageBox(null,
                    string.Format(
                        "Les déclarations suivantes n'ont pas été imprimées car elles sont en cours d'utilisation :\r\n{0}",
                        editionReportViewer.NomImprimees));
            }
            return editionReportViewer;
        }

        /// <summary>
        /// Shared by the viewer and by _imprime's file export path. It sets the title, builds the
        /// maker for the type and runs it, returning the filled viewer content or null.
        /// reportViewer is null on the export path. fileNameToExport and typeExport are plain
        /// parameters here, so the ref updates made by the three helper methods stay local to this
        /// call. makeDatas receives the maker but is not read afterwards.
        /// </summary>
        private static EditionInReportViewer _lanceRapport(DSNTypeRapportEnum typeRapport, PaieForm form, out string titre, List<Guid> listeDSNs, DSNPaieManager dsnPaieManager, IPaieMainManager mainManager, PaieForm formSelection, object parametres, string fileNameToExport, EditionDADSUHelper.TypeExport typeExport, object datas, ReportViewer reportViewer)
        {
            titre = null;
            object makeDatas;
            switch (typeRapport)
            {
                case DSNTypeRapportEnum.RapportDSN:
                    titre = "Edition globale de la DSN";
                    // Global report. Its maker checks the dialog's TypeExport to choose between
                    // writing a file and filling the viewer; a file export returns null.
                    return PaieAppelsAsynchronesHelper.Editions.Edite_Local("Chargement de l'édition ...", form, new _makeEditionGlobaleDSN(dsnPaieManager, mainManager, listeDSNs, titre, formSelection, reportViewer));
                case DSNTypeRapportEnum.ControleMontantsDSN:
                    titre = "Contrôle montants DSN";
                    return PaieAppelsAsynchronesHelper.Editions.Edite_Local("Chargement de l'édition ...", form, new _makeControleMontantsDSN(dsnPaieManager, mainManager, listeDSNs, titre, formSelection, reportViewer));
                case DSNTypeRapportEnum.SyntheseDSNMensuelle:
                    titre = "Synthèse DSN Mensuelle";
                    // These three types go through helper methods rather than straight to
                    // Edite_Local. The helpers also pull the file name and export type from the
                    // dialog, and turn a cancelled load into a null result.
                    return _EditionSyntheseDSNMensuelle(form, titre, dsnPaieManager, mainManager, formSelection, parametres, ref fileNameToExport, ref typeExport, reportViewer, out makeDatas);
                case DSNTypeRapportEnum.AttestationFinContratDSN:
                    titre = "Attestation de fin de contrat de travail";
                    return PaieAppelsAsynchronesHelper.Editions.Edite_Local("Chargement de l'édition ...", form,
                    new _makeAttestationFinContratDSN(dsnPaieManager, mainManager, listeDSNs, titre, reportViewer));
                case DSNTypeRapportEnum.ControlesMetiersDSN:
                    titre = "Contrôles métiers DSN";
                    return PaieAppelsAsynchronesHelper.Editions.Edite_Local("Chargement de l'édition ...", form, new _makeControlesMetiersDSN(dsnPaieManager, mainManager, listeDSNs, titre, formSelection, reportViewer));
                case DSNTypeRapportEnum.EtatAnnuelPAS:
                    titre = "Etat annuel PAS";
                    return PaieAppelsAsynchronesHelper.Editions.Edite_Local("Chargement de l'édition ...", form, new _makeEtatAnnuelPAS(dsnPaieManager, mainManager, listeDSNs, formSelection, reportViewer));
                case DSNTypeRapportEnum.FicheInformationSalarie:
                    titre = "Fiche d'information salarié";
                    return PaieAppelsAsynchronesHelper.Editions.Edite_Local("Chargement de l'édition ...", form, new _makeFicheInformationCNILSalarieDSN(dsnPaieManager, mainManager, listeDSNs, formSelection, reportViewer));
                case DSNTypeRapportEnum.CotisationsUrssafDSN:
                    titre = "Cotisations URSSAF";
                    return PaieAppelsAsynchronesHelper.Editions.Edite_Local("Chargement de l'édition ...", form, new _makeCotisationsURSSAFDSN(dsnPaieManager, mainManager, listeDSNs, formSelection, reportViewer));
                case DSNTypeRapportEnum.AnalyseMontants:
                    titre = "Analyse des montants";
                    return _EditionAnalyseMontants(form, titre, dsnPaieManager, mainManager, ref formSelection, parametres, ref fileNameToExport, ref typeExport, datas, reportViewer, out makeDatas);
                case DSNTypeRapportEnum.DetailMontantsDUCS:
                    titre = "Détail des cotisations Urssaf";
                    return _EditionDetailMontantsDUCS(form, titre, dsnPaieManager, mainManager, ref formSelection, ref parametres, ref fileNameToExport, ref typeExport, datas, reportViewer, out makeDatas);
                case DSNTypeRapportEnum.SyntheseMontantsDsn:
                    titre = "Synthèse des montants DSN";
                    // These makers receive an empty title, and their constructors substitute a
                    // default. The titre set here is only handed back to the viewer.
                    return PaieAppelsAsynchronesHelper.Editions.Edite_Local("Chargement de l'édition ...", form, new MakeSyntheseMontants(dsnPaieManager, mainManager, listeDSNs, "", formSelection, reportViewer));
                case DSNTypeRapportEnum.VersementsOrganismes:
                    titre = "Versements par organisme";
                    return PaieAppelsAsynchronesHelper.Editions.Edite_Local("Chargement de l'édition ...", form, new MakeVersementsOrganismes(dsnPaieManager, mainManager, listeDSNs, "", formSelection, reportViewer));
                case DSNTypeRapportEnum.VersementsEasyDSN:
                    titre = "Analyse des Versements";
                    return PaieAppelsAsynchronesHelper.Editions.Edite_Local("Chargement de l'édition ...", form, new MakeVersementsCotisations(dsnPaieManager, mainManager, listeDSNs, "", formSelection, reportViewer));
            }
            // Reached for Versements or any value without a case. LanceRapport and _imprime treat
            // null as nothing to display.
            return null;
        }

        private static EditionInReportViewer _EditionSyntheseDSNMensuelle(PaieForm form, string titre, DSNPaieManager dsnPaieManager, IPaieMainManager mainManager, PaieForm formSelection
            , object parametres, ref string fileNameToExport, ref EditionDADSUHelper.TypeExport typeExport, ReportViewer reportViewer, out object makeDatas)
        {
            // A dialog of another type, or none, leaves both ref values as passed.
            var dsnSelectionSyntheseDsnMensuelle = formSelection as DSNSelectionSyntheseDsnMensuelle;
            if (dsnSelectionSyntheseDsnMensuelle != null)
            {
                // The dialog's file name is used only when the caller gave none. The export type
                // below, however, is always taken from the dialog.
                if (fileNameToExport == null)
                {
                    fileNameToExport = dsnSelectionSyntheseDsnMensuelle.FileName;
                }
                typeExport = dsnSelectionSyntheseDsnMensuelle.TypeExport;
            }
            makeDatas = new _makeEditionSyntheseDSNMensuelle(dsnPaieManager, mainManager, titre, formSelection,
                parametres as SyntheseDsnMensuelleParametreFiltre, fileNameToExport, typeExport, reportViewer);
            // Runs the maker with a cancel option. Example: in a viewer built by the parameter
            // constructor, formSelection is null, so the stored file name, export type and filter
            // pass through unchanged to the maker.
            var editionReportViewer = PaieAppelsAsynchronesHelper.Editions.Edite_Local("Chargement de l'édition ...", form, (_makeEditionSyntheseDSNMensuelle)makeDatas);
            // IsCancelled reflects the ref flag set by the maker's data load during Edite_Local.
            // When it is true, nothing is returned to the viewer.
            if (((_makeEditionSyntheseDSNMensuelle)makeDatas).IsCancelled)
            {
                return null;
            }

            return editionReportViewer;
        }

        private static EditionInReportViewer _EditionAnalyseMontants(PaieForm form, string titre, DSNPaieManager dsnPaieManager, IPaieMainManager mainManager, ref PaieForm formSelection
            , object parametres, ref string fileNameToExport, ref EditionDADSUHelper.TypeExport typeExport, object datas, ReportViewer reportViewer, out object makeDatas)
        {
            // Same rule as the monthly synthesis: a matching dialog fills a missing file name and
            // always sets the export type. formSelection is passed by ref but not reassigned here.
            var dsnSelectionAnalyseMontants = formSelection as DSNSelectionAnalyseMontants;
            if (dsnSelectionAnalyseMontants != null)
            {
                if (fileNameToExport == null)
                {
                    fileNameToExport = dsnSelectionAnalyseMontants.FileName;
                }
                typeExport = dsnSelectionAnalyseMontants.TypeExport;
            }
            makeDatas = new _makeEditionAnalyseMontantsDSN(dsnPaieManager, mainManager, titre, formSelection,
                parametres as AnalyseMontantDSNParametreFiltre, fileNameToExport, typeExport, reportViewer, datas);
            EditionInReportViewer editionReportViewer = null;
            // When rows were supplied, the maker skips its load and the run cannot be cancelled.
            // With no rows it loads them itself and the user may cancel.
            if (datas == null)
            {
                editionReportViewer = PaieAppelsAsynchronesHelper.Editions.Edite_Local("Chargement de l'édition ...", form, (_makeEditionAnalyseMontantsDSN)makeDatas);
            }
            else
            {
                editionReportViewer = PaieAppelsAsynchronesHelper.Editions.Edite_Local_NonAnnulable("Chargement de l'édition ...", form, (_makeEditionAnalyseMontantsDSN)makeDatas);
            }

            // A cancelled load sets the maker's flag, and this method then returns null even if a
            // report object was built.
            if (((_makeEditionAnalyseMontantsDSN)makeDatas).IsCancelled)
            {
                return null;
            }
            return editionReportViewer;
        }

        private static EditionInReportViewer _EditionDetailMontantsDUCS(PaieForm form, string titre, DSNPaieManager dsnPaieManager, IPaieMainManager mainManager, ref PaieForm formSelection
            , ref object parametres, ref string fileNameToExport, ref EditionDADSUHelper.TypeExport typeExport, object datas, ReportViewer reportViewer, out object makeDatas)
        {
            // This dialog supplies three values. It gives its ParametresEditionDetailMontantsDUCS
            // when no parameters were given, and its FileName when no file name was given. It
            // always gives its TypeExport.
            var dsnSelectionAnalyseMontants = formSelection as DSNSelectionDetailMontantsDUCS;
            if (dsnSelectionAnalyseMontants != null)
            {
                if (parametres == null)
                {
                    parametres = dsnSelectionAnalyseMontants.ParametresEditionDetailMontantsDUCS;
                }
                if (fileNameToExport == null)
                {
                    fileNameToExport = dsnSelectionAnalyseMontants.FileName;
                }
                typeExport = dsnSelectionAnalyseMontants.TypeExport;
            }

            // The maker gets no dialog, only these parameters. They must be non-null by the time
            // Edite runs, because it reads their dates, periodicity and grouping mode.
            makeDatas = new _makeEditionDetailMontantsDucs(dsnPaieManager, mainManager, titre, parametres, fileNameToExport, typeExport, datas, reportViewer);
            EditionInReportViewer editionReportViewer = null;
            // Supplied rows make the run non-cancellable, as in the analysis branch. Otherwise the
            // maker loads rows and establishments itself.
            if (datas == null)
            {
                editionReportViewer = PaieAppelsAsynchronesHelper.Editions.Edite_Local("Chargement de l'édition ...", form, (_makeEditionDetailMontantsDucs)makeDatas);
            }
            else
            {
                editionReportViewer = PaieAppelsAsynchronesHelper.Editions.Edite_Local_NonAnnulable("Chargement de l'édition ...", form, (_makeEditionDetailMontantsDucs)makeDatas);
            }

            if (((_makeEditionDetailMontantsDucs)makeDatas).IsCancelled)
            {
                return null;
            }
            return editionReportViewer;
        }

        // ReSharper disable InconsistentNaming
        private static PaieForm _getSelection(PaieForm parent, DSNTypeRapportEnum typeRapport, bool dsnPASRAU, bool selectionSalaries, DSNPaieManager dsnPaieManager, IPaieMainManager paieMainManager, List<Guid> listeDSNs, object parametresSelection)
        // ReSharper restore InconsistentNaming
        {
            // Returns the dialog the user fills before the report runs, or null when none is
            // needed. _imprime treats a null dialog as an immediate OK and goes on without a
            // selection step. The casts of parametresSelection throw if the caller passes
            // parameters of another type, while a null value casts through.
            switch (typeRapport)
            {
                case DSNTypeRapportEnum.RapportDSN:
                    return new DSNSelection(parent, listeDSNs);
                case DSNTypeRapportEnum.ControleMontantsDSN:
                    // This branch and ControlesMetiersDSN build their parameter object from
                    // PaieDesktopManager.CurrentPaieMainManager, not from paieMainManager. They
                    // are also the only branches that use selectionSalaries.
                    var paramsComparateur = new ComparateurDSNParametres(PaieDesktopManager.CurrentPaieMainManager, dsnPaieManager, listeDSNs, selectionSalaries);
                    return new DSNSelectionComparateurMontant(parent, paramsComparateur);
                case DSNTypeRapportEnum.SyntheseDSNMensuelle:
                    // The monthly synthesis needs at least one declaration. With a null or empty
                    // list the break leads to the final null, and _imprime continues without a
                    // dialog.
                    if (listeDSNs != null && listeDSNs.Count > 0)
                    {
                        return new DSNSelectionSyntheseDsnMensuelle(parent, PaieDesktopManager.CurrentPaieMainManager, dsnPaieManager, listeDSNs, (ParametresDetailMontantsDUCS) parametresSelection);
                    }
                    break;
                case DSNTypeRapportEnum.AttestationFinContratDSN:
                    // The attestation has no dialog of its own: the warning is shown first and
                    // null is returned. _imprime then goes on to open the viewer without a
                    // selection form.
                    PaieMessageBoxHelper.PaieMessageBox(parent, "Attention, vous devez vérifier la conformité du signalement de fin de contrat avec l'outil de contrôle avant de fournir l'attestation au salarié.");
                    return null;
                case DSNTypeRapportEnum.ControlesMetiersDSN:
                    var paramsControlesMetiers = new ControlesMetiersDSNParametres(PaieDesktopManager.CurrentPaieMainManager, dsnPaieManager, listeDSNs, selectionSalaries);
                    return new DSNSelectionControlesMetiers(parent, paramsControlesMetiers);
                case DSNTypeRapportEnum.FicheInformationSalarie:
                    return new FicheInformationSalarieCNILSelection(parent, dsnPaieManager, listeDSNs); 
                case DSNTypeRapportEnum.EtatAnnuelPAS:
                    return new DSNSelectionEtatAnnuelPAS(parent, dsnPaieManager, listeDSNs,(ParametresEtatAnnuelPAS)parametresSelection);
                case DSNTypeRapportEnum.CotisationsUrssafDSN:
                    return new DSNSelectionCotisationsURSSAF(parent, listeDSNs, dsnPaieManager);
                case DSNTypeRapportEnum.DetailMontantsDUCS:
                    return new DSNSelectionDetailMontantsDUCS(parent, dsnPaieManager, listeDSNs, (ParametresDetailMontantsDUCS)parametresSelection);
                case DSNTypeRapportEnum.AnalyseMontants:
                    // dsnPASRAU reaches only this branch, EtatAnnuelPAS through its parameters
                    // object, and the two Versements branches.
                    return new DSNSelectionAnalyseMontants(parent, dsnPaieManager, listeDSNs, (ParametresDetailMontantsDUCS) parametresSelection, dsnPASRAU);
                case DSNTypeRapportEnum.SyntheseMontantsDsn:
                    return new DSNSelectionSyntheseMontants(parent, listeDSNs, paieMainManager);
                case DSNTypeRapportEnum.Versements:
                    // Versements and VersementsEasyDSN share ParametresVersements, but they use
                    // different dialog classes and pass false and true in the flag that follows
                    // the parameters.
                    return new DSNSelectionVersementsPreparation(parent, dsnPaieManager, paieMainManager, listeDSNs, (ParametresVersements)parametresSelection, false, dsnPASRAU);
                case DSNTypeRapportEnum.VersementsEasyDSN:
                    return new DSNSelectionVersements(parent, dsnPaieManager, paieMainManager, listeDSNs, (ParametresVersements)parametresSelection, true, dsnPASRAU);
                case DSNTypeRapportEnum.VersementsOrganismes:
                    // Like the comparator branches, this uses the current main manager of
                    // PaieDesktopManager, with all three boolean options false.
                    var paramVersementsOrganisme = new VersementsOrganismeDSNParametre( PaieDesktopManager.CurrentPaieMainManager,dsnPaieManager, listeDSNs, false, false, false);
                    return new DSNSelectionVersementOrganisme(parent, paramVersementsOrganisme);
            }
            return null;
        }

        /// <summary>
        /// Loads rows for the four grid-capable types through MakeDatasPourGrille_Local, then opens
        /// the matching grid form. It returns null when the user cancelled the load or the type has
        /// no grid. Each branch casts formSelection to the dialog _getSelection built for that
        /// type. It also uses parent.CurrentPaieMainManager rather than the dsnPaieManager
        /// argument.
        /// </summary>
        private static PaieForm _getGrille(PaieForm parent, DSNTypeRapportEnum typeRapport, PaieForm formSelection, DSNPaieManager dsnPaieManager)
        {
            switch (typeRapport)
            {
                case DSNTypeRapportEnum.AnalyseMontants:
                    var paramMakeDatasPourGrilleAnalyseMontantsDSN = new _makeDatasPourGrilleAnalyseMontantsDSN(formSelection, parent.CurrentPaieMainManager);
                    var liste = (List<EditionAnalyseMontants>)PaieAppelsAsynchronesHelper.Editions.MakeDatasPourGrille_Local("Chargement de la grille...", parent, paramMakeDatasPourGrilleAnalyseMontantsDSN);
                    return paramMakeDatasPourGrilleAnalyseMontantsDSN.IsCanceled ? null : new DSNRapportAnalyseMontant(parent, formSelection, liste, ((DSNSelectionAnalyseMontants)formSelection).DsnPASRAU);
                case DSNTypeRapportEnum.DetailMontantsDUCS:
                    var paramMakeDatasPourGrilleDetailMontantDucs = new _makeDatasPourGrilleDetailMontantDucs(formSelection, parent.CurrentPaieMainManager);
                    var liste2 = (List<LigneCotisationAgregee>)PaieAppelsAsynchronesHelper.Editions.MakeDatasPourGrille_Local("Chargement de la grille...", parent, paramMakeDatasPourGrilleDetailMontantDucs);
                    // The establishments come from the maker after the load, through its
                    // Etablissements property, which is filled by the out argument of
                    // GetDetailMontantDUCSDatas.
                    return paramMakeDatasPourGrilleDetailMontantDucs.IsCanceled ? null : new DSNRapportDetailMontantDUCS(parent, ((DSNSelectionDetailMontantsDUCS)formSelection).ParametresEditionDetailMontantsDUCS, liste2, paramMakeDatasPourGrilleDetailMontantDucs.Etablissements);
                case DSNTypeRapportEnum.Versements:
                    var paramMakeDatasPourGrilleVersements = new _makeDatasPourGrilleVersements(formSelection, parent.CurrentPaieMainManager);
                    var datas = (ListeVueVersementOpsDSN) PaieAppelsAsynchronesHelper.Editions.MakeDatasPourGrille_Local("Chargement de la grille...", parent, paramMakeDatasPourGrilleVersements);
                    return paramMakeDatasPourGrilleVersements.IsCanceled ? null : new DSNRapportVersements(parent, ((DSNSelectionVersementsPreparation)formSelection).ParametresEditionVersements, datas);
                case DSNTypeRapportEnum.VersementsEasyDSN:
                    var paramMakeDatasPourGrilleVersementsEasyDSN1 = new _makeDatasPourGrilleVersementsEasyDSN(formSelection, parent.CurrentPaieMainManager);
                    var datas2 = (ListeVersementsCumul) PaieAppelsAsynchronesHelper.Editions.MakeDatasPourGrille_Local("Chargement de la grille...", parent, paramMakeDatasPourGrilleVersementsEasyDSN1);
                    return paramMakeDatasPourGrilleVersementsEasyDSN1.IsCanceled ? null : new DSNRapportVersementsEasyDSN(parent, ((DSNSelectionVersements)formSelection).ParametresEditionVersements, datas2);
            }
            return null;
        }

        // ReSharper disable once InconsistentNaming
        private static void _imprime(PaieForm parent, DSNTypeRapportEnum typeRapport, bool dsnPASRAU, List<Guid> listeDSNs, bool selectionSalaries, DSNPaieManager dsnPaieManager, IPaieMainManager paieMainManager, object parametresSelection)
        {
            // With a single current DSN, its stored instance id is appended to listeDSNs, and a
            // list is created when none was given. The single-DSN Imprime overload always passes
            // null here, so the list then holds just that id. Without a manager, the list is used
            // as passed and may stay null.
            if (dsnPaieManager != null)
            {
                if (listeDSNs == null)
                {
                    listeDSNs = new List<Guid>();
                }

                listeDSNs.Add(dsnPaieManager.Dsn.DSNStockee.InstanceId);
            }

            // The dialog is disposed by using when the loop ends. A null dialog is allowed: the
            // title is not set, and the first pass below proceeds as if the user had pressed OK.
            using (var selection = _getSelection(parent, typeRapport, dsnPASRAU, selectionSalaries, dsnPaieManager, paieMainManager, listeDSNs, parametresSelection))
            {
                if (selection != null)
                {
                    selection.Title = "Sélectionnez ...";
                }
                var ok = false;
                // The dialog is shown again after each run only for EditionDADSUSelection forms,
                // so the user can produce several grids, files or previews in a row and leaves by
                // cancelling. Any other dialog, or none, ends the loop after one pass.
                while (!ok)
                {
                    if (selection == null || selection.ShowDialog() == DialogResult.OK)
                    {
                        bool procederRapport = true;
                        var dadsuSelection = selection as EditionDADSUSelection;
                        // A DADSU-style dialog with an export type set never opens the viewer.
                        // Grille opens the grid, and any other non-Aucun value writes a file.
                        // Example: Grille for DetailMontantsDUCS calls _getGrille, which loads
                        // rows and shows DSNRapportDetailMontantDUCS; if the load is cancelled, it
                        // returns null and nothing opens.
                        if (dadsuSelection != null && dadsuSelection.TypeExport != EditionDADSUHelper.TypeExport.Aucun)
                        {
                            procederRapport = false;
                            if (dadsuSelection.TypeExport == EditionDADSUHelper.TypeExport.Grille)
                            {
                                using (var selectionGrille = _getGrille(parent, typeRapport, selection, dsnPaieManager))
                                {
                                    if (selectionGrille != null)
                                    {
                                        selectionGrille.ShowDialog();
                                    }
                                }
                            }
                            else
                            {
                                // The file is produced only when GetFileName returns true. The
                                // report then runs with no viewer, using the dialog as both parent
                                // and source of settings. Xls is passed as the export type, but
                                // makers that read TypeExport from the dialog use the dialog's
                                // value. ShowTime reports the time elapsed since start1.
                                if (dadsuSelection.GetFileName())
                                {
                                    string titre;
                                    DateTime start1 = DateTime.Now;
                                    _lanceRapport(typeRapport, selection, out titre, listeDSNs, dsnPaieManager, selection.CurrentPaieMainManager, selection, null, null, EditionDADSUHelper.TypeExport.Xls, null, null);
                                    PaieAppelsMainManagerHelper.ShowTime(selection, "Edition", start1, null);
                                }
                            }
                        }
                        if (procederRapport)
                        {
                            // The viewer needs a declaration list, except for VersementsEasyDSN,
                            // whose data are loaded here from the dialog's parameters instead.
                            if (listeDSNs != null || typeRapport == DSNTypeRapportEnum.VersementsEasyDSN)
                            {
                                bool procederRapport2 = true;
                                // The easy-DSN versements are loaded before the viewer opens, so
                                // an empty result can be reported and the viewer skipped. NoDatas
                                // is tested before IsCanceled, so a null or empty result shows the
                                // message even if the load was also cancelled.
                                if (typeRapport == DSNTypeRapportEnum.VersementsEasyDSN)
                                {
                                    var paramMakeDatasPourGrilleVersementsEasyDSN = new _makeDatasPourGrilleVersementsEasyDSN(selection, parent.CurrentPaieMainManager);
                                    var listeVersements = (ListeVersementsCumul)PaieAppelsAsynchronesHelper.Editions.MakeDatasPourGrille_Local("Chargement des données...", parent, paramMakeDatasPourGrilleVersementsEasyDSN);
                                    if (paramMakeDatasPourGrilleVersementsEasyDSN.NoDatas)
                                    {
                                        PaieMessageBoxHelper.PaieMessageBox(null, "Aucune donnée à imprimer.", "Attention...");
                                        procederRapport2 = false;
                                    }
                                    else if (paramMakeDatasPourGrilleVersementsEasyDSN.IsCanceled)
                                    {
                                        procederRapport2 = false;
                                    }
                                    else
                                    {
                                        // Storing the list on the dialog is what feeds
                                        // MakeVersementsCotisations. Its constructor copies
                                        // VersementsCumul when the viewer builds the report, so
                                        // this assignment has to happen before AfficheModale.
                                        var formSelectionVersementNew = selection as DSNSelectionVersements;
                                        if (formSelectionVersementNew != null)
                                        {
                                            formSelectionVersementNew.VersementsCumul = listeVersements;
                                        }
                                    }
                                }
                                if(procederRapport2)
                                {
                                    // The dialog is both the owner of the viewer and the selection
                                    // the makers read their filters from. With no dialog, both are
                                    // null.
                                    AfficheModale(selection, dsnPaieManager, listeDSNs, typeRapport, selection);
                                }
                            }
                        }
                        // Non-DADSU dialogs, including a null one, end the loop here. DADSU
                        // dialogs go back to ShowDialog for another round.
                        if (dadsuSelection == null)
                        {
                            ok = true;
                        }
                    }
                    else
                    {
                        ok = true;
                    }
                }
            }
        }

        /// <summary>
        /// Opens the viewer modally and disposes it on close. The report itself is built later,
        /// when the viewer calls LanceRapport.
        /// </summary>
        private static void AfficheModale(PaieForm owner, DSNPaieManager dsnPaieManager, List<Guid> listeDSNs, DSNTypeRapportEnum typeRapport, PaieForm formSelection)
        {
            using (var form = new EditionDSN(owner, dsnPaieManager, listeDSNs, typeRapport, formSelection))
            {
                if (form != null && !form.IsDisposed)
                {
                    form.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Same as the overload above but with no dialog, so makers that read a dialog see null.
        /// </summary>
        private static void AfficheModale(PaieForm owner, DSNPaieManager dsnPaieManager, List<Guid> listeDSNs, DSNTypeRapportEnum typeRapport)
        {
            using (var form = new EditionDSN(owner, dsnPaieManager, listeDSNs, typeRapport, null))
            {
                if (form != null && !form.IsDisposed)
                {
                    form.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Viewer for the parameter-driven path. It has no DSN manager, declaration list or dialog,
        /// only parameters, file name, export type and optional rows.
        /// </summary>
        private static void AfficheModale(PaieForm owner, DSNTypeRapportEnum typeRapport, object parametres, string fileNameToExport, EditionDADSUHelper.TypeExport typeExport, object datas)
        {
            using (var form = new EditionDSN(owner, typeRapport, parametres, fileNameToExport, typeExport, datas))
            {
                if (form != null && !form.IsDisposed)
                {
                    form.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Entry point for a list of declarations with no current DSN. Because the DSN manager is
        /// null, _imprime leaves listeDSNs as given.
        /// </summary>
        public static void Imprime(PaieForm parent, DSNTypeRapportEnum typeRapport, bool dsnPASRAU, List<Guid> listeDSNs, bool selectionSalaries, IPaieMainManager paieMainManager, object parametresSelection)
        {
            _imprime(parent, typeRapport, dsnPASRAU, listeDSNs, selectionSalaries, null, paieMainManager, parametresSelection);
        }

        /// <summary>
        /// DetailMontantsDUCS from parameters, for example from a grid. Aucun opens a preview
        /// viewer. Any other export type runs the maker directly, with no viewer and no cancel
        /// option. The main manager goes into the maker's second slot, and the empty title is
        /// replaced by the maker's default.
        /// </summary>
        public static void Imprime(PaieForm parent, DSNTypeRapportEnum typeRapport, object parametres, string fileName, IPaieMainManager dsnPaieManager, EditionDADSUHelper.TypeExport typeExport, object datas)
        {
            if (typeExport == EditionDADSUHelper.TypeExport.Aucun) // Aperçu
            {
                AfficheModale(parent, typeRapport, parametres, fileName, typeExport, datas);
                return;
            }
            PaieAppelsAsynchronesHelper.Editions.Edite_Local_NonAnnulable("Chargement de l'édition ...", parent, new _makeEditionDetailMontantsDucs(null, dsnPaieManager, string.Empty, parametres, fileName, typeExport, datas, null));
        }

        /// <summary>
        /// AnalyseMontants counterpart. On the export path the dialog supplies the filters when
        /// present, otherwise parametres does. The preview path does not pass the dialog on, so
        /// that viewer filters with parametres alone.
        /// </summary>
        public static void Imprime(PaieForm parent, DSNTypeRapportEnum typeRapport, DSNSelectionAnalyseMontants formSelection, object parametres, string fileName, IPaieMainManager dsnPaieManager, EditionDADSUHelper.TypeExport typeExport, object datas)
        {
            if (typeExport == EditionDADSUHelper.TypeExport.Aucun) // Aperçu
            {
                AfficheModale(parent, typeRapport, parametres, fileName, typeExport, datas);
                return;
            }
            PaieAppelsAsynchronesHelper.Editions.Edite_Local_NonAnnulable("Chargement de l'édition ...", parent, new _makeEditionAnalyseMontantsDSN(null, dsnPaieManager, string.Empty, formSelection, parametres as AnalyseMontantDSNParametreFiltre, fileName, typeExport, null, datas));
        }

        /// <summary>
        /// Monthly synthesis counterpart. No rows can be supplied, and unlike the two overloads
        /// above, the export path uses the cancellable Edite_Local.
        /// </summary>
        public static void Imprime(PaieForm parent, DSNTypeRapportEnum typeRapport, DSNSelectionSyntheseDsnMensuelle formSelection, object parametres, string fileName, IPaieMainManager dsnPaieManager, EditionDADSUHelper.TypeExport typeExport)
        {
            if (typeExport == EditionDADSUHelper.TypeExport.Aucun) // Aperçu
            {
                AfficheModale(parent, typeRapport, parametres, fileName, typeExport, null);
                return;
            }
            PaieAppelsAsynchronesHelper.Editions.Edite_Local("Chargement de l'édition ...", parent, new _makeEditionSyntheseDSNMensuelle(null, dsnPaieManager, string.Empty, formSelection, parametres as SyntheseDsnMensuelleParametreFiltre, fileName, typeExport, null));
        }
        // ReSharper disable once InconsistentNaming
        public static void Imprime(PaieForm parent, DSNTypeRapportEnum typeRapport, bool dsnPASRAU, DSNPaieManager dsnPaieManager, object parametresSelection, IPaieMainManager paieMainManager=null)
        {
            // Entry point for one current DSN. selectionSalaries is true when there is no manager
            // or when the DSN nature is Contestation or Contestation_Coutrat, and false otherwise.
            // The || short-circuit keeps a null manager from being dereferenced.
            _imprime(parent, typeRapport, dsnPASRAU, null, (dsnPaieManager == null) || (dsnPaieManager.Dsn.DSNNature == NatureDSN.Contestation || dsnPaieManager.Dsn.DSNNature == NatureDSN.Contestation_Coutrat), dsnPaieManager, paieMainManager, parametresSelection);
        }

        // ReSharper disable once InconsistentNaming
        private class _makeAttestationFinContratDSN : PaieAppelsAsynchronesHelper.Editions.MakeEdition
        {
            // ReSharper disable once InconsistentNaming
            private readonly DSNPaieManager _dsnPaieManager;
            private readonly IPaieMainManager _mainManager;
            private readonly List<Guid> _listeDSNs;
            private readonly string _titre;
            private readonly ReportViewer _reportViewer;

            /// <summary>
            /// Fills the viewer's LocalReport with the attestation in preparation mode. This maker
            /// reads _reportViewer without ?. and has no export branch, so it requires a viewer.
            /// </summary>
            protected override EditionInReportViewer Edite()
            {
                return AttestationFinContratDSNHelper.SetLocalReport((int)EditionDSNHelper.ModeAffichageEnum.PreparationEdition, _reportViewer.LocalReport,
                    _titre, _dsnPaieManager, _mainManager, _listeDSNs, PaieDirectHelper.GetInfosLogicielPaie());
            }

            public _makeAttestationFinContratDSN(DSNPaieManager dsnPaieManager, IPaieMainManager mainManager, List<Guid> listeDSNs, string titre, ReportViewer reportViewer)
                : base("AttestationFinContratDSN")
            {
                _dsnPaieManager = dsnPaieManager;
                _mainManager = mainManager;
                _listeDSNs = listeDSNs;
                _titre = titre;
                _reportViewer = reportViewer;
            }
        }
        // ReSharper disable once InconsistentNaming
        private class _makeCotisationsURSSAFDSN : PaieAppelsAsynchronesHelper.Editions.MakeEdition
        {
            // ReSharper disable once InconsistentNaming
            private readonly DSNPaieManager _dsnPaieManager;
            private readonly IPaieMainManager _mainManager;
            private readonly List<Guid> _listeDSNs;
            private readonly ReportViewer _reportViewer;
            private readonly DSNSelectionCotisationsURSSAF _formSelection;

            //Multiselection OK
            protected override EditionInReportViewer Edite()
            {
                // The four check boxes on the dialog choose which sections the helper includes;
                // they are read when the maker runs, not at construction. The viewer is null on
                // the export path, which the ?. handles.
                EditionInReportViewer result = CotisationsUrssafDSNHelper.SetLocalReport(
                    (int)EditionDSNHelper.ModeAffichageEnum.PreparationEdition,
                    _reportViewer?.LocalReport,
                    "Cotisations URSSAF",
                    _dsnPaieManager,
                    _mainManager,
                    _listeDSNs,
                    _formSelection.CkBordereaux.Checked,
                    _formSelection.CkVersementsURSSAF.Checked, 
                    _formSelection.CkTotalMultiDeclarations.Checked, 
                    _formSelection.CkBasesAssujettiesSalaries.Checked,
                    _formSelection.TypeExport, 
                    PaieDirectHelper.GetInfosLogicielPaie());
                // For Xls, the report returned by the helper is also saved to the dialog's
                // FileName through SauveFichierExcel.
                if (_formSelection.TypeExport == EditionDADSUHelper.TypeExport.Xls)
                {
                    SauveFichierExcel(_formSelection.FileName, result);
                }
                return result;
            }

            public _makeCotisationsURSSAFDSN(DSNPaieManager dsnPaieManager, IPaieMainManager mainManager,
                                             List<Guid> listeDSNs, PaieForm formSelection, ReportViewer reportViewer)
                : base("CotisationsURSSAF")
            {
                _dsnPaieManager = dsnPaieManager;
                _mainManager = mainManager;
                _listeDSNs = listeDSNs;
                // Edite requires a DSNSelectionCotisationsURSSAF: with a form of any other type,
                // as leaves this field null, and every access in Edite depends on it.
                _formSelection = formSelection as DSNSelectionCotisationsURSSAF;
                _reportViewer = reportViewer;
            }
        }
        // ReSharper disable once InconsistentNaming
        private class _makeFicheInformationCNILSalarieDSN : PaieAppelsAsynchronesHelper.Editions.MakeEdition
        {
            // ReSharper disable once InconsistentNaming
            private readonly DSNPaieManager _dsnPaieManager;
            private readonly IPaieMainManager _mainManager;
            private readonly List<Guid> _listeDSNs;
            private readonly ReportViewer _reportViewer;
            private readonly String _codeSalarieInf;
            private readonly String _codeSalarieSup;

            //Multiselection OK
            protected override EditionInReportViewer Edite()
            {
                // Uses the salary code range captured at construction, together with the
                // declarations and software details. Like the attestation maker, it reads the
                // viewer without a null check.
                return FicheInfoSalarieCNILDSNHelper.SetLocalReport((int)EditionDSNHelper.ModeAffichageEnum.PreparationEdition,
                    _reportViewer.LocalReport,
                    false,
                    _dsnPaieManager,
                    _mainManager,
                    _listeDSNs,
                    PaieDirectHelper.GetInfosLogicielPaie(), _codeSalarieInf, _codeSalarieSup);
            }

            public _makeFicheInformationCNILSalarieDSN(DSNPaieManager dsnPaieManager, IPaieMainManager mainManager, List<Guid> listeDSNs, PaieForm formSelection, ReportViewer reportViewer)
                : base("FicheInformationCNILSalarie")
            {
                _dsnPaieManager = dsnPaieManager;
                _mainManager = mainManager;
                _listeDSNs = listeDSNs;
                // The code range is copied at construction. The as cast yields null for any other
                // form type, so this constructor requires a FicheInformationSalarieCNILSelection.
                _codeSalarieInf = (formSelection as FicheInformationSalarieCNILSelection).CodeSalarieDebut;
                _codeSalarieSup = (formSelection as FicheInformationSalarieCNILSelection).CodeSalarieFin;
                _reportViewer = reportViewer;
            }
        }
        // ReSharper disable once InconsistentNaming
        private class _makeEtatAnnuelPAS : PaieAppelsAsynchronesHelper.Editions.MakeEdition
        {
            // ReSharper disable once InconsistentNaming
            private readonly DSNPaieManager _dsnPaieManager;
            private readonly IPaieMainManager _mainManager;
            private readonly List<Guid> _listeDSNs;
            private readonly ReportViewer _reportViewer;
            private readonly String _codeSalarieInf;
            private readonly String _codeSalarieSup;
            private readonly List<Guid> _etablissements;
            private readonly Int32 _anneeEtatPAS;
            private readonly Boolean _detailMensuel;
            private readonly bool _dsnPASRAU;

            //Multiselection OK
            protected override EditionInReportViewer Edite()
            {
                // All filters passed here were copied from the dialog at construction, so changes
                // made to the dialog later do not reach this run.
                return EditionFicheSalarieEtatPASHelper.SetLocalReport((int)EditionDSNHelper.ModeAffichageEnum.PreparationEdition,
                    _reportViewer.LocalReport,
                    false,
                    _dsnPaieManager,
                    _mainManager,
                    _listeDSNs,
                    _dsnPASRAU,
                    PaieDirectHelper.GetInfosLogicielPaie(), _codeSalarieInf, _codeSalarieSup,_etablissements, _anneeEtatPAS, _detailMensuel);
            }

            public _makeEtatAnnuelPAS(DSNPaieManager dsnPaieManager, IPaieMainManager mainManager, List<Guid> listeDSNs, PaieForm formSelection, ReportViewer reportViewer)
                : base("EtatAnnuelPAS")
            {
                _dsnPaieManager = dsnPaieManager;
                _mainManager = mainManager;
                _listeDSNs = listeDSNs;
                // Each value is read from the dialog's ParametreEtatAnnuelPAS, so the form must be
                // a DSNSelectionEtatAnnuelPAS. This covers the salary code range, establishment
                // ids, year, monthly detail flag and PASRAU flag.
                _codeSalarieInf = (formSelection as DSNSelectionEtatAnnuelPAS).ParametreEtatAnnuelPAS.CodeSalarieInf;
                _codeSalarieSup = (formSelection as DSNSelectionEtatAnnuelPAS).ParametreEtatAnnuelPAS.CodeSalarieSup;
                _etablissements = (formSelection as DSNSelectionEtatAnnuelPAS).ParametreEtatAnnuelPAS.IdEtablissements;

                _anneeEtatPAS = (formSelection as DSNSelectionEtatAnnuelPAS).ParametreEtatAnnuelPAS.AnneeEtatPAS;
                _detailMensuel = (formSelection as DSNSelectionEtatAnnuelPAS).ParametreEtatAnnuelPAS.DetailMensuel;
                _dsnPASRAU = (formSelection as DSNSelectionEtatAnnuelPAS).ParametreEtatAnnuelPAS.DsnPASRAU;
                _reportViewer = reportViewer;
            }
        }

        // ReSharper disable once InconsistentNaming
        private class _makeControleMontantsDSN : PaieAppelsAsynchronesHelper.Editions.MakeEdition
        {
            private readonly DSNPaieManager _dsnPaieManager;
            private readonly IPaieMainManager _mainManager;
            private readonly List<Guid> _listeDSNs;
            private readonly string _titre;
            private readonly DSNSelectionComparateurMontant _formSelection;
            private readonly ReportViewer _reportViewer;

            //Multiselection OK
            protected override EditionInReportViewer Edite()
            {
                // The title comes from the caller, and the comparison parameters and export type
                // come from the dialog. An Xls choice saves the returned report to the dialog's
                // FileName after the helper returns.
                EditionInReportViewer result = EditionComparateurDSNHelper.SetLocalReport(
                    (int) EditionDSNHelper.ModeAffichageEnum.PreparationEdition,
                    _reportViewer?.LocalReport,
                    false,
                    _titre,
                    PaieDirectHelper.GetInfosLogicielPaie(),
                    _dsnPaieManager, _mainManager,
                    _listeDSNs,
                    _formSelection.Parametres,
                    _formSelection.TypeExport);
                if (_formSelection.TypeExport == EditionDADSUHelper.TypeExport.Xls)
                {
                    SauveFichierExcel(_formSelection.FileName, result);
                }
                return result;
            }

            public _makeControleMontantsDSN(DSNPaieManager dsnPaieManager, IPaieMainManager mainManager, List<Guid> listeDSNs, string titre, PaieForm formSelection, ReportViewer reportViewer) 
                : base("ControleMontantsDSN")
            {
                _dsnPaieManager = dsnPaieManager;
                _mainManager = mainManager;
                _listeDSNs = listeDSNs;
                _titre = titre;
                _formSelection = formSelection as DSNSelectionComparateurMontant;
                _reportViewer = reportViewer;
            }
        }

        // ReSharper disable once InconsistentNaming
        private class _makeControlesMetiersDSN : PaieAppelsAsynchronesHelper.Editions.MakeEdition
        {
            // ReSharper disable once InconsistentNaming
            private readonly DSNPaieManager _dsnPaieManager;
            private readonly IPaieMainManager _mainManager;
            private readonly List<Guid> _listeDSNs;
            private readonly string _titre;
            private readonly DSNSelectionControlesMetiers _formSelection;
            private readonly ReportViewer _reportViewer;

            //Multiselection OK
            protected override EditionInReportViewer Edite()
            {
                // The helper receives no export type, yet an Xls choice on the dialog still saves
                // the returned report to its FileName.
                EditionInReportViewer result = EditionControlesMetiersDSNHelper.SetLocalReport(
                    (int) EditionDSNHelper.ModeAffichageEnum.PreparationEdition,
                    _reportViewer?.LocalReport,
                    false,
                    _titre,
                    PaieDirectHelper.GetInfosLogicielPaie(),
                    _dsnPaieManager, _mainManager,
                    _listeDSNs,
                    _formSelection.Parametres);
                if (_formSelection.TypeExport == EditionDADSUHelper.TypeExport.Xls)
                {
                    SauveFichierExcel(_formSelection.FileName, result);
                }
                return result;
            }

            public _makeControlesMetiersDSN(DSNPaieManager dsnPaieManager, IPaieMainManager mainManager, List<Guid> listeDSNs, string titre, PaieForm formSelection, ReportViewer reportViewer) 
                : base("ControleMetiersDSN")
            {
                _dsnPaieManager = dsnPaieManager;
                _mainManager = mainManager;
                _listeDSNs = listeDSNs;
                _titre = titre;
                _formSelection = formSelection as DSNSelectionControlesMetiers;
                _reportViewer = reportViewer;
            }
        }

        // ReSharper disable once InconsistentNaming
        private class _makeEditionGlobaleDSN : PaieAppelsAsynchronesHelper.Editions.MakeEdition
        {
            // ReSharper disable once InconsistentNaming
            private readonly DSNPaieManager _dsnPaieManager;
            private readonly IPaieMainManager _mainManager;
            private readonly List<Guid> _listeDSNs;
            private readonly string _titre;
            private readonly DSNSelection _formSelection;
            private readonly ReportViewer _reportViewer;

            protected override EditionInReportViewer Edite()
            {
                // With an export type chosen on DSNSelection, the report is written straight into
                // the file and null is returned, so the viewer stays empty. FileMode.Create
                // replaces any existing file, and using closes the stream even if WriteFile
                // throws. Only the preview branch touches the viewer.
                if (_formSelection.TypeExport != EditionDADSUHelper.TypeExport.Aucun)
                {
                    using (var fs = new FileStream(_formSelection.FileName, FileMode.Create))
                    {
                        EditionDSNHelper.WriteFile(fs, _formSelection.TypeExport, (int) EditionDSNHelper.ModeAffichageEnum.PreparationEdition, null, false, _titre,
                            _dsnPaieManager, _mainManager, _listeDSNs, PaieDirectHelper.GetInfosLogicielPaie(), _formSelection.Emetteur, _formSelection.Declaration, _formSelection.Salaries, _formSelection.CodeSalarieDebut, _formSelection.CodeSalarieFin, _formSelection.VehiculeTechnique);
                        fs.Close();
                    }
                    return null;
                }
                // Preview path: the section choices and salary code range from the dialog are
                // forwarded, and _reportViewer must be non-null here.
                return EditionDSNHelper.SetLocalReport((int) EditionDSNHelper.ModeAffichageEnum.PreparationEdition,
                    _reportViewer.LocalReport, _titre, _dsnPaieManager, _mainManager, _listeDSNs, PaieDirectHelper.GetInfosLogicielPaie(), _formSelection.Emetteur, _formSelection.Declaration, _formSelection.Salaries, _formSelection.CodeSalarieDebut, _formSelection.CodeSalarieFin, _formSelection.VehiculeTechnique);
            }

            public _makeEditionGlobaleDSN(DSNPaieManager dsnPaieManager, IPaieMainManager mainManager, List<Guid> listeDSNs, string titre, PaieForm formSelection, ReportViewer reportViewer) : base("EditionGlobaleDSN")
            {
                _dsnPaieManager = dsnPaieManager;
                _mainManager = mainManager;
                _listeDSNs = listeDSNs;
                _titre = titre;
                _formSelection = formSelection as DSNSelection;
                _reportViewer = reportViewer;
            }
        }

        // ReSharper disable once InconsistentNaming
        private class _makeEditionAnalyseMontantsDSN : PaieAppelsAsynchronesHelper.Editions.MakeEdition
        {
            // ReSharper disable once InconsistentNaming
            private readonly object _datas;
            private readonly DSNPaieManager _dsnPaieManager;
            private readonly IPaieMainManager _mainManager;
            /// <summary>
            /// Not read by any member of this class; the rows used live in _listeRetourne.
            /// </summary>
            private List<EditionAnalyseMontants> _listeDSNs;
            private List<EditionAnalyseMontants> _listeRetourne;
            private readonly string _titre;
            private readonly DSNSelectionAnalyseMontants _formSelection;
            /// <summary>
            /// The filter used both for loading and by the report. A dialog, when present, replaces
            /// it at load time with a filter built from its fields.
            /// </summary>
            private AnalyseMontantDSNParametreFiltre _param;
            private readonly EditionDADSUHelper.TypeExport _typeExport;
            private readonly string _fileNameToExport;
            private readonly ReportViewer _reportViewer;
            private bool _isCancelled;

            /// <summary>
            /// Builds the filter from the dialog when there is one, otherwise keeps the filter
            /// passed in, then loads the rows. The load sets _isCancelled through ref, and
            /// IsCancelled exposes it to _EditionAnalyseMontants. The parameters shadow the fields
            /// of the same names.
            /// </summary>
            private List<EditionAnalyseMontants> _retourneliste(IPaieMainManager _mainManager, DSNSelectionAnalyseMontants _formSelection, AnalyseMontantDSNParametreFiltre param)
            {
                if (_formSelection != null)
                {
                    _param = _getParamAnalyseMontant(_formSelection);
                }
                else
                {
                    _param = param;
                }
                var anaDsn = new AnalyseMontantsDSNHelper();
                _listeRetourne = anaDsn.GetAnalyseDSNDatas(_mainManager, PaieDirectHelper.GetInfosLogicielPaie(), _param, ref _isCancelled);
                return _listeRetourne;
            }

            /// <summary>
            /// Copies every filter field from the dialog into a new filter object. The load and the
            /// report therefore use the dialog values as they stand when Edite runs.
            /// </summary>
            private static AnalyseMontantDSNParametreFiltre _getParamAnalyseMontant(DSNSelectionAnalyseMontants _formSelection)
            {
                return new AnalyseMontantDSNParametreFiltre
                {
                    Cotisations = _formSelection.Cotisations,
                    Prime = _formSelection.Prime,
                    Remuneration = _formSelection.Remuneration,
                    Autres = _formSelection.Autres,
                    Fiscales = _formSelection.Fiscales,
                    DateDebut = _formSelection.DateDebut,
                    DateFin = _formSelection.DateFin,
                    CodeSalarieDebut = _formSelection.CodeSalarieDebut,
                    CodeSalarieFin = _formSelection.CodeSalarieFin,
                    ListeCodeEtablissements = _formSelection.ListeCodeEtablissements,
                    TextListeCodeEtablissements = _formSelection.TextListeCodeEtablissements,
                    TextPresentation = _formSelection.TextPresentation,
                    IndexPresentation = _formSelection.IndexPresentation,
                    TextPeriodicite = _formSelection.TextPeriodicite,
                    IndexPeriodicite = _formSelection.IndexPeriodicite,
                    ListeInstanceIdEtablissements = _formSelection.ListeInstanceIdEtablissements,
                    DsnPASRAU = _formSelection.DsnPASRAU,
                };
            }

            public bool IsCancelled
            {
                get { return _isCancelled; }
            }

            //Multiselection OK
            protected override EditionInReportViewer Edite()
            {
                // Supplied rows must be a List<EditionAnalyseMontants>; anything else casts to
                // null. In that branch _param stays the filter given to the constructor, because
                // no dialog-based filter is built.
                if (_datas != null)
                {
                    _listeRetourne = _datas as List<EditionAnalyseMontants>;

                }
                else
                {
                    _retourneliste(_mainManager, _formSelection, _param);
                }
                EditionInReportViewer result = AnalyseMontantsDSNHelper.SetLocalReport((int) EditionDSNHelper.ModeAffichageEnum.PreparationEdition,
                    _reportViewer?.LocalReport,
                    _titre,
                    _param,
                    _dsnPaieManager,
                    _mainManager,
                    _listeRetourne,
                    _typeExport,
                    PaieDirectHelper.GetInfosLogicielPaie(),
                    false);
                if (_typeExport == EditionDADSUHelper.TypeExport.Xls)
                {
                    SauveFichierExcel(_fileNameToExport, result);
                }
                // Checked after the report is built. If the user cancelled meanwhile, an Xls file
                // already saved is emptied by overwriting it with empty text, and null is returned
                // so the viewer shows nothing.
                if (UbiProgressThread.GetProgressStatus().JobStatus == UbiProgressThreadStatus.JobStatusEnum.Cancelled)
                {
                    if (_typeExport == EditionDADSUHelper.TypeExport.Xls)
                    {
                        File.WriteAllText(_fileNameToExport, string.Empty);
                    }
                    return null;
                }
                return result;
            }

            public _makeEditionAnalyseMontantsDSN(DSNPaieManager dsnPaieManager, IPaieMainManager mainManager, string titre, PaieForm formSelection, AnalyseMontantDSNParametreFiltre param, string fileNameToExport, EditionDADSUHelper.TypeExport typeExport, ReportViewer reportViewer,object datas)
                : base("EditionConsoMontants")
            {
                _dsnPaieManager = dsnPaieManager;
                _mainManager = mainManager;
                // A null or empty title falls back to the default, which lets the parameter-driven
                // Imprime pass string.Empty.
                if (string.IsNullOrEmpty(titre))
                {
                    _titre = "Analyse des montants";
                }
                else
                {
                    _titre = titre;
                }
                _param = param;
                _formSelection = formSelection as DSNSelectionAnalyseMontants;
                _datas = datas;
                _typeExport = typeExport;
                _fileNameToExport = fileNameToExport;
                _reportViewer = reportViewer;
            }
        }

        // ReSharper disable once InconsistentNaming
        private class MakeSyntheseMontants : PaieAppelsAsynchronesHelper.Editions.MakeEdition
        {
            private readonly DSNPaieManager dsnPaieManager; 
            private readonly IPaieMainManager mainManager;
            private readonly List<Guid> listeDSNs;
            private readonly string titre;
            private readonly DSNSelectionSyntheseMontants formSelection;
            private readonly ReportViewer reportViewer;

            //Multiselection OK
            protected override EditionInReportViewer Edite()
            {
                // Export type and file name go to the helper itself, so this maker has no
                // SauveFichierExcel step of its own. The dialog is required, since Parametres,
                // TypeExport and FileName are read from it.
                return SyntheseMontantsDSNHelper.SetLocalReport((int)EditionDSNHelper.ModeAffichageEnum.PreparationEdition,
                    reportViewer?.LocalReport,
                    false,
                    titre, 
                    PaieDirectHelper.GetInfosLogicielPaie(),
                    dsnPaieManager, 
                    mainManager, 
                    listeDSNs,
                    formSelection.Parametres, 
                    formSelection.TypeExport, 
                    formSelection.FileName);
            }

            public MakeSyntheseMontants(DSNPaieManager dsnPaieManager, IPaieMainManager mainManager, List<Guid> listeDSNs, string titre, PaieForm formSelection, ReportViewer reportViewer)
                : base("ControleMetiersDSN")
            {
                this.dsnPaieManager = dsnPaieManager;
                this.mainManager = mainManager;
                this.listeDSNs = listeDSNs;
                // Default title when _lanceRapport passes an empty string, as it does for this
                // type.
                if (string.IsNullOrEmpty(titre))
                {
                    this.titre = "Synthèse des montants DSN";
                }
                else
                {
                    this.titre = titre;
                }
                this.formSelection = formSelection as DSNSelectionSyntheseMontants;
                this.reportViewer = reportViewer;
            }

        }

        // ReSharper disable once InconsistentNaming
        private class MakeVersementsOrganismes : PaieAppelsAsynchronesHelper.Editions.MakeEdition
        {
            private readonly DSNPaieManager dsnPaieManager;
            private readonly IPaieMainManager mainManager;
            private readonly List<Guid> listeDSNs;
            private readonly string titre;
            private readonly DSNSelectionVersementOrganisme formSelection;
            private readonly ReportViewer reportViewer;

            //Multiselection OK
            protected override EditionInReportViewer Edite()
            {
                // Same shape as the synthesis maker: the dialog's parameters, export type and file
                // name go to the helper, which handles any file itself.
                return EditionVersementsOrganismeDSNHelper.SetLocalReport((int)EditionDSNHelper.ModeAffichageEnum.PreparationEdition,
                    reportViewer?.LocalReport,
                    titre,
                    dsnPaieManager,
                    mainManager,
                    listeDSNs,
                    PaieDirectHelper.GetInfosLogicielPaie(),
                    formSelection.Parametres,
                    formSelection.TypeExport,
                    formSelection.FileName);
            }

            public MakeVersementsOrganismes(DSNPaieManager dsnPaieManager, IPaieMainManager mainManager, List<Guid> listeDSNs, string titre, PaieForm formSelection, ReportViewer reportViewer)
                : base("VersementsOrganismes")
            {
                this.dsnPaieManager = dsnPaieManager;
                this.mainManager = mainManager;
                this.listeDSNs = listeDSNs;
                // Default title for the empty string passed by _lanceRapport.
                if (string.IsNullOrEmpty(titre))
                {
                    this.titre = "Versements par organisme";
                }
                else
                {
                    this.titre = titre;
                }
                this.formSelection = formSelection as DSNSelectionVersementOrganisme;
                this.reportViewer = reportViewer;
            }

        }
        private class MakeVersementsCotisations : PaieAppelsAsynchronesHelper.Editions.MakeEdition
        {
            private readonly DSNPaieManager dsnPaieManager;
            private readonly IPaieMainManager mainManager;
            private readonly List<Guid> listeDSNs;
            private readonly string titre;
            private readonly DSNSelectionVersements formSelection;
            private readonly ReportViewer reportViewer;
            /// <summary>
            /// Versements copied from the dialog at construction; it stays null when the form is
            /// not a DSNSelectionVersements.
            /// </summary>
            private readonly ListeVersementsCumul _versementsCumuls;

            //Multiselection OK
            protected override EditionInReportViewer Edite()
            {
                // Uses the cumulated versements captured at construction instead of loading them.
                // _imprime stores them on the dialog just before opening the viewer, and the
                // viewer builds this maker from LanceRapport.
                return EditionVersementsCotisationsDSNHelper.SetLocalReport((int)EditionDSNHelper.ModeAffichageEnum.PreparationEdition,
                    reportViewer?.LocalReport,
                    titre, 
                    dsnPaieManager,
                    mainManager, 
                    listeDSNs,
                    _versementsCumuls,
                    PaieDirectHelper.GetInfosLogicielPaie(), formSelection.ParametresEditionVersements);
            }

            public MakeVersementsCotisations(DSNPaieManager dsnPaieManager, IPaieMainManager mainManager, List<Guid> listeDSNs, string titre, PaieForm formSelection, ReportViewer reportViewer)
                : base("DetailCotisations")
            {
                this.dsnPaieManager = dsnPaieManager;
                this.mainManager = mainManager;
                this.listeDSNs = listeDSNs;
                if (string.IsNullOrEmpty(titre))
                {
                    this.titre = "Analyse des versements";
                }
                else
                {
                    this.titre = titre;
                }
                this.formSelection = formSelection as DSNSelectionVersements;
                this.reportViewer = reportViewer;
                // The cumul is copied only when the form is a DSNSelectionVersements; otherwise
                // Edite passes null to the helper.
                if (this.formSelection != null)
                {
                    _versementsCumuls = this.formSelection.VersementsCumul;
                }
            }

        }

        private class _makeDatasPourGrilleAnalyseMontantsDSN : PaieAppelsAsynchronesHelper.Editions.MakeDatasPourGrille
        {
            private readonly PaieForm _formSelection;
            private readonly IPaieMainManager _paieManager;
            private bool _isCanceled;

            /// <summary>
            /// Builds the filter from the dialog and loads the rows. The ref flag lets _getGrille
            /// see a cancellation through IsCanceled after the call returns.
            /// </summary>
            protected override IEnumerable MakeDatas()
            {
                //mempool_reproductions Déclager le GC pour réduire consommation mémoire
                GC.Collect();

                return new AnalyseMontantsDSNHelper().GetAnalyseDSNDatas(_paieManager, PaieDirectHelper.GetInfosLogicielPaie(), _getParamAnalyseMontant(_formSelection), ref _isCanceled);
            }

            public _makeDatasPourGrilleAnalyseMontantsDSN(PaieForm formSelection, IPaieMainManager paieManager)
                : base("Analyse des Montants")
            {
                _formSelection = formSelection;
                _paieManager = paieManager;
            }

            private static AnalyseMontantDSNParametreFiltre _getParamAnalyseMontant(PaieForm formSelection)
            {
                // A hard cast, unlike the as casts in the edition makers: a dialog of any other
                // type throws InvalidCastException here.
                var form = (DSNSelectionAnalyseMontants)formSelection;
                return new AnalyseMontantDSNParametreFiltre
                {
                    Autres = form.Autres,
                    Fiscales = form.Fiscales,
                    Cotisations = form.Cotisations,
                    Prime = form.Prime,
                    Remuneration = form.Remuneration,
                    DateDebut = form.DateDebut,
                    DateFin = form.DateFin,
                    CodeSalarieDebut = form.CodeSalarieDebut,
                    CodeSalarieFin = form.CodeSalarieFin,
                    ListeCodeEtablissements = form.ListeCodeEtablissements,
                    ListeInstanceIdEtablissements = form.ListeInstanceIdEtablissements,
                    TextListeCodeEtablissements = form.TextListeCodeEtablissements,
                    TextPresentation = form.TextPresentation,
                    IndexPresentation = form.IndexPresentation,
                    TextPeriodicite = form.TextPeriodicite,
                    IndexPeriodicite = form.IndexPeriodicite,
                    DsnPASRAU = form.DsnPASRAU,
                };
            }

            public bool IsCanceled
            {
                get { return _isCanceled; }
            }
        }

        // ReSharper disable once InconsistentNaming
        private class _makeEditionSyntheseDSNMensuelle : PaieAppelsAsynchronesHelper.Editions.MakeEdition
        {
            // ReSharper disable once InconsistentNaming
            private readonly object _datas;
            private readonly DSNPaieManager _dsnPaieManager;
            private readonly IPaieMainManager _mainManager;
            private readonly List<Guid> _listeDSNs;
            /// <summary>
            /// Header rows for the report, filled by the load in _retourneObj.
            /// </summary>
            private List<EditionSyntheseDSNMensuelle> _listeEntete;
            private readonly string _titre;
            private readonly DSNSelectionSyntheseDsnMensuelle _formSelection;
            private SyntheseDsnMensuelleParametreFiltre _param;
            private readonly EditionDADSUHelper.TypeExport _typeExport;
            private readonly string _fileNameToExport;
            private readonly ReportViewer _reportViewer;
            private bool _isCancelled;

            /// <summary>
            /// Same pattern as the analysis maker: the dialog wins over the passed filter, and the
            /// load records a cancellation in _isCancelled through ref.
            /// </summary>
            private List<EditionSyntheseDSNMensuelle> _retourneObj(IPaieMainManager _mainManager, DSNSelectionSyntheseDsnMensuelle _formSelection, SyntheseDsnMensuelleParametreFiltre param)
            {
                if (_formSelection != null)
                {
                    _param = _getParamSyntheseDsnMensuelle(_mainManager, _formSelection);
                }
                else
                {
                    _param = param;
                }
                _listeEntete = SyntheseDsnMensuelleHelper.GetDonneesAnalyseDSN(_mainManager, PaieDirectHelper.GetInfosLogicielPaie(), _param, ref _isCancelled);
                return _listeEntete;
            }

            /// <summary>
            /// Copies the dialog choices, then resolves one establishment code per selected
            /// declaration, looking up each declaration and then its establishment. Example: three
            /// declarations, two for establishment A and one for B, give the codes A, A, B in list
            /// order; duplicates are kept.
            /// </summary>
            private static SyntheseDsnMensuelleParametreFiltre _getParamSyntheseDsnMensuelle(IPaieMainManager _mainManager, DSNSelectionSyntheseDsnMensuelle _formSelection)
            {
                var param = new SyntheseDsnMensuelleParametreFiltre();
                List<string> listeCodeEtablissement = new List<string>();
                param.Salaries = _formSelection.Salaries;
                param.VersementsDeCotisations = _formSelection.VersementsDeCotisations;
                param.ImprimerNumRubrique = _formSelection.ImprimerNumRubrique;
                param.ArretDeTravail = _formSelection.ArretDeTravail;
                param.CodeEtablissement = _formSelection.CodeEtablissement;
                param.FinDeContrat = _formSelection.FinDeContrat;
                param.Autres = _formSelection.Autres;
                param.DateDebut = _formSelection.DateDebut;
                param.DateFin = _formSelection.DateFin;
                param.ListeDsn = _formSelection.ListeDsn; 
                foreach (var item in _formSelection.ListeDsn)
                {
                    IDSNMensuelle dsnMensuelle = _mainManager.DeclarationDSNManager.GetDSNMensuelleByPK(item);
                    String code = _mainManager.DossierManager.GetEtablissementByPK(dsnMensuelle.IdEtablissement).Code;
                    listeCodeEtablissement.Add(code);
                }
                param.ListeCodeEtablissements = listeCodeEtablissement;
                return param;
            }

            public bool IsCancelled
            {
                get { return _isCancelled; }
            }

            /// <summary>
            /// Loads through _retourneObj unless rows are present, so _param and _listeEntete are
            /// set before the report is built. Cancellation is handled as in the analysis maker: an
            /// Xls file is emptied and null is returned.
            /// </summary>
            protected override EditionInReportViewer Edite()
            {
                if (_datas != null)
                {
                    _listeEntete = _datas as List<EditionSyntheseDSNMensuelle>;

                }
                else
                {
                    _retourneObj(_mainManager, _formSelection, _param);
                }
                EditionInReportViewer result = AlteTra.Report.ReportHelpers.DeclarationDSN.EditionFicheSyntheseDsnMensuelle.EditionSyntheseDsnMensuelleHelper.SetLocalReport
                                                (
                                                    (int) EditionDSNHelper.ModeAffichageEnum.PreparationEdition,
                                                    _reportViewer?.LocalReport,
                                                    _titre,
                                                    _param,
                                                    _dsnPaieManager,
                                                    _mainManager,
                                                    _listeDSNs,
                                                    _listeEntete,
                                                    _typeExport,
                                                    PaieDirectHelper.GetInfosLogicielPaie(),
                                                    false
                                                );
                if (_typeExport == EditionDADSUHelper.TypeExport.Xls)
                {
                    SauveFichierExcel(_fileNameToExport, result);
                }
                // Cancellation during report building voids an Xls file already saved and makes
                // Edite return null.
                if (UbiProgressThread.GetProgressStatus().JobStatus == UbiProgressThreadStatus.JobStatusEnum.Cancelled)
                {
                    if (_typeExport == EditionDADSUHelper.TypeExport.Xls)
                    {
                        File.WriteAllText(_fileNameToExport, string.Empty);
                    }
                    return null;
                }
                return result;
            }

            public _makeEditionSyntheseDSNMensuelle(DSNPaieManager dsnPaieManager, IPaieMainManager mainManager, string titre, PaieForm formSelection ,SyntheseDsnMensuelleParametreFiltre param, string fileNameToExport, EditionDADSUHelper.TypeExport typeExport, ReportViewer reportViewer)
                : base("SyntheseDsnMensuelle")
            {
                _dsnPaieManager = dsnPaieManager;
                _mainManager = mainManager;
                // Default title for a null or empty argument, as passed by the parameter-driven
                // Imprime overload.
                if (string.IsNullOrEmpty(titre))
                {
                    _titre = "Synthèse Dsn Mensuelle";
                }
                else
                {
                    _titre = titre;
                }
                _param = param;
                _formSelection = formSelection as DSNSelectionSyntheseDsnMensuelle;
                _typeExport = typeExport;
                _fileNameToExport = fileNameToExport;
                _reportViewer = reportViewer;
            }
        }

        // ReSharper disable once InconsistentNaming
        private class _makeEditionDetailMontantsDucs : PaieAppelsAsynchronesHelper.Editions.MakeEdition
        {
            private readonly DSNPaieManager _dsnPaieManager;
            private readonly IPaieMainManager _mainManager;
            private readonly string _titre;
            private readonly ReportViewer _reportViewer;
            private readonly EditionDADSUHelper.TypeExport _typeExport;
            private List<LigneCotisationAgregee> _lignesCotisationsAgregees;
            /// <summary>
            /// Establishments that came with the supplied rows, or that the load returned through
            /// out.
            /// </summary>
            private List<Etablissement> _etablissements = new List<Etablissement>();
            /// <summary>
            /// Establishments given to the report. With supplied rows they are rebuilt from the
            /// selected ids; after a load they are the full loaded list.
            /// </summary>
            private List<Etablissement> _etablissementsAfterFilter = new List<Etablissement>();
            private readonly ParametresDetailMontantsDUCS _parametres;
            private readonly string _fileNameToExport;
            private bool _isCancelled;

            public bool IsCancelled
            {
                get { return _isCancelled; }
            }

            /// <summary>
            /// Loads rows and establishments when none were supplied, then reports every
            /// establishment. With supplied rows it instead keeps, in the order of
            /// _parametres.IdEtablissements, the supplied establishment whose Code matches each
            /// selected one. Example: supplied codes 01 and 02 and one selected id whose
            /// establishment has code 02 give a list holding only the 02 entry.
            /// </summary>
            protected override EditionInReportViewer Edite()
            {
                DetailMontantsDUCSHelper dmdh = new DetailMontantsDUCSHelper();
                EditionInReportViewer result;
                if (_lignesCotisationsAgregees == null)
                {
                    _lignesCotisationsAgregees = dmdh.GetDetailMontantDUCSDatas((int)EditionDSNHelper.ModeAffichageEnum.PreparationEdition, _parametres,
                        PaieDirectHelper.GetInfosLogicielPaie(),
                        _mainManager, out _etablissements, ref _isCancelled);
                    _etablissementsAfterFilter = _etablissements;
                }
                else
                {
                    if (_parametres != null)
                    {
                        var indiceEtablissement = 0;
                        foreach (var item in _parametres.IdEtablissements)
                        {
                            indiceEtablissement = indiceEtablissement + 1;
                            IEtablissement etablissement = _mainManager.DossierManager.GetEtablissementByPK(item);
                            _etablissementsAfterFilter.Add(_etablissements.Find(item2 => item2.Code.Equals(etablissement.Code)));
                        }
                    }
                }

                // _parametres must be non-null here, since its dates, periodicity and grouping
                // mode feed the report. The viewer may be null on the export path.
                result = DetailMontantsDUCSHelper.SetLocalReport
                    (
                    (int)EditionDSNHelper.ModeAffichageEnum.PreparationEdition,

                                                    _reportViewer != null ? _reportViewer.LocalReport : null,
                                                    _titre,
                                                    _dsnPaieManager,
                                                    _mainManager,
                                                    PaieDirectHelper.GetInfosLogicielPaie(),
                                                    _parametres.DateDebut,
                                                    _parametres.DateFin,
                                                    _parametres.CurrentPeriodicite,
                                                    _lignesCotisationsAgregees,
                                                    _etablissementsAfterFilter,
                                                    _parametres.CurrentModeRegroupement,
                                                    _typeExport);
                if (_typeExport == EditionDADSUHelper.TypeExport.Xls)
                {
                    SauveFichierExcel(_fileNameToExport, result);
                }

                // As in the other makers, a cancellation seen here empties an Xls file already
                // written and returns null.
                if (UbiProgressThread.GetProgressStatus().JobStatus == UbiProgressThreadStatus.JobStatusEnum.Cancelled)
                {
                    if (_typeExport == EditionDADSUHelper.TypeExport.Xls )
                    {
                        File.WriteAllText(_fileNameToExport, string.Empty);
                    }
                    return null;
                }

                return result;
            }

            public _makeEditionDetailMontantsDucs(DSNPaieManager dsnPaieManager, IPaieMainManager mainManager, string titre, object parametres, string fileNameToExport, EditionDADSUHelper.TypeExport typeExport, object datas, ReportViewer reportViewer)
                : base("EditionDetailMontantsDucs")
            {
                _dsnPaieManager = dsnPaieManager;
                _mainManager = mainManager;
                _reportViewer = reportViewer;

                _typeExport = typeExport;

                // Supplied rows must be an EtablissementLigneCotisations carrying both the
                // aggregated lines and the establishments. Their presence makes Edite filter
                // instead of loading.
                if (datas != null)
                {
                    _lignesCotisationsAgregees = (datas as EtablissementLigneCotisations).ListLigneCotisations;
                    _etablissements = (datas as EtablissementLigneCotisations).ListEtablissement;
                }

                _parametres = parametres as ParametresDetailMontantsDUCS;
                _fileNameToExport = fileNameToExport;
                if (string.IsNullOrEmpty(titre))
                {
                    _titre = "Détail des cotisations Urssaf";
                }
                else
                {
                    _titre = titre;
                }
            }

        }

        private class _makeDatasPourGrilleVersements : PaieAppelsAsynchronesHelper.Editions.MakeDatasPourGrille
        {
            private readonly PaieForm _formSelection;
            private readonly IPaieMainManager _paieManager;
            private bool _isCanceled;
            private List<Etablissement> _etablissements = new List<Etablissement>();

            /// <summary>
            /// Hard cast to DSNSelectionVersementsPreparation. The load sets the cancel flag by
            /// ref, and _getGrille reads it through IsCanceled.
            /// </summary>
            protected override IEnumerable MakeDatas()
            {
                return new VersementEditionHelper().GetVersements(
                        (int)EditionDSNHelper.ModeAffichageEnum.PreparationEdition,
                        ((DSNSelectionVersementsPreparation)_formSelection).ParametresEditionVersements,
                        true,
                        PaieDirectHelper.GetInfosLogicielPaie(),
                        _paieManager, ref _isCanceled);
            }

            public List<Etablissement> Etablissements
            {
                get
                {
                    return _etablissements;
                }
            }

            public bool IsCanceled
            {
                get { return _isCanceled; }
            }

            public _makeDatasPourGrilleVersements(PaieForm formSelection, IPaieMainManager paieManager) : base("Préparation versements")
            {
                _formSelection = formSelection;
                _paieManager = paieManager;
            }
        }

        private class _makeDatasPourGrilleVersementsEasyDSN : PaieAppelsAsynchronesHelper.Editions.MakeDatasPourGrille
        {
            private readonly PaieForm _formSelection;
            private readonly IPaieMainManager _paieManager;
            private bool _isCanceled;
            private bool _noDatas;
            private List<Etablissement> _etablissements = new List<Etablissement>();

            /// <summary>
            /// Shared by _imprime and _getGrille. NoDatas is false until this has run, then true
            /// for a null or empty result. The cast requires a DSNSelectionVersements dialog.
            /// </summary>
            protected override IEnumerable MakeDatas()
            {
                var result = new VersementEasyDSNHelper().GetVersementCumuls(
                        (int)EditionDSNHelper.ModeAffichageEnum.PreparationEdition,
                        ((DSNSelectionVersements)_formSelection).ParametresEditionVersements,
                        PaieDirectHelper.GetInfosLogicielPaie(),
                        _paieManager, ref _isCanceled);
                _noDatas = result == null || result.Count == 0;
                return result;
            }

            public bool IsCanceled
            {
                get { return _isCanceled; }
            }

            public bool NoDatas
            {
                get { return _noDatas; }
            }

            public _makeDatasPourGrilleVersementsEasyDSN(PaieForm formSelection, IPaieMainManager paieManager)
                : base("Préparation versements")
            {
                _formSelection = formSelection;
                _paieManager = paieManager;
            }
        }


        // ReSharper disable once InconsistentNaming
        private class _makeDatasPourGrilleDetailMontantDucs : PaieAppelsAsynchronesHelper.Editions.MakeDatasPourGrille
        {
            private readonly PaieForm _formSelection;
            private readonly IPaieMainManager _paieManager;
            private bool _isCanceled;
            private List<Etablissement> _etablissements = new List<Etablissement>();

            /// <summary>
            /// The out argument replaces the initial empty establishment list with the one the load
            /// returns. _getGrille reads it through Etablissements.
            /// </summary>
            protected override IEnumerable MakeDatas()
            {
                return new DetailMontantsDUCSHelper().GetDetailMontantDUCSDatas((int)EditionDSNHelper.ModeAffichageEnum.PreparationEdition, ((DSNSelectionDetailMontantsDUCS)_formSelection).ParametresEditionDetailMontantsDUCS,
                                                                         PaieDirectHelper.GetInfosLogicielPaie(),
                                                                          _paieManager,
                                                                          out _etablissements, ref _isCanceled);
            }

            public List<Etablissement> Etablissements
            {
                get
                {
                    return _etablissements;
                }
            }

            public bool IsCanceled
            {
                get { return _isCanceled; }
            }

            public _makeDatasPourGrilleDetailMontantDucs(PaieForm formSelection, IPaieMainManager paieManager)
                : base("Détail des Cotisations URSSAF")
            {
                _formSelection = formSelection;
                _paieManager = paieManager;
            }
        }

        /// <summary>
        /// The members carry explicit numbers, so reordering them keeps each value. Versements has
        /// no case in LanceRapport or _lanceRapport; it is handled only by _getSelection and
        /// _getGrille.
        /// </summary>
        public enum DSNTypeRapportEnum
        {
            RapportDSN = 0,
            ControleMontantsDSN = 1,
            SyntheseDSNMensuelle = 2,
            AttestationFinContratDSN = 3,
            ControlesMetiersDSN = 4,
            FicheInformationSalarie = 5,
            EtatAnnuelPAS = 6,
            CotisationsUrssafDSN = 7,
            AnalyseMontants = 8,
            DetailMontantsDUCS = 9,
            SyntheseMontantsDsn = 10,
            Versements = 11,
            VersementsEasyDSN = 12,
            VersementsOrganismes = 13,
        }

        #region Designer

        /// <summary>
        /// Disposes the designer container before the base form. components is created in
        /// InitializeComponent, so it is null only if that never ran.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup called from the main constructor before _initialisation, whose "Edition"
        /// title replaces the Text set here.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            AutoScaleMode = AutoScaleMode.Font;
            Name = "EditionDSN";
            // ReSharper disable once LocalizableElement
            Text = "FicheDSN";

        }
        #endregion
    }
}
