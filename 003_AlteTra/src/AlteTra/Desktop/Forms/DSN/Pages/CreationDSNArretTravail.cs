/*
 * Provides a wizard page that lists employees' work stoppages and early returns that can be
 * reported in an event-driven DSN, so the user can tick the ones to declare. The status combo and
 * the two checkboxes each reload the grid from ListeVuesSalarieArretTravailDSN with the current
 * filter values. IsValid turns the ticked rows into EvenementArretTravail entries in the shared
 * handler's Parametres. NextPageName and the Allows methods read those Parametres to choose the
 * next step. The handler is read by the loading, validation and navigation members.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Main;
using AlteTra.Model;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Report.BindingObjects;
using static AlteTra.Model.DeclarationDSN.DSNListeHelper;
using static AlteTra.Model.DeclarationDSN.LienCalculsDSN.CreationDSNParametres;
using Valdera.Winforms.Binding;

namespace AlteTra.Desktop.Forms.DSN.Pages
{
    internal class CreationDSNArretTravail : PaieUserControl, IPaieNamedWizardPage
    {
        private readonly CreationDSNParametresHandler _handler;

        private IContainer components;
        private PaiePanelNew _pnSaisiesDeclaration;
        private PaiePanelNew _pnGrille;
        private PaieGrille _liste;
        protected internal UbiBindingSource BindingSource;
        private PaiePanelNew paiePanelNew1;
        private PaieCollapsiblePanel _pnDeclaration;
        private PaieCBEnum _cbFiltreStatut;
        private PaiePanelNew _pnInfos;
        private PaieLabelNew _lbInfos;
        private PaieCheckBox _ckArrets;
        private PaieCheckBox _ckReprises;

        /// <summary>
        /// This is fetched again on every access. It supplies the active-employee filter and the
        /// per-employee authorization check that are passed to the list query.
        /// </summary>
        private TypeDeclarationConfidentialite _confidentialite
        {
            get { return PaieConfidentialite.GetTypeDeclarationConfidentialite(PaieConfidentialite.TypeDeclarationConfidentialiteEnum.DSNEvenementielle); }
        }

        public CreationDSNArretTravail() : this(null) { }

        public CreationDSNArretTravail(CreationDSNParametresHandler handler)
        {
            InitializeComponent();
            _handler = handler;
            _design();
        }

        /// <summary>
        /// The grid is filled before base.OnLoad runs, and ReloadControls runs only after that.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            _loadDataSource();
            base.OnLoad(e);
            ReloadControls();
        }

        private void _ckArrets_CheckedChanged(object sender, EventArgs e)
        {
            _loadDataSource();
        }

        private void _ckReprises_CheckedChanged(object sender, EventArgs e)
        {
            _loadDataSource();
        }
        
        private void _cbFiltreStatut_SelectedIndexChanged(object sender, EventArgs e)
        {
            _loadDataSource();
        }
                        
        private void _design()
        {
            // Index 0 shows only the events still to be reported. Index 1 shows all of them,
            // because _loadDataSource sends SelectedIndex == 1 as its "all" flag.
            _cbFiltreStatut.Items.Add("A signaler");
            _cbFiltreStatut.Items.Add("Tous");
            _cbFiltreStatut.SelectedIndex = 0;

            // These assignments can raise the change handlers, each of which calls
            // _loadDataSource. That call does nothing while CurrentPaieMainManager is null.
            _ckArrets.Checked = true;
            _ckReprises.Checked = true;

            BindingSource.DataSourceType = typeof(SalarieArretTravailDSNBindingObject);

            _liste.Actions = PaieGrille.PaieAction.ChoixColonnes | PaieGrille.PaieAction.Filtre;

            foreach (InfoColonne info in new ListeColonnesArretTravailEtReprise())
                _liste.ColumnAdd(info);

            // IsValid reads the rows ticked in this grid.
            _liste.AddSelectorColumn();
        }

        /// <summary>
        /// Replaces the whole data source on each call. The arguments are, in order: the
        /// confidentiality filter, the authorization predicate, the show-all flag, whether to
        /// include stoppages, whether to include returns, and the DSN specification version.
        /// </summary>
        private void _loadDataSource()
        {
            if (CurrentPaieMainManager != null)
                BindingSource.DataSource = ListeVuesSalarieArretTravailDSN.RemplitListeArretsTravailEtReprisesPourCreationSignalement(CurrentPaieMainManager, _confidentialite.FiltreSalariesActive, _confidentialite.EstSalarieAutorise
                    , _cbFiltreStatut.SelectedIndex == 1, _ckArrets.Checked, _ckReprises.Checked, _handler.Parametres.VersionDsnCahier);
        }

        #region IPaieNamedWizardPage Members
        public string PageName
        {
            get { return "CreationDSNArretTravail"; }
        }

        /// <summary>
        /// The end-of-contract page takes priority over the data-priming page, and null means no
        /// page follows. For example, if both flags are true, the result is
        /// "CreationDSNFinContrat".
        /// </summary>
        public string NextPageName
        {
            get
            {
                if (_handler.Parametres.TypeCreationDSNFinContrat)
                    return "CreationDSNFinContrat";

                if (_handler.Parametres.TypeCreationDSNAmorcageDonnees)
                    return "CreationDSNAmorcageDonnees";

                return null;
            }
        }

        public void PageEnter(bool forwardDirection) { }

        public void PageLeave(bool forwardDirection) { }

        public void DoReset() { }

        public bool AllowsPrevious()
        {
            return _handler.Parametres.Nature == NatureDSN.Aucun || PaieSettings.DemandeDsnVersion;
        }

        /// <summary>
        /// Finish is allowed for the ArretTravail and RepriseArretTravail natures, and otherwise
        /// only when no end-of-contract step is requested. For example, Nature Aucun with
        /// TypeCreationDSNFinContrat true gives false, so the user must go Next.
        /// </summary>
        public bool AllowsFinish()
        {
            // si c'est le cas, on affiche les pages spécifiques "En fin de contrat" ou autre à venir
            return _handler.Parametres.Nature == NatureDSN.ArretTravail || _handler.Parametres.Nature == NatureDSN.RepriseArretTravail || !_handler.Parametres.TypeCreationDSNFinContrat;
        }

        /// <summary>
        /// Next is allowed only when Nature is Aucun and at least one follow-up type is set, which
        /// is the same condition under which NextPageName returns a page.
        /// </summary>
        public bool AllowsNext()
        {
            return _handler.Parametres.Nature == NatureDSN.Aucun
                   && (_handler.Parametres.TypeCreationDSNFinContrat || _handler.Parametres.TypeCreationDSNAmorcageDonnees);
        }

        public bool AllowsCancel()
        {
            return true;
        }

        public bool IsValid()
        {
            // An empty grid passes validation with an empty event list. Only a grid that has rows
            // but none ticked blocks the page.
            if (_liste.GetRows().Length > 0 && !_liste.HasCheckedRows)
            {
                PaieMessageBoxHelper.PaieMessageBoxAttention(PaieParentForm, "Vous devez sélectionner au moins un évènement à déclarer.");
                _liste.Focus();
                return false;
            }

            // The list is cleared first so that validating the page again does not add the same
            // events twice.
            _handler.Parametres.EvenementsArretTravail.Clear();

            foreach (GridEXRow row in _liste.GetCheckedRows())
            {
                VueSalarieArretTravailDSN dsn = row.DataRow as VueSalarieArretTravailDSN;

                // Rows whose data is not a VueSalarieArretTravailDSN are skipped without any
                // message.
                if (dsn != null)
                    _handler.Parametres.EvenementsArretTravail.Add(new EvenementArretTravail(dsn.Nature, dsn.IdArret));
            }

            return true;
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The checkbox and combo change handlers are attached here, before _design sets their
        /// starting values in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CreationDSNArretTravail));
            GridEXLayout listeLayout = new GridEXLayout();
            this._pnSaisiesDeclaration = new PaiePanelNew();
            this._pnGrille = new PaiePanelNew();
            this._ckReprises = new PaieCheckBox();
            this._ckArrets = new PaieCheckBox();
            this._liste = new PaieGrille();
            this.BindingSource = new UbiBindingSource(this.components);
            this._cbFiltreStatut = new PaieCBEnum();
            this._pnInfos = new PaiePanelNew();
            this._lbInfos = new PaieLabelNew();
            this.paiePanelNew1 = new PaiePanelNew();
            this._pnDeclaration = new PaieCollapsiblePanel();
            this._pnSaisiesDeclaration.SuspendLayout();
            this._pnGrille.SuspendLayout();
            ((ISupportInitialize)(this._liste)).BeginInit();
            ((ISupportInitialize)(this.BindingSource)).BeginInit();
            this._pnInfos.SuspendLayout();
            this._pnDeclaration.PnContenu.SuspendLayout();
            this._pnDeclaration.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pnSaisiesDeclaration
            // 
            this._pnSaisiesDeclaration.Controls.Add(this._pnGrille);
            this._pnSaisiesDeclaration.Controls.Add(this._pnInfos);
            this._pnSaisiesDeclaration.Dock = DockStyle.Fill;
            this._pnSaisiesDeclaration.Location = new System.Drawing.Point(0, 0);
            this._pnSaisiesDeclaration.Name = "_pnSaisiesDeclaration";
            this._pnSaisiesDeclaration.Size = new System.Drawing.Size(600, 345);
            this._pnSaisiesDeclaration.TabIndex = 1;
            // 
            // _pnGrille
            // 
            this._pnGrille.Controls.Add(this._ckReprises);
            this._pnGrille.Controls.Add(this._ckArrets);
            this._pnGrille.Controls.Add(this._liste);
            this._pnGrille.Controls.Add(this._cbFiltreStatut);
            this._pnGrille.Dock = DockStyle.Fill;
            this._pnGrille.Location = new System.Drawing.Point(0, 33);
            this._pnGrille.Name = "_pnGrille";
            this._pnGrille.Size = new System.Drawing.Size(600, 312);
            this._pnGrille.TabIndex = 4;
            // 
            // _ckReprises
            // 
            this._ckReprises.AutoSize = true;
            this._ckReprises.BackColor = System.Drawing.Color.Transparent;
            this._ckReprises.Font = new System.Drawing.Font("Tahoma", 9F);
            this._ckReprises.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._ckReprises.Location = new System.Drawing.Point(259, 5);
            this._ckReprises.Name = "_ckReprises";
            this._ckReprises.Size = new System.Drawing.Size(70, 18);
            this._ckReprises.TabIndex = 4;
            this._ckReprises.Text = "Reprises";
            this._ckReprises.UseVisualStyleBackColor = false;
            this._ckReprises.CheckedChanged += new EventHandler(this._ckReprises_CheckedChanged);
            // 
            // _ckArrets
            // 
            this._ckArrets.AutoSize = true;
            this._ckArrets.BackColor = System.Drawing.Color.Transparent;
            this._ckArrets.Font = new System.Drawing.Font("Tahoma", 9F);
            this._ckArrets.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._ckArrets.Location = new System.Drawing.Point(194, 5);
            this._ckArrets.Name = "_ckArrets";
            this._ckArrets.Size = new System.Drawing.Size(59, 18);
            this._ckArrets.TabIndex = 3;
            this._ckArrets.Text = "Arrêts";
            this._ckArrets.UseVisualStyleBackColor = false;
            this._ckArrets.CheckedChanged += new EventHandler(this._ckArrets_CheckedChanged);
            // 
            // _liste
            // 
            this._liste.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this._liste.AutoFit = true;
            this._liste.BuiltInTextsData = resources.GetString("_liste.BuiltInTextsData");
            this._liste.CellToolTip = (CellToolTip)4;
            this._liste.ColumnAutoResize = true;
            this._liste.DataSource = this.BindingSource;
            listeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition /></RootTable></GridEXLayoutData>";
            this._liste.DesignTimeLayout = listeLayout;
            this._liste.GroupByBackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this._liste.GroupByForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._liste.Location = new System.Drawing.Point(0, 31);
            this._liste.Name = "_liste";
            this._liste.Size = new System.Drawing.Size(600, 281);
            this._liste.TabIndex = 10;
            // 
            // BindingSource
            // 
            this.BindingSource.AllowNew = true;
            this.BindingSource.DataSourceProfile = UbiBindingSource.DataSourceProfileEnum.MainDataSource;
            this.BindingSource.DataSourceType = null;
            this.BindingSource.ParentContainer = this;
            // 
            // _cbFiltreStatut
            // 
            this._cbFiltreStatut.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this._cbFiltreStatut.EnumDatasource = null;
            this._cbFiltreStatut.FilterEnumDataSource = null;
            this._cbFiltreStatut.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbFiltreStatut.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._cbFiltreStatut.Location = new System.Drawing.Point(3, 3);
            this._cbFiltreStatut.Name = "_cbFiltreStatut";
            this._cbFiltreStatut.SelectInDataSource = true;
            this._cbFiltreStatut.Size = new System.Drawing.Size(180, 22);
            this._cbFiltreStatut.TabIndex = 2;
            this._cbFiltreStatut.Text = "...";
            this._cbFiltreStatut.VisualStyle = (Janus.Windows.UI.VisualStyle)5;
            this._cbFiltreStatut.SelectedIndexChanged += new EventHandler(this._cbFiltreStatut_SelectedIndexChanged);
            // 
            // _pnInfos
            // 
            this._pnInfos.Controls.Add(this._lbInfos);
            this._pnInfos.Dock = DockStyle.Top;
            this._pnInfos.Location = new System.Drawing.Point(0, 0);
            this._pnInfos.Name = "_pnInfos";
            this._pnInfos.Size = new System.Drawing.Size(600, 33);
            this._pnInfos.TabIndex = 5;
            // 
            // _lbInfos
            // 
            this._lbInfos.AutoEllipsis = true;
            this._lbInfos.AutoSize = true;
            this._lbInfos.CustomStyle = PaieLabelNew.PaieStyle.None;
            this._lbInfos.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbInfos.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._lbInfos.Location = new System.Drawing.Point(5, 10);
            this._lbInfos.Name = "_lbInfos";
            this._lbInfos.Size = new System.Drawing.Size(484, 14);
            this._lbInfos.TabIndex = 0;
            this._lbInfos.Text = "Veuillez cocher les arrêts de travail et les reprises anticipées que vous souhaitez signaler";
            // 
            // paiePanelNew1
            // 
            this.paiePanelNew1.Dock = DockStyle.Top;
            this.paiePanelNew1.Location = new System.Drawing.Point(0, 375);
            this.paiePanelNew1.Name = "paiePanelNew1";
            this.paiePanelNew1.Size = new System.Drawing.Size(600, 15);
            this.paiePanelNew1.TabIndex = 8;
            // 
            // _pnDeclaration
            // 
            this._pnDeclaration.Collapsable = false;
            this._pnDeclaration.Dock = DockStyle.Top;
            this._pnDeclaration.Location = new System.Drawing.Point(0, 0);
            this._pnDeclaration.Name = "_pnDeclaration";
            // 
            // _pnDeclaration.Contenu
            // 
            this._pnDeclaration.PnContenu.Controls.Add(this._pnSaisiesDeclaration);
            this._pnDeclaration.PnContenu.Dock = DockStyle.Fill;
            this._pnDeclaration.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._pnDeclaration.PnContenu.Name = "Contenu";
            this._pnDeclaration.PnContenu.Size = new System.Drawing.Size(600, 345);
            this._pnDeclaration.Size = new System.Drawing.Size(600, 375);
            this._pnDeclaration.TabIndex = 9;
            this._pnDeclaration.Titre = "Arrêts de travail / Reprises anticipées";
            // 
            // CreationDSNArretTravail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.paiePanelNew1);
            this.Controls.Add(this._pnDeclaration);
            this.Name = "CreationDSNArretTravail";
            this.Size = new System.Drawing.Size(600, 400);
            this._pnSaisiesDeclaration.ResumeLayout(false);
            this._pnGrille.ResumeLayout(false);
            this._pnGrille.PerformLayout();
            ((ISupportInitialize)(this._liste)).EndInit();
            ((ISupportInitialize)(this.BindingSource)).EndInit();
            this._pnInfos.ResumeLayout(false);
            this._pnInfos.PerformLayout();
            this._pnDeclaration.PnContenu.ResumeLayout(false);
            this._pnDeclaration.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
