/*
 * Manages the DSN declaration tracking screen, or the PASRAU one when the flag is set. It turns a
 * declaration nature and the PASRAU flag into a grid type, then adapts the ribbon commands,
 * context menu, panels and a WebView2 summary pane to that type. The constructor builds the
 * components, starts WebView2 setup, picks the title and the visible commands, swaps controls
 * between the left and right panels and reorders the ribbon groups. OnLoad then adds the print
 * entries, context menu items, grid strip buttons and SSO. The grid columns are rebuilt only once
 * after construction, guarded by ConstructionGrilleOK.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Janus.Windows.Ribbon;
using log4net.Util;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using AlteTra.Velnefen;
using AlteTra.CalculsDADSU;
using AlteTra.Desktop.Forms.Commun;
using AlteTra.Desktop.Forms.Commun.Tools;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Main;
using AlteTra.HelperSystem.Desktop;
using AlteTra.Model;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Main;
using AlteTra.Orchestra.Model;
using AlteTra.Orchestra.Model.Administration;
using AlteTra.Orchestra.Model.Main;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using AlteTra.Desktop.Forms.Declarations.Pages;

namespace AlteTra.Desktop.Forms.DSN.Pages
{
    internal partial class DSN_SuiviDeclarations : Ancetre_SuiviDeclarations
    {
        const int numTabSuiviFlux = 8;
        private const String TitreOngletPASRAU = "PASRAU";

        /// <summary>
        /// Grid type chosen in the constructor. It drives column reconstruction and the Excel
        /// button on the grid strip.
        /// </summary>
        private TypeGrille typeGrilleCourant;
        /// <summary>
        /// Guard for ReconstructionColonnesGrille. The constructor sets it to false, and it becomes
        /// true after the first rebuild that has a main manager, so later calls do nothing.
        /// </summary>
        private bool ConstructionGrilleOK = false;

        /// <summary>
        /// Adds the entity models of monthly DSN, sick leave, contract end, unemployment without
        /// termination and variable-data priming to the grid's proxy factory list.
        /// </summary>
        protected override void SetGrilleFactory(PaieGrille grille)
        {
            grille.FactoriesRegisteredForProxies.Add(CstDSNMensuelle.EntiteModel);
            grille.FactoriesRegisteredForProxies.Add(CstDSNArretTravail.EntiteModel);
            grille.FactoriesRegisteredForProxies.Add(CstDSNFinContrat.EntiteModel);
            grille.FactoriesRegisteredForProxies.Add(CstDSNChomageSansRupture.EntiteModel);
            grille.FactoriesRegisteredForProxies.Add(AlteTra.Model.DeclarationDSN.CstDSNAmorcageDonneesVariables.EntiteModel);
        }

        /// <summary>
        /// Public entry point. The PASRAU flag takes priority over the nature when the target grid
        /// type is chosen, and the screen then switches to that type's list.
        /// </summary>
        public void ChangeListeDSN(NatureDSN nature, Boolean estPASRAU)
        {
            ChangeListeDSN(GetTypeGrilleFromNature(nature, estPASRAU));
        }

        private void ChangeListeDSN(TypeGrille typeGrille)
        {
            // The index passed on is the type's position in _listeTypesGrille, so a type missing
            // from that list gives -1.
            SwitchListe(_listeTypesGrille.IndexOf(typeGrille));
        }

        private List<TypeGrille> _listeTypesGrille;

        /// <summary>
        /// Grid grouping definitions for month, nature, declared period, establishment, ops
        /// identifier, organism type and contract reference.
        /// </summary>
        private GridEXGroup _groupeMois;
        private GridEXGroup _groupeNature;
        private GridEXGroup _groupePeriodeDeclarationDSN;
        private GridEXGroup _groupeEtablissementDeclare;
        private GridEXGroup _groupeIdOps;
        private GridEXGroup _groupeTypeOrganisme;
        private GridEXGroup _groupeRefContrat;

        private System.ComponentModel.IContainer components;
        private ToolStripMenuItem _repriseHistoriqueItem;
        private ToolStripMenuItem _annuleRemplaceItem;
        private ToolStripMenuItem _annuleItem;
        private ToolStripMenuItem _creerFractionnementItem;
        private ToolStripMenuItem _coherenceDSNItem;
        private ToolStripMenuItem _identifiantsEnvois;
        private DropDownCommand _btImprimerDSN;
        private ToolStripMenuItem _imprimerDSNItem;
        private DropDownCommand _btImprimerEtatAnnuelPAS;
        private ToolStripMenuItem _imprimerEtatAnnuelPASItem;
        private DropDownCommand _btImprimerDSNComparateur;
        private ToolStripMenuItem _imprimerDSNComparateurItem;
        private DropDownCommand _btImprimerDSNCotisationsURSSAF;
        private ToolStripMenuItem _imprimerDSNCotisationsURSSAFItem;
        private DropDownCommand _btImprimerVersements;
        private DropDownCommand _btImprimerVersementsOrganisme;
        private ToolStripMenuItem _imprimerVersementsItem;
        private ToolStripMenuItem _imprimerVersementsOrganismeItem;
        private ToolStripMenuItem imprimerSyntheseMontantsDSNItem;
        private DropDownCommand btImprimerSyntheseMontantsDSN;
        private DropDownCommand _btEvenementsDSN;
        private DropDownCommand _btnActionnariat;
        private DropDownCommand _btEvntArretTravail;
        private DropDownCommand _btEvntAmorcageDonnees;
        private DropDownCommand _btEvntFinContrat;
        private DropDownCommand _btEvntChomage;
        private SeparatorCommand separatorCommand1;
        private DropDownCommand _btContratsTravail;
        private DropDownCommand _btActions;
        private DropDownCommand _btImportActions;
        private DropDownCommand _btImportActionsOptionsBons;
        private DropDownCommand _btOptions;
        private DropDownCommand _btImportOptions;
        private DropDownCommand _btBonsSouscription;
        private DropDownCommand _btImportBonsSouscription;
        private ButtonCommand _btCreerFractionnement;
        private ButtonCommand _btAnnuleRemplace;
        private ToolStripMenuItem _dsnCtlItem;
        private ToolStripMenuItem _dsnFPOCItem;
        private ToolStripMenuItem _dsneCtlItem;
        private ToolStripMenuItem _switchCTItem;
        private ButtonCommand _btAnnule;
        private ToolStripMenuItem _modifierAssistantItem;
        private ToolStripMenuItem _modifierGrilleItem;
        private ToolStripMenuItem _modifierGrilleEtablissementsItem;
        private ToolStripMenuItem _modifierGrilleSalariesItem;
        private DropDownCommand _btModifierAssistant;
        private DropDownCommand _btModifierGrille;
        protected DropDownCommand btModifierGrilleEtablissements;
        protected DropDownCommand btModifierGrilleSalaries;
        private DropDownCommand _btImprimerDSNControlesMetiers;
        private ToolStripMenuItem _imprimerDSNControlesMetiers;
        private DropDownCommand _btDSNFicheInformationSalarieCNIL;
        private ToolStripMenuItem _imprimerDSNFicheInformationSalarieCNIL;
        private ToolStripSeparator _separatorDsnEasyItem;
        private ToolStripMenuItem _dsnEasyMenuItem;
        private ToolStripMenuItem _detailMontantsUrssafItem;
        private ToolStripMenuItem _analyseMontantsItem;
        private ToolStripMenuItem versementItem;
        private ToolStripMenuItem _syntheseDsnMensuelleItem;
        private PaieButton _btDsnHistoriques;
        private PaieButton _btDsnAmorcageDonnees;
        private PaieButton _btDsnFinsContrat;
        private PaieButton _btDsnArretsTravail;
        private PaieButton _btDsnMensuelles;
        private PaieButton _btDsnToutes;
        private WebView2 _webBrowser;
        private SeparatorCommand _separatorDsnEasy;
        private DropDownCommand _btDsnEasyMenu;
        private DropDownCommand _btDetailMontantsUrssaf;
        private DropDownCommand _btAnalyseMontants;
        private DropDownCommand btVersements;
        private DropDownCommand _btSyntheseDsnMensuelle;
        private PaieButton _btDsnSuivi;
        private PaieButton _btnClearToken;
        private SeparatorCommand separatorCommand2;
        public ButtonCommand btConnexionEdi;
        private PaieButton _btDsnVersements;
        private PaieButton _btDsnVersementsRetraite;
        private PaieButton _btDsnVersementsOC;
        private ButtonCommand btnVersements;
        private ButtonCommand btnRegularisations;
        private DropDownCommand btHonorairesMenu;
        private DropDownCommand btHonoraires;
        private DropDownCommand btBeneficiaires;
        private DropDownCommand btImportPnm;
        private DropDownCommand btImportsMenu;
        private DropDownCommand btImportBeneficiaires;
        private DropDownCommand btImportHonoraires;

        #region Confidentialité

        /// <summary>
        /// Calls PaieConfidentialite on every read instead of caching, so each access reflects the
        /// current confidentiality settings for monthly DSN.
        /// </summary>
        private TypeDeclarationConfidentialite _confidentialiteDSNMensuelle
        {
            get
            {
                return PaieConfidentialite.GetTypeDeclarationConfidentialite(PaieConfidentialite.TypeDeclarationConfidentialiteEnum.DSNMensuelle);
            }
        }

        /// <summary>
        /// Same as above, for event-driven DSN.
        /// </summary>
        private TypeDeclarationConfidentialite _confidentialiteDSNEvenementielle
        {
            get
            {
                return PaieConfidentialite.GetTypeDeclarationConfidentialite(PaieConfidentialite.TypeDeclarationConfidentialiteEnum.DSNEvenementielle);
            }
        }

        #endregion

        /// <summary>
        /// The value is a file path. Its whole content is read and shown as an HTML string in the
        /// summary pane. A null or empty path returns at once.
        /// </summary>
        protected override void SetResumeText(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return;
            }

            try
            {
                string contenu = File.ReadAllText(value);
                // WebView2 starts asynchronously. Until CoreWebView2 exists, the content is read
                // but not displayed.
                if (_webBrowser.CoreWebView2 != null && !string.IsNullOrEmpty(value))
                {
                    _webBrowser.CoreWebView2.NavigateToString(contenu);
                }
            }
            catch (Exception)
            {
            }
        }

        #region initialisation

        private readonly string _nameExecCoherenceDSN = "Cohérence DSN.exe";

        /// <summary>
        /// The designer-style constructor chains with Aucun, no PASRAU and no owner. Aucun maps to
        /// NatureDSN.Aucun and back to TypeGrille.Aucun, so the current grid type stays Aucun.
        /// </summary>
        private DSN_SuiviDeclarations()
            : this(GetNatureFromTypeGrille(TypeGrille.Aucun), false, null)
        {
            ;
        }

        /// <summary>
        /// Indique si cet écran est dédié aux PASRAU.
        /// </summary>
        /// <remarks>
        /// Cette information est nécessaire à cause de la présence de deux onglets de grille dédiés aux DSN Mensuelles, soit le principe "à la con du chat"... mais ne peut suffire à certains stades da la création de l'écran, il faut donc l'obtenir directement et lui donner une valeur par défaut.
        /// </remarks>
        public Boolean DsnPASRAU { get; set; }

        /// <summary>
        /// Maps a nature to a grid type. For example, (DSNMensuelle, true) gives PASRAU, and
        /// (DSNMensuelle, false) gives DSNMensuelle. OBFinContrat and FinContratUnique both give
        /// FinContrat. Any nature not listed gives Aucun.
        /// </summary>
        private static TypeGrille GetTypeGrilleFromNature(NatureDSN nature, Boolean estPASRAU)
        {
            if (estPASRAU)
            {
                return TypeGrille.PASRAU;
            }

            switch (nature)
            {
                case NatureDSN.DSNMensuelle: return TypeGrille.DSNMensuelle;
                case NatureDSN.OBFinContrat: return TypeGrille.FinContrat;
                case NatureDSN.Chomage: return TypeGrille.Chomage;
                case NatureDSN.ArretTravail: return TypeGrille.ArretTravail;
                case NatureDSN.RepriseArretTravail: return TypeGrille.RepriseArretTravail;
                case NatureDSN.RepriseHistorique: return TypeGrille.RepriseHistorique;
                case NatureDSN.AmorcageDonneesVariables: return TypeGrille.AmorcageDonneesVariables;
                case NatureDSN.FinContratUnique: return TypeGrille.FinContrat;
                default: return TypeGrille.Aucun;
            }
        }

        /// <summary>
        /// The reverse mapping is not exact. PASRAU and DSNMensuelle both give DSNMensuelle,
        /// FinContrat always gives OBFinContrat, and payment grid types such as VersementRetraite
        /// or VersementOC fall through to Aucun.
        /// </summary>
        private static NatureDSN GetNatureFromTypeGrille(TypeGrille typeGrille)
        {
            switch (typeGrille)
            {
                case TypeGrille.DSNMensuelle:
                case TypeGrille.PASRAU: return NatureDSN.DSNMensuelle;
                case TypeGrille.FinContrat: return NatureDSN.OBFinContrat;
                case TypeGrille.Chomage: return NatureDSN.Chomage;
                case TypeGrille.ArretTravail: return NatureDSN.ArretTravail;
                case TypeGrille.RepriseArretTravail: return NatureDSN.RepriseArretTravail;
                case TypeGrille.RepriseHistorique: return NatureDSN.RepriseHistorique;
                case TypeGrille.AmorcageDonneesVariables: return NatureDSN.AmorcageDonneesVariables;
            }

            return NatureDSN.Aucun;
        }

        /// <summary>
        /// Each insertion uses the previously inserted command as its anchor. In the tools group
        /// this gives: dossier tracking, DSN events, payments, fees, shareholding, regularisations,
        /// then EDI connection. Changing one anchor moves every command after it.
        /// </summary>
        private void ReorganiserItemsGroupesBandeauDSN()
        {
            // In the declaration group, the Easy DSN menu goes before the modify menu, followed by
            // its separator.
            AddCommandBefore(this.RbGroupDeclaration, this.BtModifierMenu, _btDsnEasyMenu);
            AddCommandAfter(this.RbGroupDeclaration, _btDsnEasyMenu, _separatorDsnEasy);

            AddCommandAfter(this.RbGroupOutils, this.BtSuiviDossiers, _btEvenementsDSN);
            AddCommandAfter(this.RbGroupOutils, _btEvenementsDSN, btnVersements);
            AddCommandAfter(this.RbGroupOutils, btnVersements, btHonorairesMenu);
            AddCommandAfter(this.RbGroupOutils, btHonorairesMenu, _btnActionnariat);
            // Régularisation des cotisations et contributions - Gestion ancien/nouveau
            AddCommandAfter(this.RbGroupOutils, _btnActionnariat, btnRegularisations);
            AddCommandAfter(this.RbGroupOutils, btnRegularisations, btConnexionEdi);
        }

        /// <summary>
        /// Builds the screen for one nature. The owner goes to the base form, and the PASRAU flag
        /// decides the title and which commands stay visible.
        /// </summary>
        public DSN_SuiviDeclarations(NatureDSN nature, Boolean estPASRAU, PaieForm owner) : base(owner)
        {
            InitializeComponent();
            // Runs after InitializeComponent because it uses the _webBrowser control created
            // there.
            InitWebBrower();

            ClientSize = new Size(CstDesign.DSN_MainFormWidth - 16 , CstDesign.DSN_MainFormHeight - 38);

            // Set before computing the grid type, because GetTypeGrilleFromNature reads the PASRAU
            // flag.
            this.DsnPASRAU = estPASRAU;
            this.typeGrilleCourant = GetTypeGrilleFromNature(nature, this.DsnPASRAU);

            // Only the single-period selector is shown at first. InitialiserComposantsSpecifiques
            // switches to the period-list selector for payment grids.
            BtModifier.Visible = false;
            CbPeriode.Visible = true;
            CbListePeriode.Visible = false;

            // PASRAU screens hide the event, payment, fees, shareholding and regularisation
            // commands. In the help menu, they show the URSSAF deactivation entry and hide both
            // social contract entries.
            if (estPASRAU)
            {
                this.Text = "Suivi des PASRAU";

                _btEvntArretTravail.Visible = false;
                _btEvntAmorcageDonnees.Visible = false;
                _btEvntFinContrat.Visible = false;
                btnVersements.Visible = false;
                btHonorairesMenu.Visible = false;
                _btnActionnariat.Visible = false;
                btnRegularisations.Visible = false;

                //MENU AIDE
                MenuAide.btDesactivationCaisseUrssaf.Visible = true;
                MenuAide.btDesactivationContratsSociaux.Visible = false;
                MenuAide.btNettoyageContratsSociaux.Visible = false;
            }
            else
            {
                this.Text = "Suivi des DSN";
                //Masquer le bouton "Amorçage données variables" pour les marques ASP
                if (PaieSettings.Marque == TypeMarque.CIELPAIE)
                {
                    _btEvntAmorcageDonnees.Visible = false;
                }
            }

            btnVersements.LargeIcon = CstIcons.CotisationEtablissementsDSN;
            btnRegularisations.LargeIcon = CstIcons.RegularisationsSaisies;

            _btEvenementsDSN.LargeIcon = CstIcons.EvenementsDSN;
            _btDsnEasyMenu.LargeIcon = CstIcons.Accueil;
            _btnActionnariat.LargeIcon = CstIcons.Racheter;
            btHonorairesMenu.LargeIcon = CstIcons.Honoraires;

            btConnexionEdi.LargeIcon = CstIcons.ConnexionEdi;

            // Non-PASRAU screens use ActiveTabsEtTitres, while PASRAU screens use ActiveTitres.
            if (!this.DsnPASRAU)
            {
                ActiveTabsEtTitres();
            }
            else
            {
                ActiveTitres();
            }

            SetSplitterDistance(350);
            SetTitreDroite("Récapitulatif");

            // Moves everything from the left content panel into the right one. Then the list
            // container is taken back from the right and placed on the left, so the grid ends up
            // on the left with the former left content on the right.
            foreach (Control item in PnGaucheContenu.Controls)
            {
                PnGaucheContenu.Controls.Remove(item);
                PnDroiteContenu.Controls.Add(item);
            }

            PnDroiteContenu.Controls.Remove(PnListeContainer);
            PnGaucheContenu.Controls.Add(PnListeContainer);

            // Hooks the context menu opening so item states can be set each time the menu opens.
            GrilleContextMenu.Opening += ContextMenuOpening;
            PnGaucheActions.Size = new Size(200, PnGaucheActions.Size.Height);

            // The grid strip offers Excel export, column choice, filtering and refresh. Exported
            // columns pass through GrilleFiltrageColonneExportee.
            _grilleDeclarations.Actions = PaieGrille.PaieAction.ExportExcel | PaieGrille.PaieAction.ChoixColonnes | PaieGrille.PaieAction.Filtre | PaieGrille.PaieAction.Actualiser;
            _grilleDeclarations.ColonneExportee = GrilleFiltrageColonneExportee;
            ReorganiserItemsGroupesBandeauDSN();
            // Resets the guard so the first ReconstructionColonnesGrille call with a main manager
            // builds the columns.
            ConstructionGrilleOK = false;
        }

        /// <summary>
        /// Creation properties are set before EnsureCoreWebView2Async, because WebView2 reads them
        /// when it initialises. The user data folder is a fixed subfolder of the temp path, shared
        /// by every instance of this screen.
        /// </summary>
        private void InitWebBrower()
        {
            this._webBrowser.CreationProperties = new CoreWebView2CreationProperties()
            {
                UserDataFolder = Path.Combine(Path.GetTempPath(), "DSWebViewRecap")
            };
            this._webBrowser.EnsureCoreWebView2Async();

            this._webBrowser.AllowExternalDrop = false;
            // The completion handler is what locks down the browser settings. Until it runs,
            // SetResumeText cannot display anything.
            this._webBrowser.CoreWebView2InitializationCompleted += _webBrowser_CoreWebView2InitializationCompleted;
        }

        private void _webBrowser_CoreWebView2InitializationCompleted(object sender, CoreWebView2InitializationCompletedEventArgs e)
        {
            // Disables browser shortcut keys, default context menus and developer tools once the
            // core exists.
            if (sender is WebView2 web && web.CoreWebView2 != null)
            {
                web.CoreWebView2.Settings.AreBrowserAcceleratorKeysEnabled = false;
                web.CoreWebView2.Settings.AreBrowserAcceleratorKeysEnabled = false;
                web.CoreWebView2.Settings.AreDefaultContextMenusEnabled = false;
                web.CoreWebView2.Settings.AreDevToolsEnabled = false;
                // Marking every context menu request as handled stops any menu from appearing in
                // the summary pane.
                web.CoreWebView2.ContextMenuRequested += (object menuSender, CoreWebView2ContextMenuRequestedEventArgs args) =>
                {
                    args.Handled = true;
                };
            }
        }

        /// <summary>
        /// Export filter. Image, status, selector and initialisation columns are dropped, and so is
        /// any hidden column. For example, a visible "Statut" column returns false, and a visible
        /// period column returns true.
        /// </summary>
        private Boolean GrilleFiltrageColonneExportee(PaieGrille sender, GridEXColumn col)
        {
            if (col.Key == "Img" || col.Key == "Statut" || col.Key == "Selector" || col.Key == "Initialisee" || col.Visible == false)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Only VersementRetraite matches. VersementOC is tested separately.
        /// </summary>
        private static Boolean EstGrilleVersementRetraite(TypeGrille typeGrille)
        {
            return typeGrille == TypeGrille.VersementRetraite;
        }

        private static Boolean EstGrilleVersementOC(TypeGrille typeGrille)
        {
            return typeGrille == TypeGrille.VersementOC;
        }

        /// <summary>
        /// Payment grids, both retirement and supplementary organism, use the period-list selector
        /// and the "Aucun versement." empty text. Every other grid uses the single-period selector
        /// and "Aucune déclaration.". Both selectors are placed at (3, 8), so the one shown takes
        /// the same spot.
        /// </summary>
        private void InitialiserComposantsSpecifiques(TypeGrille typeGrille)
        {
            if (EstGrilleVersementRetraite(typeGrille) || EstGrilleVersementOC(typeGrille))
            {
                this._grilleDeclarations.SetEmptyGridInfoText("Aucun versement.");

                CbListePeriode.Location = new Point(3, 8);
                CbPeriode.Enabled = false;
                CbPeriode.Visible = false;
                CbListePeriode.Enabled = true;
                CbListePeriode.Visible = true;
            }
            else
            {
                this._grilleDeclarations.SetEmptyGridInfoText("Aucune déclaration.");

                CbPeriode.Location = new Point(3, 8);
                CbPeriode.Enabled = true;
                CbPeriode.Visible = true;
                CbListePeriode.Enabled = false;
                CbListePeriode.Visible = false;
            }
        }

        /// <summary>
        /// Turns a page button into a checkable second-level tab whose enabled state no longer
        /// follows the binding source.
        /// </summary>
        protected void DesignButtonPage(PaieButton bt)
        {
            bt.Checkable = true;
            bt.CustomStyle = PaieButton.PaieStyle.Onglet_Niveau2;
            bt.EnabledByBindingSource = false;
        }

        #endregion

        #region Easy DSN
        /// <summary>
        /// Shows or hides the Easy DSN ribbon command, its context menu item and its separator
        /// together. Both labels take their name from AssistantDSN.
        /// </summary>
        private void _updateControlesEasyDSN(bool acces)
        {
            _btDsnEasyMenu.Visible = acces;
            _dsnEasyMenuItem.Visible = acces;
            _separatorDsnEasyItem.Visible = acces;

            _btDsnEasyMenu.Text = AssistantDSN.GetNomDsnEasy();
            _dsnEasyMenuItem.Text = AssistantDSN.GetNomDsnEasy();

        }
        #endregion

        /// <summary>
        /// Cette méthode est appelée par la classe mère. Elle permet de spécifier des actions supplémentaires qui seront exécutées après que la méthode SetFluxDeclaration ait été appelée. 
        /// </summary>
        public override void AfterSetFluxDeclaration()
        {
            // si on migre de CielPaie vers cielPaieCloud on ne veut pas afficher la modale EasyDsn
            if (PaieSettings.AppelMigrationCiel())
            {
                MigrationCielCloud.AfficheModale(this);
                this.Close();
            }
            
            // Automatic nomenclature update runs only when the Orchestra settings exist and their
            // auto-update flag is set.
            if (PaieDesktopManager.CurrentOrchestraMainManager.AdministrationManager.ParametrageOrchestra != null && PaieDesktopManager.CurrentOrchestraMainManager.AdministrationManager.ParametrageOrchestra.MajAutoNomenclatures)
            {
                this.MajNomenclaturesAuto();
            }

            // Maj état des boutons export DSN
            MenuAideHelper.SetMenuExportDSNVisiblePS();

            // Maj état des boutons d'accès à Arch.
            MenuAideHelper.SetMenuDeclarationArchiveVisible();

            MenuAideHelper.SetMenuMaintenanceVisible();
        }

        #region Mise à jour des nomenclatures auto
        /// <summary>
        /// Lance la mise à jour des nomenclatures auto
        /// </summary>
        public void MajNomenclaturesAuto()
        {
            // When the master data update reports a change, the configuration XML is refreshed.
            // Any exception is only logged at debug level, so a failed update does not stop the
            // screen.
            try
            {
                if (CalculsDadsuServices.MasterData.Update(PaieDesktopManager.CurrentPaieMainManager))
                    PaieSettings.SetInfosConfigurationXML();
            }
            catch (Exception e)
            {
                UbiLog.Debug("Tentative maj auto nomenclatures : " + e.Message);
            }
        }
        #endregion


        #region redéfinit les colonnes dans le menu contextuel

        /// <summary>
        /// The base load runs first. The print submenu, context menu items and grid strip buttons
        /// are then added, and SSO initialisation comes last.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The order of this array is the order of the print submenu entries.
            ImprimerItemMenu.DropDownItems.AddRange(new ToolStripItem[] { _imprimerDSNItem, _imprimerDSNComparateurItem, imprimerSyntheseMontantsDSNItem, _syntheseDsnMensuelleItem, _imprimerDSNControlesMetiers, _imprimerDSNCotisationsURSSAFItem, _imprimerVersementsItem, _imprimerVersementsOrganismeItem, _imprimerDSNFicheInformationSalarieCNIL, _imprimerEtatAnnuelPASItem });

            AjouterItemsMenuContextuel();
            DefinirActionsSpecifiquesSurBandeauGrille();

            // Initialisation du SSO
            InitSso();
        }

        /// <summary>
        /// The Excel button is shown only for the retirement and supplementary organism payment
        /// grids and hidden for every other grid. Both paths check BtExcel for null before touching
        /// it.
        /// </summary>
        private void DefinirActionsSpecifiquesSurBandeauGrille()
        {
            Boolean estGrilleVersementRetraite = EstGrilleVersementRetraite(this.typeGrilleCourant);
            Boolean estGrilleVersementOC = EstGrilleVersementOC(this.typeGrilleCourant);
            if (!estGrilleVersementRetraite && !estGrilleVersementOC)
            {
                if (_grilleDeclarations.BtExcel != null)
                    _grilleDeclarations.BtExcel.Visible = false;
                return;
            }
            if (_grilleDeclarations.BtExcel != null)
            {
                _grilleDeclarations.BtExcel.Visible = true;
            }
        }

        /// <summary>
        /// Columns are built only when a main manager is available and they have not been built
        /// yet. An early call without a manager leaves the guard false, so a later call can still
        /// build them.
        /// </summary>
        protected override void ReconstructionColonnesGrille(PaieGrille grille)
        {
            if (CurrentPaieMainManager != null && ConstructionGrilleOK == false)
            {
                ReconstruitEtActiveColonnesGrille(grille, this.typeGrilleCourant);
                ConstructionGrilleOK = true;
            }
        }

        /// <summary>
        /// Each item is anchored on an item placed just before, so the order of these calls sets
        /// the menu layout. Easy DSN goes before the assistant item, which is itself before
        /// Modifier, giving: Easy DSN, separator, assistant, Modifier, grid edit.
        /// </summary>
        protected void AjouterItemsMenuContextuel()
        {
            AddContextMenuItemAfter(CreerItem, _repriseHistoriqueItem);
            AddContextMenuItemAfter(_repriseHistoriqueItem, _annuleRemplaceItem);

            AddContextMenuItemBefore(ModifierItem, _modifierAssistantItem);
            AddContextMenuItemAfter(ModifierItem, _modifierGrilleItem);

            AddContextMenuItemAfter(_annuleRemplaceItem, _annuleItem);
            AddContextMenuItemAfter(_annuleItem, _creerFractionnementItem);
            AddContextMenuItemAfter(_creerFractionnementItem, _identifiantsEnvois);

            AddContextMenuItemAfter(ImprimerItemMenu, _dsnCtlItem);
            AddContextMenuItemAfter(_dsnCtlItem, _dsneCtlItem);
            AddContextMenuItemAfter(_dsneCtlItem, _dsnFPOCItem);

            AddContextMenuItemBefore(_modifierAssistantItem, _dsnEasyMenuItem);
            AddContextMenuItemAfter(_dsnEasyMenuItem, _separatorDsnEasyItem);
            AddContextMenuItemAfter(MarquerNonEnvoyeeItem, _switchCTItem);
            // Added last, after the fractionation item. If each call inserts right after its
            // anchor, this places it between fractionation and the sending identifiers.
            AddContextMenuItemAfter(_creerFractionnementItem, _coherenceDSNItem);
        }
        #endregion

        /// <summary>
        /// The period selector area is always shown on this screen.
        /// </summary>
        protected override bool AffichagePeriode
        {
            get { return true; }
        }

        /// <summary>
        /// The configuration XML is refreshed only on the first data fetch. Later refreshes skip
        /// it.
        /// </summary>
        protected override void BeforeGetDataSource(bool firstTime)
        {
            if (firstTime)
            {
                PaieSettings.SetInfosConfigurationXML();
            }
        }
    }
}
