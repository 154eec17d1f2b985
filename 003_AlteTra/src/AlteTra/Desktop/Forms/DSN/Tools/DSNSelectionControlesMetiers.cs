/*
 * Lets the user choose which DSN business checks to run, an optional range of employee codes, and
 * whether to print checks that found no errors. Every choice is written into the Parametres object
 * given to the constructor, which also supplies the list of employees and the list of available
 * checks. The constructor builds the controls, binds the checkbox and fills both lists from
 * Parametres. OnLoad then checks every grid row if none is checked. The OK handler refuses an
 * empty selection, and otherwise stores the employee range and the check types taken from the
 * checked rows.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AlteTra.Desktop.Forms.DADSU.Tools;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Model.DeclarationDSN.Edition;
using AlteTra.Report.ReportHelpers.DeclarationDADSU;

namespace AlteTra.Desktop.Forms.DSN.Tools
{
    /// <summary>
    /// Fenêtre de saisie des paramètres pour le rapport "Contrôles métiers DSN"
    /// </summary>
    internal class DSNSelectionControlesMetiers : EditionDADSUSelection
    {
        #region Constructeurs

        private DSNSelectionControlesMetiers() : this(null, null)
        {

        }

        #region Accesseurs

        /// <summary>
        /// Paramètres pour le report des contrôles métiers.
        /// </summary>
        public ControlesMetiersDSNParametres Parametres { get; set; }
        #endregion

        #endregion

        /// <summary>
        /// Constructeur de la classe <see cref="DSNSelectionControlesMetiers"/>
        /// </summary>
        /// <param name="owner">Form parent</param>
        /// <param name="parametres">Paramètres temporaires pour le report contrôles métiers.</param>
        public DSNSelectionControlesMetiers(PaieForm owner, ControlesMetiersDSNParametres parametres) : base(owner, EditionDADSUHelper.TypeExport.Xls)
        {
            // This must run first, because every statement below uses controls that it creates.
            InitializeComponent();

            // Parametres is assigned before the binding and the two init methods because all three
            // read it.
            Parametres = parametres;
            Titre = "Contrôle métiers DSN";
            // Standard WinForms binding: the checkbox starts from ImprimeControleSansErreur and
            // writes its Checked state back to that property, with no copy kept on the form.
            _ckImprimeControleSansErreur.DataBindings.Add(new Binding(nameof(PaieCheckBox.Checked), Parametres, nameof(ControlesMetiersDSNParametres.ImprimeControleSansErreur)));
            _initPanelFiltres();
            _initPanelControlesMetiers();
        }

        /// <summary>
        /// Gère le evennements <see cref="Control.OnLoad"/>
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            // The base load runs before the check-all default below, and by then the grid already
            // holds the rows bound in the constructor.
            base.OnLoad(e);
            // Si aucune ligne n'est cochée, on coche toutes les lignes de la grille.
            if (!_grilleControlesMetiers.HasCheckedRows)
            {
                _grilleControlesMetiers.CheckAllRecords();
            }
        }

        /// <summary>
        /// Initialise le panel des filtres.
        /// </summary>
        private void _initPanelFiltres()
        {
            // When SelectionSalaries is false, the combos are disabled and get no data source, but
            // BtOK_Click still reads their Text.
            _pnFiltres.Visible = Parametres.SelectionSalaries;
            if (Parametres.SelectionSalaries)
            {
                _initCBListeSalaries(_cbSalariesDe);
                _initCBListeSalaries(_cbSalariesA);
            }
            else
            {
                _cbSalariesDe.Enabled = false;
                _cbSalariesA.Enabled = false;
            }
        }

        /// <summary>
        /// Called once for each combo, so each one gets its own GetAllSalaries result. Code is the
        /// value member, and the dropdown shows Code, Nom and Prénom at widths of 50, 300 and 300.
        /// </summary>
        private void _initCBListeSalaries(PaieCBListe cb)
        {
            cb.DataSource = Parametres.GetAllSalaries();
            cb.ValueMember = "Code";
            cb.DropDownList.Columns.Add("Code");
            cb.DropDownList.Columns["Code"].Width = 50;
            cb.DropDownList.Columns.Add("Nom");
            cb.DropDownList.Columns["Nom"].Width = 300;
            cb.DropDownList.Columns.Add("Prenom");
            cb.DropDownList.Columns["Prenom"].Caption = "Prénom";
            cb.DropDownList.Columns["Prenom"].Width = 300;
        }

        /// <summary>
        /// Initialise le panel pour la collection des contrôles Métiers.
        /// </summary>
        private void _initPanelControlesMetiers()
        {
            // The columns and the selector checkbox column are set up before DataSource is
            // assigned, so the bound rows use these columns.
            _grilleControlesMetiers.Actions = PaieGrille.PaieAction.Filtre;
            _grilleControlesMetiers.CustomStyle = PaieGrille.PaieStyle.None;
            _grilleControlesMetiers.AddSelectorColumn();
            // Le nom du contrôle.
            _grilleControlesMetiers.ColumnAdd("Libelle", "Contrôle");
            // Le type du contrôle.
            _grilleControlesMetiers.ColumnAdd("TypeControleDeclaration", "Type", 20);

            // The rows are ControleMetier items, which BtOK_Click expects when it reads the
            // checked lines.
            _grilleControlesMetiers.DataSource = Parametres.ControlesMetiersDisponibles;
        }

        /// <summary>
        /// Gèe l'événement <see cref="BtOK_Click"/>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult back to None stops the form from closing, so the user can tick
            // a check and press OK again.
            if (!_grilleControlesMetiers.HasCheckedRows)
            {
                PaieMessageBoxHelper.PaieMessageBox(this, "Veuillez sélectionner au moins un contrôle.");
                DialogResult = DialogResult.None;
                return;
            }
            // The raw Text of the "de" and "à" combos is passed as the two bounds of the range.
            Parametres.SetTrancheCodesSalaries(_cbSalariesDe.Text, _cbSalariesA.Text);
            var listeControlesMetiersAExecuter = new List<ControlesMetiersDSNParametres.ControleMetierEnum>();
            // Checked rows whose DataRow is not a ControleMetier are skipped, and the list follows
            // the order in which the grid returns the checked rows.
            foreach (var ligne in _grilleControlesMetiers.GetLignesCheckeesUniquement())
            {
                if (ligne.DataRow is ControlesMetiersDSNParametres.ControleMetier ligneTypeControle)
                    listeControlesMetiersAExecuter.Add(ligneTypeControle.TypeControleMetier);
            }

            // This replaces any earlier list rather than adding to it.
            Parametres.ControlesMetiersATraiter = listeControlesMetiersAExecuter;
        }

        #region Component Designer generated code

        /// <summary>
        /// The designer container is disposed only on an explicit dispose, and then the base class
        /// releases the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;

        private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _pnFiltres;

        #region Composants

        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnSaisieFiltres;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbSalariesDe;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbSalariesA;
        private AlteTra.Desktop.Forms.Tools.PaieCBListe _cbSalariesDe;
        private AlteTra.Desktop.Forms.Tools.PaieCBListe _cbSalariesA;

        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnLabelsFiltres;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbSalaries;

        private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _pnChoixControles;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnControlesMetiers;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnGrilleControlesMetiers;
        private AlteTra.Desktop.Forms.Tools.PaieGrille _grilleControlesMetiers;

        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew Contenu;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnFiltreControleSansErreur;
        private AlteTra.Desktop.Forms.Tools.PaieCheckBox _ckImprimeControleSansErreur;
        #endregion
        /// <summary>
        /// The filters panel is docked at the top of PnChoixContainer and the checks panel fills
        /// the remaining space. BtOK is both the AcceptButton and wired to BtOK_Click, so pressing
        /// Enter runs the same checks as clicking OK.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout _cbSalariesDe_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout _cbSalariesA_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DSNSelectionControlesMetiers));
            Janus.Windows.GridEX.GridEXLayout _grilleControlesMetiers_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.Contenu = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._pnFiltres = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._pnSaisieFiltres = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._lbSalariesDe = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbSalariesA = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._cbSalariesDe = new AlteTra.Desktop.Forms.Tools.PaieCBListe();
            this._cbSalariesA = new AlteTra.Desktop.Forms.Tools.PaieCBListe();
            this._pnLabelsFiltres = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._lbSalaries = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._pnChoixControles = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._pnControlesMetiers = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._pnGrilleControlesMetiers = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._grilleControlesMetiers = new AlteTra.Desktop.Forms.Tools.PaieGrille();
            this._pnFiltreControleSansErreur = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._ckImprimeControleSansErreur = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this.PnChoixContainer.SuspendLayout();
            this.PnFicheContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.PnContenu.SuspendLayout();
            this.PnActions.SuspendLayout();
            this._pnFiltres.PnContenu.SuspendLayout();
            this._pnFiltres.SuspendLayout();
            this._pnSaisieFiltres.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cbSalariesDe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._cbSalariesA)).BeginInit();
            this._pnLabelsFiltres.SuspendLayout();
            this._pnChoixControles.PnContenu.SuspendLayout();
            this._pnChoixControles.SuspendLayout();
            this._pnControlesMetiers.SuspendLayout();
            this._pnGrilleControlesMetiers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._grilleControlesMetiers)).BeginInit();
            this._pnFiltreControleSansErreur.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnChoixContainer
            // 
            this.PnChoixContainer.Controls.Add(this._pnChoixControles);
            this.PnChoixContainer.Controls.Add(this._pnFiltres);
            this.PnChoixContainer.Size = new System.Drawing.Size(639, 429);
            // 
            // PnFicheContainer
            // 
            this.PnFicheContainer.Size = new System.Drawing.Size(642, 550);
            // 
            // BtOK
            // 
            this.BtOK.Location = new System.Drawing.Point(268, 13);
            this.BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(10)))), ((int)(((byte)(10)))));
            this.BtOK.Click += new System.EventHandler(this.BtOK_Click);
            // 
            // PnContenu
            // 
            this.PnContenu.Size = new System.Drawing.Size(662, 550);
            // 
            // PnActions
            // 
            this.PnActions.Location = new System.Drawing.Point(0, 550);
            this.PnActions.Size = new System.Drawing.Size(662, 50);
            // 
            // Contenu
            // 
            this.Contenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Contenu.Location = new System.Drawing.Point(0, 30);
            this.Contenu.Name = "Contenu";
            this.Contenu.Size = new System.Drawing.Size(674, 204);
            this.Contenu.TabIndex = 1;
            // 
            // _pnFiltres
            // 
            this._pnFiltres.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnFiltres.Location = new System.Drawing.Point(0, 0);
            this._pnFiltres.Name = "_pnFiltres";
            // 
            // _pnFiltres.PnContenu
            // 
            this._pnFiltres.PnContenu.Controls.Add(this._pnSaisieFiltres);
            this._pnFiltres.PnContenu.Controls.Add(this._pnLabelsFiltres);
            this._pnFiltres.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnFiltres.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._pnFiltres.PnContenu.Name = "Contenu";
            this._pnFiltres.PnContenu.Size = new System.Drawing.Size(639, 52);
            this._pnFiltres.Size = new System.Drawing.Size(639, 82);
            this._pnFiltres.TabIndex = 6;
            this._pnFiltres.Titre = "Filtres";
            // 
            // _pnSaisieFiltres
            // 
            this._pnSaisieFiltres.Controls.Add(this._lbSalariesDe);
            this._pnSaisieFiltres.Controls.Add(this._lbSalariesA);
            this._pnSaisieFiltres.Controls.Add(this._cbSalariesDe);
            this._pnSaisieFiltres.Controls.Add(this._cbSalariesA);
            this._pnSaisieFiltres.Location = new System.Drawing.Point(106, 2);
            this._pnSaisieFiltres.Name = "_pnSaisieFiltres";
            this._pnSaisieFiltres.Size = new System.Drawing.Size(365, 39);
            this._pnSaisieFiltres.TabIndex = 20;
            // 
            // _lbSalariesDe
            // 
            this._lbSalariesDe.AutoEllipsis = true;
            this._lbSalariesDe.AutoSize = true;
            this._lbSalariesDe.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbSalariesDe.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbSalariesDe.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbSalariesDe.Location = new System.Drawing.Point(13, 14);
            this._lbSalariesDe.Name = "_lbSalariesDe";
            this._lbSalariesDe.Size = new System.Drawing.Size(21, 14);
            this._lbSalariesDe.TabIndex = 10;
            this._lbSalariesDe.Text = "de";
            // 
            // _lbSalariesA
            // 
            this._lbSalariesA.AutoEllipsis = true;
            this._lbSalariesA.AutoSize = true;
            this._lbSalariesA.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbSalariesA.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbSalariesA.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbSalariesA.Location = new System.Drawing.Point(130, 14);
            this._lbSalariesA.Name = "_lbSalariesA";
            this._lbSalariesA.Size = new System.Drawing.Size(13, 14);
            this._lbSalariesA.TabIndex = 12;
            this._lbSalariesA.Text = "à";
            // 
            // _cbSalariesDe
            // 
            this._cbSalariesDe.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCBListe.PaieStyle.None;
            this._cbSalariesDe.DataSourceExterne = null;
            _cbSalariesDe_DesignTimeLayout.LayoutString = resources.GetString("_cbSalariesDe_DesignTimeLayout.LayoutString");
            this._cbSalariesDe.DesignTimeLayout = _cbSalariesDe_DesignTimeLayout;
            this._cbSalariesDe.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbSalariesDe.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._cbSalariesDe.Location = new System.Drawing.Point(40, 9);
            this._cbSalariesDe.Name = "_cbSalariesDe";
            this._cbSalariesDe.SelectedIndex = -1;
            this._cbSalariesDe.SelectedItem = null;
            this._cbSalariesDe.Size = new System.Drawing.Size(84, 22);
            this._cbSalariesDe.TabIndex = 11;
            this._cbSalariesDe.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _cbSalariesA
            // 
            this._cbSalariesA.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCBListe.PaieStyle.None;
            this._cbSalariesA.DataSourceExterne = null;
            _cbSalariesA_DesignTimeLayout.LayoutString = resources.GetString("_cbSalariesA_DesignTimeLayout.LayoutString");
            this._cbSalariesA.DesignTimeLayout = _cbSalariesA_DesignTimeLayout;
            this._cbSalariesA.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbSalariesA.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._cbSalariesA.Location = new System.Drawing.Point(149, 9);
            this._cbSalariesA.Name = "_cbSalariesA";
            this._cbSalariesA.SelectedIndex = -1;
            this._cbSalariesA.SelectedItem = null;
            this._cbSalariesA.Size = new System.Drawing.Size(84, 22);
            this._cbSalariesA.TabIndex = 13;
            this._cbSalariesA.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _pnLabelsFiltres
            // 
            this._pnLabelsFiltres.Controls.Add(this._lbSalaries);
            this._pnLabelsFiltres.Location = new System.Drawing.Point(4, 2);
            this._pnLabelsFiltres.Name = "_pnLabelsFiltres";
            this._pnLabelsFiltres.Size = new System.Drawing.Size(96, 39);
            this._pnLabelsFiltres.TabIndex = 10;
            // 
            // _lbSalaries
            // 
            this._lbSalaries.AutoEllipsis = true;
            this._lbSalaries.AutoSize = true;
            this._lbSalaries.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbSalaries.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbSalaries.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbSalaries.Location = new System.Drawing.Point(3, 12);
            this._lbSalaries.Name = "_lbSalaries";
            this._lbSalaries.Size = new System.Drawing.Size(46, 14);
            this._lbSalaries.TabIndex = 6;
            this._lbSalaries.Text = "Salariés";
            // 
            // _pnChoixControles
            // 
            this._pnChoixControles.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnChoixControles.Location = new System.Drawing.Point(0, 82);
            this._pnChoixControles.Name = "_pnChoixControles";
            // 
            // _pnChoixControles.PnContenu
            // 
            this._pnChoixControles.PnContenu.Controls.Add(this._pnControlesMetiers);
            this._pnChoixControles.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnChoixControles.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._pnChoixControles.PnContenu.Name = "Contenu";
            this._pnChoixControles.PnContenu.Size = new System.Drawing.Size(639, 317);
            this._pnChoixControles.Size = new System.Drawing.Size(639, 347);
            this._pnChoixControles.TabIndex = 7;
            this._pnChoixControles.Titre = "Choix des contrôles";
            // 
            // _pnControlesMetiers
            // 
            this._pnControlesMetiers.Controls.Add(this._pnGrilleControlesMetiers);
            this._pnControlesMetiers.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnControlesMetiers.Location = new System.Drawing.Point(0, 0);
            this._pnControlesMetiers.Name = "_pnControlesMetiers";
            this._pnControlesMetiers.Size = new System.Drawing.Size(639, 317);
            this._pnControlesMetiers.TabIndex = 51;
            // 
            // _pnGrilleControlesMetiers
            // 
            this._pnGrilleControlesMetiers.Controls.Add(this._grilleControlesMetiers);
            this._pnGrilleControlesMetiers.Controls.Add(this._pnFiltreControleSansErreur);
            this._pnGrilleControlesMetiers.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnGrilleControlesMetiers.Location = new System.Drawing.Point(0, 0);
            this._pnGrilleControlesMetiers.Name = "_pnGrilleControlesMetiers";
            this._pnGrilleControlesMetiers.Size = new System.Drawing.Size(639, 317);
            this._pnGrilleControlesMetiers.TabIndex = 13;
            // 
            // _grilleControlesMetiers
            // 
            this._grilleControlesMetiers.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this._grilleControlesMetiers.AutoFit = true;
            this._grilleControlesMetiers.BuiltInTextsData = resources.GetString("_grilleControlesMetiers.BuiltInTextsData");
            this._grilleControlesMetiers.CellToolTip = Janus.Windows.GridEX.CellToolTip.CellTextTooltip;
            this._grilleControlesMetiers.ColumnAutoResize = true;
            _grilleControlesMetiers_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition /></RootTable></GridEXLayoutData>";
            this._grilleControlesMetiers.DesignTimeLayout = _grilleControlesMetiers_DesignTimeLayout;
            this._grilleControlesMetiers.Dock = System.Windows.Forms.DockStyle.Fill;
            this._grilleControlesMetiers.GroupByBoxVisible = false;
            this._grilleControlesMetiers.Location = new System.Drawing.Point(0, 0);
            this._grilleControlesMetiers.Name = "_grilleControlesMetiers";
            this._grilleControlesMetiers.Size = new System.Drawing.Size(639, 277);
            this._grilleControlesMetiers.TabIndex = 4;
            // 
            // _pnFiltreControleSansErreur
            // 
            this._pnFiltreControleSansErreur.Controls.Add(this._ckImprimeControleSansErreur);
            this._pnFiltreControleSansErreur.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._pnFiltreControleSansErreur.Location = new System.Drawing.Point(0, 277);
            this._pnFiltreControleSansErreur.Name = "_pnFiltreControleSansErreur";
            this._pnFiltreControleSansErreur.Size = new System.Drawing.Size(639, 40);
            this._pnFiltreControleSansErreur.TabIndex = 11;
            // 
            // _ckImprimeControleSansErreur
            // 
            this._ckImprimeControleSansErreur.AutoSize = true;
            this._ckImprimeControleSansErreur.Font = new System.Drawing.Font("Tahoma", 9F);
            this._ckImprimeControleSansErreur.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._ckImprimeControleSansErreur.Location = new System.Drawing.Point(10, 12);
            this._ckImprimeControleSansErreur.Name = "_ckImprimeControleSansErreur";
            this._ckImprimeControleSansErreur.Size = new System.Drawing.Size(210, 18);
            this._ckImprimeControleSansErreur.TabIndex = 0;
            this._ckImprimeControleSansErreur.Text = "Imprimer les contrôles sans erreur";
            this._ckImprimeControleSansErreur.UseVisualStyleBackColor = true;
            // 
            // DSNSelectionControlesMetiers
            // 
            this.AcceptButton = this.BtOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(662, 660);
            this.Name = "DSNSelectionControlesMetiers";
            this.Text = "Contrôles métiers";
            this.PnChoixContainer.ResumeLayout(false);
            this.PnFicheContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.PnContenu.ResumeLayout(false);
            this.PnActions.ResumeLayout(false);
            this._pnFiltres.PnContenu.ResumeLayout(false);
            this._pnFiltres.ResumeLayout(false);
            this._pnSaisieFiltres.ResumeLayout(false);
            this._pnSaisieFiltres.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cbSalariesDe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._cbSalariesA)).EndInit();
            this._pnLabelsFiltres.ResumeLayout(false);
            this._pnLabelsFiltres.PerformLayout();
            this._pnChoixControles.PnContenu.ResumeLayout(false);
            this._pnChoixControles.ResumeLayout(false);
            this._pnControlesMetiers.ResumeLayout(false);
            this._pnGrilleControlesMetiers.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._grilleControlesMetiers)).EndInit();
            this._pnFiltreControleSansErreur.ResumeLayout(false);
            this._pnFiltreControleSansErreur.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
