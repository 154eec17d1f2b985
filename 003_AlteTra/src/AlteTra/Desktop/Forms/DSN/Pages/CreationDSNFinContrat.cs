/*
 * Wizard page of the DSN creation assistant that shows contract-end events in a checkable grid,
 * narrowed by a status combo and a contract-end type combo. The constructor fills both combos and
 * the grid columns. OnLoad and every change in either combo reload the binding source from
 * ListeVuesContratTravail using the current filter values. PageEnter locks the type filter on
 * older DSN versions. IsValid copies the ids of the checked rows into the handler's parameters,
 * whose Nature and TypeCreationDSNAmorcageDonnees also decide which wizard buttons are active.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Main;
using AlteTra.Model.DeclarationDSN;
using static AlteTra.Model.DeclarationDSN.DSNListeHelper;
using AlteTra.Report.BindingObjects;
using AlteTra.Winforms.Controls;
using Valdera.Winforms.Binding;
using Janus.Windows.GridEX;
using Janus.Windows.EditControls;
using AlteTra.Model;
using ComboStyle = Janus.Windows.EditControls.ComboStyle;

namespace AlteTra.Desktop.Forms.DSN.Pages
{
    internal class CreationDSNFinContrat : PaieUserControl, IPaieNamedWizardPage
    {
        private readonly CreationDSNParametresHandler _handler;
        private IContainer components;
        private PaiePanelNew paiePanelNew1;
        private PaieCBEnum _cbFiltreStatut;
        private PaieGrille _liste;
        protected internal UbiBindingSource BindingSource;
        private PaieCollapsiblePanel _pnDeclaration;
        private PaiePanelNew _pnSaisiesDeclaration;
        private PaiePanelNew _pnGrille;
        private PaiePanelNew _pnInfos;
        private PaieLabelNew _lbInfos;
        private PaieCBEnum _cbFiltreTypeFCT;
        /// <summary>
        /// Evaluated again on each read; _loadDataSource reads it twice per reload.
        /// </summary>
        private TypeDeclarationConfidentialite _confidentialite
        { get { return PaieConfidentialite.GetTypeDeclarationConfidentialite(PaieConfidentialite.TypeDeclarationConfidentialiteEnum.DSNEvenementielle); } }


        /// <summary>
        /// Chains to the main constructor with a null handler, so _handler is null for instances
        /// built this way.
        /// </summary>
        public CreationDSNFinContrat()
            : this(null)
        {
        }

        public CreationDSNFinContrat(CreationDSNParametresHandler handler)
            : base()
        {
            // Must run before _design, which fills the combos and grid created here.
            InitializeComponent();

            _handler = handler;
            _design();
        }

        #region Overrides

        /// <summary>
        /// Permet de retourner le nom de la page
        /// </summary>
        public string PageName
        {
            get { return "CreationDSNFinContrat"; }
        }

        /// <summary>
        /// Retourne le nom de la page suivante
        /// </summary>
        public string NextPageName
        {
            get
            {
                // A next page exists only when data seeding is requested; null means this page
                // ends the wizard.
                if (_handler.Parametres.TypeCreationDSNAmorcageDonnees)
                {
                    return "CreationDSNAmorcageDonnees";
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Méthode appelée à chaque chargement du composant.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // The data source is filled before the base load runs and the controls are reloaded.
            _loadDataSource();

            base.OnLoad(e);

            base.ReloadControls();
        }

        /// <summary>
        /// Méthode appelée lorsqu'on entre dans la page.
        /// </summary>
        /// <param name="forwardDirection">true si l'utilisateur va dans le sens next, false s'il va dans le sens previous.</param>
        public void PageEnter(bool forwardDirection)
        {
            InitComboTypeFct();
        }

        /// <summary>
        /// Permet de savoir quel que soit le versionnement, si l'utilisateur peut modifier la sélection des filtres.
        /// Si le versionnement est >= v05 l'utilisateur peut sélectionner les trois filtres sinon on impose la sélection
        /// Fin de contrat (FCT) pour la sélection de la liste
        /// </summary>
        private void InitComboTypeFct()
        {
            // From P20V01 on, all three type filters can be chosen; earlier versions force index 1
            // (FCT) and disable the combo, and if that changes the index, SelectedIndexChanged
            // reloads the list.
            if (_handler.Parametres.VersionDsn >= VersionDSN.P20V01)
            {
                _cbFiltreTypeFCT.Enabled = true;
            }
            else
            {
                _cbFiltreTypeFCT.SelectedIndex = 1;
                _cbFiltreTypeFCT.Enabled = false;
            }
        }

        /// <summary>
        /// Méthode appelée lorsqu'on quitte la page.
        /// </summary>
        /// <param name="forwardDirection">true si l'utilisateur va dans le sens next, false s'il va dans le sens previous.</param>
        public void PageLeave(bool forwardDirection)
        { }

        /// <summary>
        /// Méthode appelée lorsqu'on réinitialise l'assistant.
        /// </summary>
        public void DoReset()
        {
        }

        /// <summary>
        ///Retourne true si la navigation "previous" (bouton "Previous") est active, false si non.
        /// </summary>
        /// <returns></returns>
        public bool AllowsPrevious()
        {
            // Going back is allowed for the DSN nature or when PaieSettings.DemandeDsnVersion is
            // set.
            return _handler.Parametres.Nature == NatureDSN.DSN || PaieSettings.DemandeDsnVersion;
        }

        /// <summary>
        ///Retourne true si la navigation "terminer" (bouton "Finir") est active, false si non.
        /// </summary>
        /// <returns></returns>
        public bool AllowsFinish()
        {
            // Example: Nature FinContrat gives true whatever the seeding flag; Nature DSN with
            // seeding requested gives false, leaving Next as the way forward.
            return _handler.Parametres.Nature == NatureDSN.FinContrat || !_handler.Parametres.TypeCreationDSNAmorcageDonnees;
        }

        /// <summary>
        ///Retourne true si la navigation "next" (bouton "Next") est active, false si non.
        /// </summary>
        /// <returns></returns>
        public bool AllowsNext()
        {
            // Example: Nature DSN with seeding gives true, matching NextPageName returning the
            // seeding page; any other combination gives false.
            return _handler.Parametres.Nature == NatureDSN.DSN && _handler.Parametres.TypeCreationDSNAmorcageDonnees;
        }

        /// <summary>
        ///Retourne true si la navigation "annuler" (bouton "Cancel") est active, false si non.
        /// </summary>
        /// <returns></returns>
        public bool AllowsCancel()
        {
            return true;
        }

        /// <summary>
        ///Retourne true si la page a été correctement validée, false si non.
        /// </summary>
        /// <returns></returns>
        public bool IsValid()
        {
            // Blocks only when the grid has rows and none is checked; an empty grid passes and
            // leaves an empty event list.
            if (_liste.GetRows().Length > 0 && !_liste.HasCheckedRows)
            {
                PaieMessageBoxHelper.PaieMessageBoxAttention(PaieParentForm, "Vous devez sélectionner au moins un évènement à déclarer.");
                _liste.Focus();
                return false;
            }
            else
            {
                // Cleared first so re-validating after returning to the page replaces the earlier
                // selection instead of adding duplicates.
                _handler.Parametres.EvenementsFinContrat.Clear();

                foreach (GridEXRow r in _liste.GetCheckedRows())
                {
                    // Rows whose DataRow is not a VueContratTravail are skipped without error.
                    VueContratTravail bo = r.DataRow as VueContratTravail;

                    if (bo != null)
                    {
                        _handler.Parametres.EvenementsFinContrat.Add(bo.IdFinContrat);
                    }
                }
            }
            return true;
        }
        #endregion

        #region Design
        private void _design()
        {
            // Item order matters: index 1 ("Tous") is what _loadDataSource turns into the boolean
            // it passes to the loader.
            _cbFiltreStatut.Items.Add("A signaler");
            _cbFiltreStatut.Items.Add("Tous");
            _cbFiltreStatut.SelectedIndex = 0;

            //Filtre combo type fin contrat Spécifique au versionnemnet DSN V05
            _cbFiltreTypeFCT.Items.Add("Tous");
            // Indexes 0, 1 and 2 are the ones read by GetTypeFCTAffichage and forced by
            // InitComboTypeFct.
            _cbFiltreTypeFCT.Items.Add("Fin de contrat (FCT)");
            _cbFiltreTypeFCT.Items.Add("Fin de contrat unique (FCTU)");
            _cbFiltreTypeFCT.SelectedIndex = 0;

            // Replaces the null type set in InitializeComponent.
            BindingSource.DataSourceType = typeof(SalarieFinContratDSNBindingObject);
            _liste.Actions = PaieGrille.PaieAction.Filtre | PaieGrille.PaieAction.ChoixColonnes;
            // Columns come from ListeColonnesContratTravail(true); the selector column is added
            // last and provides the checkboxes read by HasCheckedRows and GetCheckedRows.
            foreach (InfoColonne ic in new ListeColonnesContratTravail(true))
            {
                _liste.ColumnAdd(ic);
            }
            _liste.AddSelectorColumn();
        }
        #endregion


        private TypeFinContratAffichage GetTypeFCTAffichage()
        {
            TypeFinContratAffichage leTypeFCT = TypeFinContratAffichage.Tous;

            // Index 0, or any index other than 1 or 2 such as -1, falls back to Tous.
            if (_cbFiltreTypeFCT.SelectedIndex == 1)
            {
                leTypeFCT = TypeFinContratAffichage.FinContrat;
            }
            else if (_cbFiltreTypeFCT.SelectedIndex == 2)
            {
                leTypeFCT = TypeFinContratAffichage.FinContratUnique;
            }

            return leTypeFCT;
        }

        #region Evenements

        private void _loadDataSource()
        {
            // Without a main manager nothing is loaded and the grid keeps its current source.
            if (CurrentPaieMainManager != null)
            {
                // The result replaces the binding source's data, filtered by employee
                // confidentiality, the "Tous" status choice, the selected contract-end type and
                // the DSN specification version.
                BindingSource.DataSource = ListeVuesContratTravail.RemplitListeFinsContratPourCreationSignalement(CurrentPaieMainManager, _confidentialite.FiltreSalariesActive, _confidentialite.EstSalarieAutorise, (_cbFiltreStatut.SelectedIndex == 1), GetTypeFCTAffichage(), _handler.Parametres.VersionDsnCahier);
            }
        }

        /// <summary>
        /// Evénement lancé lors du changement d'un filtre d'affichage.
        /// </summary>
        private void _cbFiltreStatut_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Also wired to the type combo, so either filter change triggers the same reload.
            _loadDataSource();
        }
        #endregion

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container that owns BindingSource.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Designer
        /// <summary>
        /// Builds the control tree: the grid and both combos sit in _pnGrille, below the info label
        /// panel, inside the non-collapsible declaration panel; both combos share the same
        /// SelectedIndexChanged handler.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CreationDSNFinContrat));
            GridEXLayout layoutListe = new GridEXLayout();
            _liste = new PaieGrille();
            BindingSource = new UbiBindingSource(components);
            _cbFiltreStatut = new PaieCBEnum();
            paiePanelNew1 = new PaiePanelNew();
            _pnDeclaration = new PaieCollapsiblePanel();
            _pnSaisiesDeclaration = new PaiePanelNew();
            _pnGrille = new PaiePanelNew();
            _cbFiltreTypeFCT = new PaieCBEnum();
            _pnInfos = new PaiePanelNew();
            _lbInfos = new PaieLabelNew();
            ((ISupportInitialize)_liste).BeginInit();
            ((ISupportInitialize)BindingSource).BeginInit();
            _pnDeclaration.PnContenu.SuspendLayout();
            _pnDeclaration.SuspendLayout();
            _pnSaisiesDeclaration.SuspendLayout();
            _pnGrille.SuspendLayout();
            _pnInfos.SuspendLayout();
            SuspendLayout();
            // 
            // _liste
            // 
            _liste.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _liste.AutoFit = true;
            _liste.BuiltInTextsData = resources.GetString("_liste.BuiltInTextsData");
            _liste.CellToolTip = CellToolTip.TruncatedText;
            _liste.ColumnAutoResize = true;
            _liste.DataSource = BindingSource;
            layoutListe.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition /></RootTable></GridEXLayoutData>";
            _liste.DesignTimeLayout = layoutListe;
            _liste.GroupByBackColor = Color.FromArgb(244, 244, 244);
            _liste.GroupByForeColor = Color.FromArgb(77, 77, 77);
            _liste.Location = new Point(0, 31);
            _liste.Name = "_liste";
            _liste.Size = new Size(600, 281);
            _liste.TabIndex = 3;
            // 
            // BindingSource
            // 
            BindingSource.AllowNew = true;
            BindingSource.DataSourceProfile = UbiBindingSource.DataSourceProfileEnum.List;
            BindingSource.DataSourceType = null;
            BindingSource.ParentContainer = this;
            // 
            // _cbFiltreStatut
            // 
            _cbFiltreStatut.ComboStyle = ComboStyle.DropDownList;
            _cbFiltreStatut.EnumDatasource = null;
            _cbFiltreStatut.FilterEnumDataSource = null;
            _cbFiltreStatut.Font = new Font("Tahoma", 9F);
            _cbFiltreStatut.ForeColor = Color.FromArgb(77, 77, 77);
            _cbFiltreStatut.Location = new Point(3, 3);
            _cbFiltreStatut.Name = "_cbFiltreStatut";
            _cbFiltreStatut.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Custom;
            _cbFiltreStatut.Office2007CustomColor = Color.FromArgb(213, 213, 213);
            _cbFiltreStatut.SelectInDataSource = true;
            _cbFiltreStatut.Size = new Size(180, 22);
            _cbFiltreStatut.TabIndex = 2;
            _cbFiltreStatut.Text = "...";
            _cbFiltreStatut.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            _cbFiltreStatut.SelectedIndexChanged += new EventHandler(_cbFiltreStatut_SelectedIndexChanged);
            // 
            // paiePanelNew1
            // 
            paiePanelNew1.Dock = DockStyle.Top;
            paiePanelNew1.Location = new Point(0, 0);
            paiePanelNew1.Name = "paiePanelNew1";
            paiePanelNew1.Size = new Size(600, 15);
            paiePanelNew1.TabIndex = 6;
            // 
            // _pnDeclaration
            // 
            _pnDeclaration.Collapsable = false;
            _pnDeclaration.Dock = DockStyle.Top;
            _pnDeclaration.Location = new Point(0, 15);
            _pnDeclaration.Name = "_pnDeclaration";
            // 
            // _pnDeclaration.Contenu
            // 
            _pnDeclaration.PnContenu.Controls.Add(_pnSaisiesDeclaration);
            _pnDeclaration.PnContenu.Dock = DockStyle.Fill;
            _pnDeclaration.PnContenu.Location = new Point(0, 30);
            _pnDeclaration.PnContenu.Name = "Contenu";
            _pnDeclaration.PnContenu.Size = new Size(600, 345);
            _pnDeclaration.Size = new Size(600, 375);
            _pnDeclaration.TabIndex = 7;
            _pnDeclaration.Titre = "FCT/FCTU";
            // 
            // _pnSaisiesDeclaration
            // 
            _pnSaisiesDeclaration.Controls.Add(_pnGrille);
            _pnSaisiesDeclaration.Controls.Add(_pnInfos);
            _pnSaisiesDeclaration.Dock = DockStyle.Fill;
            _pnSaisiesDeclaration.Location = new Point(0, 0);
            _pnSaisiesDeclaration.Name = "_pnSaisiesDeclaration";
            _pnSaisiesDeclaration.Size = new Size(600, 345);
            _pnSaisiesDeclaration.TabIndex = 1;
            // 
            // _pnGrille
            // 
            _pnGrille.Controls.Add(_cbFiltreTypeFCT);
            _pnGrille.Controls.Add(_cbFiltreStatut);
            _pnGrille.Controls.Add(_liste);
            _pnGrille.Dock = DockStyle.Fill;
            _pnGrille.Location = new Point(0, 33);
            _pnGrille.Name = "_pnGrille";
            _pnGrille.Size = new Size(600, 312);
            _pnGrille.TabIndex = 4;
            // 
            // _cbFiltreTypeFCT
            // 
            _cbFiltreTypeFCT.ComboStyle = ComboStyle.DropDownList;
            _cbFiltreTypeFCT.EnumDatasource = null;
            _cbFiltreTypeFCT.FilterEnumDataSource = null;
            _cbFiltreTypeFCT.Font = new Font("Tahoma", 9F);
            _cbFiltreTypeFCT.ForeColor = Color.FromArgb(77, 77, 77);
            _cbFiltreTypeFCT.Location = new Point(189, 3);
            _cbFiltreTypeFCT.Name = "_cbFiltreTypeFCT";
            _cbFiltreTypeFCT.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Custom;
            _cbFiltreTypeFCT.Office2007CustomColor = Color.FromArgb(213, 213, 213);
            _cbFiltreTypeFCT.SelectInDataSource = true;
            _cbFiltreTypeFCT.Size = new Size(202, 22);
            _cbFiltreTypeFCT.TabIndex = 4;
            _cbFiltreTypeFCT.Text = "...";
            _cbFiltreTypeFCT.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            _cbFiltreTypeFCT.SelectedIndexChanged += new EventHandler(_cbFiltreStatut_SelectedIndexChanged);
            // 
            // _pnInfos
            // 
            _pnInfos.Controls.Add(_lbInfos);
            _pnInfos.Dock = DockStyle.Top;
            _pnInfos.Location = new Point(0, 0);
            _pnInfos.Name = "_pnInfos";
            _pnInfos.Size = new Size(600, 33);
            _pnInfos.TabIndex = 5;
            // 
            // _lbInfos
            // 
            _lbInfos.AutoEllipsis = true;
            _lbInfos.AutoSize = true;
            _lbInfos.CustomStyle = PaieLabelNew.PaieStyle.None;
            _lbInfos.Font = new Font("Tahoma", 9F);
            _lbInfos.ForeColor = Color.FromArgb(77, 77, 77);
            _lbInfos.Location = new Point(5, 10);
            _lbInfos.Name = "_lbInfos";
            _lbInfos.Size = new Size(401, 14);
            _lbInfos.TabIndex = 0;
            _lbInfos.Text = "Veuillez cocher les fins de contrats de travail que vous souhaitez signaler";
            // 
            // CreationDSNFinContrat
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(_pnDeclaration);
            Controls.Add(paiePanelNew1);
            Name = "CreationDSNFinContrat";
            Size = new Size(600, 400);
            ((ISupportInitialize)_liste).EndInit();
            ((ISupportInitialize)BindingSource).EndInit();
            _pnDeclaration.PnContenu.ResumeLayout(false);
            _pnDeclaration.ResumeLayout(false);
            _pnSaisiesDeclaration.ResumeLayout(false);
            _pnGrille.ResumeLayout(false);
            _pnInfos.ResumeLayout(false);
            _pnInfos.PerformLayout();
            ResumeLayout(false);
        }
        #endregion
    }
}
