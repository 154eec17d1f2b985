/*
 * Produces DTS MSA reports, either the global edition or the amount-control edition, in a modal
 * report viewer or as a direct export. Imprime opens the selection form that matches the report
 * type and loops on it. Each OK either exports at once through _executeRapport with no viewer, or
 * opens an EditionDTSMSA dialog whose LanceRapport calls _executeRapport with its own viewer.
 * _executeRapport gathers the declarations and starts a nested MakeEdition class through the
 * asynchronous edition helper. When a view list is given, it loads each MSA inside a Blocage
 * scope. The nested classes take every filter from the selection form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using AlteTra.Desktop.Forms.DADSU.Tools;
using AlteTra.Desktop.Forms.MSA.Tools;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Main;
using AlteTra.Model.DeclarationMSA;
using static AlteTra.Model.DeclarationMSA.MSAListeHelper;
using AlteTra.Model.Declarations;
using static AlteTra.Model.Declarations.DeclarationsHelper;
using AlteTra.Report.ReportHelpers.DeclarationDADSU;
using AlteTra.Report.ReportHelpers.DeclarationMSA;
using AlteTra.Report.ReportHelpers.Main;
using AlteTra.Model.Main;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using TypeExport = AlteTra.Report.ReportHelpers.DeclarationDADSU.EditionDADSUHelper.TypeExport;

namespace AlteTra.Desktop.Forms.MSA.Editions
{
    internal class EditionDTSMSA : PaieReportViewer
    {
        /// <summary>
        /// The form whose filter values the nested builders read. For a given TypeRapport it must
        /// be the selection type they cast it to.
        /// </summary>
        private PaieForm _formSelection;
        /// <summary>
        /// Only one source is set per instance. The declaration constructor sets this field and
        /// leaves the list null; the list constructor sets only _listeVuesDTSMSA. _executeRapport
        /// uses the list whenever it is not null.
        /// </summary>
        private readonly DeclarationDtsMsa _declarationDTSMSA;
        private readonly ListeVuesMSA _listeVuesDTSMSA;
        private IContainer components;

        /// <summary>
        /// Chooses the report that _executeRapport builds. It is fixed at construction because the
        /// setter is private.
        /// </summary>
        public TypeRapportEnum TypeRapport { get; private set; }

        #region Constructeur

        /// <summary>
        /// Constructeur pour Designer.
        /// </summary>
        private EditionDTSMSA() : this(null, (DeclarationDtsMsa)null, TypeRapportEnum.EditionGlobaleMSA, null)
        {
        }

        /// <summary>
        /// Shared tail of both constructors. It records the selection form and report type, sizes
        /// the window from CstDesign and calls DesactiveExcel.
        /// </summary>
        private void _initialisation(TypeRapportEnum typeRapport, PaieForm formSelection)
        {
            _formSelection = formSelection;

            // Initialisation type du rapport
            this.TypeRapport = typeRapport;

            this.Text = "Edition";
            this.Height = CstDesign.InnerFormHeight;
            this.Width = CstDesign.InnerFormWidth;
            DesactiveExcel();
        }

        /// <summary>
        /// Constructeur pour une DTS
        /// </summary>
        private EditionDTSMSA(PaieForm owner, DeclarationDtsMsa declaration, TypeRapportEnum typeRapport, PaieForm formSelection) : base(owner)
        {
            // The form stays hidden while it is being built; ShowDialog displays it later.
            this.SetVisibleCore(false);
            InitializeComponent();
            _declarationDTSMSA = declaration;
            _listeVuesDTSMSA = null;

            _initialisation(typeRapport, formSelection);
        }

        /// <summary>
        /// Constructeur pour une liste de vues
        /// </summary>
        private EditionDTSMSA(PaieForm owner, ListeVuesMSA listeVuesMSA, TypeRapportEnum typeRapport, PaieForm formSelection) : base(owner)
        {
            this.SetVisibleCore(false);
            InitializeComponent();
            // The declaration field is left unassigned here, so it stays null and _executeRapport
            // takes the list branch.
            _listeVuesDTSMSA = listeVuesMSA;

            _initialisation(typeRapport, formSelection);
        }
        #endregion

        #region Overrides de ReportPreview
        protected override EditionInReportViewer LanceRapport(LocalReport localReport, out string titre)
        {
            // titre must be assigned before the call because it is an out parameter;
            // _executeRapport immediately overwrites it.
            titre = string.Empty;

            // Passes this form's ReportViewerEnCours, so the edition is rendered into this
            // dialog's viewer rather than exported directly.
            return _executeRapport(TypeRapport, this, out titre, _listeVuesDTSMSA, _declarationDTSMSA, _formSelection, ReportViewerEnCours);
        }
        #endregion

        #region Helpers

        /// <summary>
        /// Orders declarations by ascending DateDebut of their MSA. For example, a declaration
        /// whose MSA starts in March sorts before one starting in June.
        /// </summary>
        private static int _compareDeclarationsParDate(DeclarationDtsMsa decl1, DeclarationDtsMsa decl2)
        {
            return decl1.Msa.DateDebut.CompareTo(decl2.Msa.DateDebut);
        }

        /// <summary>
        /// Builds the declaration list and starts the report chosen by typeRapport. With a null
        /// reportViewer (direct export from _imprime), the builders get no LocalReport. An
        /// unhandled report type returns null and leaves titre null.
        /// </summary>
        private static EditionInReportViewer _executeRapport(TypeRapportEnum typeRapport, PaieForm form, out string titre, ListeVuesMSA vuesMSA, DeclarationDtsMsa declaration, PaieForm formSelection, ReportViewer reportViewer)
        {
            titre = null;

            // Alim de la liste des Dts a traiter
            var dtsMsas = new List<DeclarationDtsMsa>();

            // Collects loading problems reported by ChargerMSA. A view whose MSA yields a null
            // declaration is simply left out of the list.
            var errors = new UbiErrorContainer();
            // The same limit of 1 is passed to ChargerMSA for every view.
            const byte nbDeclMax = 1;
            if (vuesMSA != null)
            {
                foreach (var vueMSA in vuesMSA)
                {
                    var idMSA = vueMSA.GetMSA().InstanceId;
                    // Each MSA is loaded inside its own Blocage scope, keyed on the
                    // EditionAssietteDTSMSA treatment type and that MSA's instance id. The using
                    // block ends the scope after that single load, before the next view is
                    // processed.
                    using (Blocage.NewBlocagePosteClient(TypeTraitementPourBlocageEnum.EditionAssietteDTSMSA, idMSA, form.CurrentPaieMainManager))
                    {
                        var declarationDTSMSA = MSAPaieHelper.ChargerMSA(vueMSA.GetMSA(), form.CurrentPaieMainManager, errors, nbDeclMax);
                        if (declarationDTSMSA != null)
                            dtsMsas.Add(declarationDTSMSA);
                    }
                }

                // Sorting is needed only here, because views can come in any order; the other
                // branch always holds exactly one element.
                dtsMsas.Sort(_compareDeclarationsParDate);
            }
            else
            {
                // With no view list, the single declaration passed in is used as given.
                dtsMsas.Add(declaration);
            }

            // The title is set before the edition starts, so the out parameter carries it back.
            // Both cases pass a null Blocage, which makes the builders receive false for their
            // blocage flag.
            switch (typeRapport)
            {
                case TypeRapportEnum.EditionGlobaleMSA:
                    titre = "Edition globale de la DTS";
                    return PaieAppelsAsynchronesHelper.Editions.Edite_Local("Chargement de l'édition ...", form, new _makeRapportDTSMSA(dtsMsas, titre, formSelection, reportViewer, null));
                case TypeRapportEnum.EditionControleMontantMSA:
                    titre = "Edition du contrôle des montants";
                    return PaieAppelsAsynchronesHelper.Editions.Edite_Local("Chargement de l'édition ...", form, new _makeRapportControleMontantDTSMSA(dtsMsas, titre, formSelection, reportViewer, null));
                default:
                    return null;
            }
        }

        /// <summary>
        /// Writes the bytes returned by PrintToExcel to fileName. FileMode.Create creates the file
        /// or overwrites an existing one.
        /// </summary>
        private static void _sauveFichierExcel(string fileName, EditionInReportViewer edition)
        {
            var bytePage = edition.PrintToExcel();
            using (var fsDest = new FileStream(fileName, FileMode.Create))
            {
                fsDest.Write(bytePage, 0, bytePage.Length);
                fsDest.Close();
            }
        }

        /// <summary>
        /// Maps the report type to its selection form. The type returned here is what the matching
        /// nested edition class casts _formSelection to. Other report types return null.
        /// </summary>
        private static PaieForm _getSelection(PaieForm parent, TypeRapportEnum typeRapport, DeclarationDtsMsa declaration)
        {
            switch (typeRapport)
            {
                case TypeRapportEnum.EditionGlobaleMSA:
                    return new DTSMSASelection(parent, declaration);
                case TypeRapportEnum.EditionControleMontantMSA:
                    return new DTSMSASelectionControleMontant(parent, declaration);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Selection loop. The same selection form instance is shown again after each export or
        /// preview. The loop ends only when that form closes with something other than OK.
        /// </summary>
        private static void _imprime(PaieForm parent, TypeRapportEnum typeRapport, DeclarationDtsMsa declaration, ListeVuesMSA vuesMSA)
        {
            using (var selectFrm = _getSelection(parent, typeRapport, declaration))
            {
                selectFrm.Title = "Sélectionnez ...";

                // The loop ends only when the selection dialog returns something other than OK.
                var exitLoop = false;
                while (!exitLoop)
                {
                    // Affichage premier formulaire de sélection DTS
                    if (selectFrm.ShowDialog() != DialogResult.OK)
                    {
                        exitLoop = true;
                    }
                    else
                    {
                        bool afficher = true;
                        switch (typeRapport)
                        {
                            case TypeRapportEnum.EditionGlobaleMSA:
                                var selection = selectFrm as DTSMSASelection;
                                // A chosen export type means no preview. Once GetFileName returns
                                // true, the report runs immediately with a null viewer and the
                                // time elapsed since dt is shown. If GetFileName returns false,
                                // nothing is produced and the selection form is shown again.
                                if (selection.TypeExport != TypeExport.Aucun)
                                {
                                    afficher = false;
                                    if (selection.GetFileName())
                                    {
                                        string titre;
                                        var dt = DateTime.Now;
                                        // The selection form serves both as the owning form and as
                                        // the source of filters; the returned title is not used.
                                        _executeRapport(typeRapport, selectFrm, out titre, vuesMSA, declaration, selection, null);
                                        PaieAppelsMainManagerHelper.ShowTime(selectFrm, "Edition", dt);
                                    }
                                }
                                if (afficher)
                                {
                                    // The preview dialog receives selectFrm as both owner and
                                    // selection form, so its filters come from the choices just
                                    // made.
                                    if (declaration != null)
                                        AfficheModale(selectFrm, declaration, typeRapport, selectFrm);
                                    else
                                        AfficheModale(selectFrm, vuesMSA, typeRapport, selectFrm);
                                }
                                break;
                            // Same flow as the global edition, but with the amount-control
                            // selection form and its builder.
                            case TypeRapportEnum.EditionControleMontantMSA:
                                var selectionCtrlMont = selectFrm as DTSMSASelectionControleMontant;
                                if (selectionCtrlMont.TypeExport != TypeExport.Aucun)
                                {
                                    afficher = false;
                                    if (selectionCtrlMont.GetFileName())
                                    {
                                        string titre;
                                        var dt = DateTime.Now;
                                        _executeRapport(typeRapport, selectFrm, out titre, vuesMSA, declaration, selectionCtrlMont, null);
                                        PaieAppelsMainManagerHelper.ShowTime(selectFrm, "Edition", dt);
                                    }
                                }
                                if (afficher)
                                {
                                    if (declaration != null)
                                        AfficheModale(selectFrm, declaration, typeRapport, selectFrm);
                                    else
                                        AfficheModale(selectFrm, vuesMSA, typeRapport, selectFrm);
                                }
                                break;
                        }

                        
                    }
                }
            }
        }

        /// <summary>
        /// Shows the viewer modally for a single declaration and disposes it when the dialog
        /// closes.
        /// </summary>
        private static void AfficheModale(PaieForm owner, DeclarationDtsMsa declaration, TypeRapportEnum typeRapport, PaieForm formSelection)
        {
            using (var edition = new EditionDTSMSA(owner, declaration, typeRapport, formSelection))
            {
                if (edition != null && !edition.IsDisposed)
                    edition.ShowDialog();
            }
        }

        /// <summary>
        /// Same as the declaration overload, but the viewer reads its declarations from the list of
        /// MSA views.
        /// </summary>
        private static void AfficheModale(PaieForm owner, ListeVuesMSA listeVuesMSA, TypeRapportEnum typeRapport, PaieForm formSelection)
        {
            using (var edition = new EditionDTSMSA(owner, listeVuesMSA, typeRapport, formSelection))
            {
                if (edition != null && !edition.IsDisposed)
                    edition.ShowDialog();
            }
        }

        #endregion        
        #region methode statique
        /// <summary>
        /// Public entry points: one for a single declaration, one for a list of MSA views. Each
        /// passes null for the other source so that _executeRapport picks the right branch.
        /// </summary>
        public static void Imprime(PaieForm parent, TypeRapportEnum typeRapport, DeclarationDtsMsa declaration)
        {
            _imprime(parent, typeRapport, declaration, null);
        }

        public static void Imprime(PaieForm parent, TypeRapportEnum typeRapport, ListeVuesMSA vuesMSA)
        {
            _imprime(parent, typeRapport, null, vuesMSA);
        }
        #endregion

        #region Designer
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "EditionDTSMSA";
            this.Text = "FicheDTSMSA";
        }
        #endregion

        #region AsyncDTSMSA
        /// <summary>
        /// Classe qui permet d'effectuer l'édition de façon asynchrone
        /// </summary>
        private class _makeRapportDTSMSA : PaieAppelsAsynchronesHelper.Editions.MakeEdition
        {
            private readonly List<DeclarationDtsMsa> _declarations;
            private readonly IPaieMainManager _mainManager;
            private readonly string _titre;
            private readonly DTSMSASelection _formSelection;
            private readonly ReportViewer _reportViewer;
            private readonly Blocage _blocage;

            /// <summary>
            /// Runs the global edition builder with 1 as the first argument and the viewer's
            /// LocalReport, which is null for a direct export. It also passes whether a Blocage was
            /// supplied and every filter of the DTSMSASelection. When the chosen export is Xls, the
            /// edition is also written to the selected file.
            /// </summary>
            protected override EditionInReportViewer Edite()
            {
                var edition = EditionDTSMSAHelper.SetLocalReport(
                    1,
                    _reportViewer?.LocalReport,
                    _blocage != null,
                    _titre,
                    _declarations,
                    PaieDirectHelper.GetInfosLogicielPaie(),
                    _formSelection.Activites,
                    _formSelection.Suspensions,
                    _formSelection.ElementsContrat,
                    _formSelection.ElementsContratComplementaires,
                    _formSelection.Remunerations,
                    _formSelection.RemunerationsHS,
                    _formSelection.FacteursRisquesPenibilite,
                    _formSelection.AssiettesEntreprise,
                    _formSelection.CodeSalarieDebut,
                    _formSelection.CodeSalarieFin,
                    _formSelection.NICEtablissementDebut,
                    _formSelection.NICEtablissementFin,
                    _mainManager);
                // Only the Xls export writes a file here; other export types just return the
                // edition.
                if (_formSelection.TypeExport == TypeExport.Xls)
                {
                    _sauveFichierExcel(_formSelection.FileName, edition);
                }
                return edition;
            }

            public _makeRapportDTSMSA(List<DeclarationDtsMsa> declarations, string titre, PaieForm formSelection, ReportViewer reportViewer, Blocage blocage)
                : base("EditionGlobaleDTSMSA")
            {
                _declarations = declarations;
                _titre = titre;
                // The cast relies on formSelection being the DTSMSASelection that _getSelection
                // creates for EditionGlobaleMSA.
                _formSelection = formSelection as DTSMSASelection;
                _reportViewer = reportViewer;
                _blocage = blocage;
                // The main manager comes from the selection form, not from the form that shows the
                // report.
                _mainManager = formSelection.CurrentPaieMainManager;
            }
        }

        /// <summary>
        /// Classe qui permet d'effectuer l'édition de façon asynchrone
        /// </summary>
        private class _makeRapportControleMontantDTSMSA : PaieAppelsAsynchronesHelper.Editions.MakeEdition
        {
            private readonly List<DeclarationDtsMsa> _declarations;
            private readonly IPaieMainManager _mainManager;
            private readonly string _titre;
            private readonly DTSMSASelectionControleMontant _formSelection;
            private readonly ReportViewer _reportViewer;
            private readonly Blocage _blocage;

            /// <summary>
            /// Runs the amount-control builder with its own filter set: salary totals, selected
            /// calculations and the gap criteria.
            /// </summary>
            protected override EditionInReportViewer Edite()
            {
                var edition = EditionControleMontantDTSMSAHelper.SetLocalReport(
                    1,
                    _reportViewer?.LocalReport,
                    _blocage != null,
                    _titre,
                    _declarations,
                    PaieDirectHelper.GetInfosLogicielPaie(),
                    _formSelection.TotalSalaires,
                    _formSelection.AssiettesEntreprise,
                    _formSelection.CodeSalarieDebut,
                    _formSelection.CodeSalarieFin,
                    _formSelection.NICEtablissementDebut,
                    _formSelection.NICEtablissementFin,
                    _formSelection.ListeCalculsSelectionnes,
                    _formSelection.SalarieAvecEcart,
                    _formSelection.ValeurEcart,
                    _mainManager);
                if (_formSelection.TypeExport == TypeExport.Xls)
                {
                    // The Excel file is written only when the edition reports data to print, so an
                    // empty result creates no file.
                    if (edition.DonneesAImprimer)
                        _sauveFichierExcel(_formSelection.FileName, edition);
                }
                return edition;
            }

            public _makeRapportControleMontantDTSMSA(List<DeclarationDtsMsa> declarations, string titre, PaieForm formSelection, ReportViewer reportViewer, Blocage blocage)
                : base("EditionControleMontantDTSMSA")
            {
                _declarations = declarations;
                _titre = titre;
                // The cast relies on formSelection being the DTSMSASelectionControleMontant that
                // _getSelection creates for EditionControleMontantMSA.
                _formSelection = formSelection as DTSMSASelectionControleMontant;
                _reportViewer = reportViewer;
                _blocage = blocage;
                _mainManager = formSelection.CurrentPaieMainManager;
            }
        }
        #endregion

        #region Type Rapports
        /// <summary>
        /// Each value selects both the selection form in _getSelection and the builder in
        /// _executeRapport. Any other value makes both return null.
        /// </summary>
        public enum TypeRapportEnum : int
        {
            EditionGlobaleMSA = 0,
            EditionControleMontantMSA = 1
        }
        #endregion
    }
}
