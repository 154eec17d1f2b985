namespace AlteTra.Desktop.Forms.DSN.Tools
{
    partial class DSNSelectionComparateurMontant
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew Contenu;
        private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _pnFiltres;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnSaisieFiltres;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbSalariesDe;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbSalariesA;
        private AlteTra.Desktop.Forms.Tools.PaieCBListe _cbSalariesDe;
        private AlteTra.Desktop.Forms.Tools.PaieCBListe _cbSalariesA;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnLabelsFiltres;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbSalaries;
        private AlteTra.Desktop.Forms.Tools.PaieCheckBox _cbDetailPeriodes;
        private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _pnChoixDonnees;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnAutresValeurs;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnGrilleValeurs;
        private AlteTra.Desktop.Forms.Tools.PaieGrille _grilleAutresValeurs;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbAutresValeurs;
        private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _pnEcarts;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnLabelEcart;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbEcart;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbEcart;
        private AlteTra.Desktop.Forms.Tools.PaieCheckBox _cbEcartSeulement;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur de composants

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout _cbSalariesDe_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout _cbSalariesA_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DSNSelectionComparateurMontant));
            Janus.Windows.GridEX.GridEXLayout _grilleAutresValeurs_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Contenu = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            _pnFiltres = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            _pnSaisieFiltres = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            _lbSalariesDe = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            _lbSalariesA = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            _cbSalariesDe = new AlteTra.Desktop.Forms.Tools.PaieCBListe();
            _cbSalariesA = new AlteTra.Desktop.Forms.Tools.PaieCBListe();
            _pnLabelsFiltres = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            _lbSalaries = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            _cbDetailPeriodes = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            _pnChoixDonnees = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            _pnAutresValeurs = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            _pnGrilleValeurs = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            _grilleAutresValeurs = new AlteTra.Desktop.Forms.Tools.PaieGrille();
            _lbAutresValeurs = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            _pnEcarts = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            _pnLabelEcart = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            _lbEcart = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            _tbEcart = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            _cbEcartSeulement = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            PnChoixContainer.SuspendLayout();
            PnFicheContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            PnContenu.SuspendLayout();
            PnActions.SuspendLayout();
            _pnFiltres.PnContenu.SuspendLayout();
            _pnFiltres.SuspendLayout();
            _pnSaisieFiltres.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cbSalariesDe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._cbSalariesA)).BeginInit();
            _pnLabelsFiltres.SuspendLayout();
            _pnChoixDonnees.PnContenu.SuspendLayout();
            _pnChoixDonnees.SuspendLayout();
            _pnAutresValeurs.SuspendLayout();
            _pnGrilleValeurs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._grilleAutresValeurs)).BeginInit();
            _pnEcarts.PnContenu.SuspendLayout();
            _pnEcarts.SuspendLayout();
            _pnLabelEcart.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnChoixContainer
            // 
            this.PnChoixContainer.Controls.Add(this._pnChoixDonnees);
            this.PnChoixContainer.Controls.Add(this._pnEcarts);
            this.PnChoixContainer.Controls.Add(this._pnFiltres);
            this.PnChoixContainer.Size = new System.Drawing.Size(639, 429);
            // 
            // PnFicheContainer
            // 
            this.PnFicheContainer.Size = new System.Drawing.Size(642, 550);
            // 
            // BtOK
            // 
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
            // _pnFiltres.Contenu
            // 
            this._pnFiltres.PnContenu.Controls.Add(this._pnSaisieFiltres);
            this._pnFiltres.PnContenu.Controls.Add(this._pnLabelsFiltres);
            this._pnFiltres.PnContenu.Controls.Add(this._cbDetailPeriodes);
            this._pnFiltres.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnFiltres.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._pnFiltres.PnContenu.Name = "Contenu";
            this._pnFiltres.PnContenu.Size = new System.Drawing.Size(639, 70);
            this._pnFiltres.Size = new System.Drawing.Size(639, 100);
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
            this._cbSalariesDe.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this._cbSalariesDe.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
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
            this._cbSalariesA.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this._cbSalariesA.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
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
            // _cbDetailPeriodes
            // 
            this._cbDetailPeriodes.AutoSize = true;
            this._cbDetailPeriodes.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbDetailPeriodes.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._cbDetailPeriodes.Location = new System.Drawing.Point(12, 47);
            this._cbDetailPeriodes.Name = "_cbDetailPeriodes";
            this._cbDetailPeriodes.Size = new System.Drawing.Size(211, 18);
            this._cbDetailPeriodes.TabIndex = 30;
            this._cbDetailPeriodes.Text = "Avec détail des contrats de travail";
            this._cbDetailPeriodes.UseVisualStyleBackColor = true;
            // 
            // _pnChoixDonnees
            // 
            this._pnChoixDonnees.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnChoixDonnees.Location = new System.Drawing.Point(0, 100);
            this._pnChoixDonnees.Name = "_pnChoixDonnees";
            // 
            // _pnChoixDonnees.Contenu
            // 
            this._pnChoixDonnees.PnContenu.Controls.Add(this._pnAutresValeurs);
            this._pnChoixDonnees.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnChoixDonnees.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._pnChoixDonnees.PnContenu.Name = "Contenu";
            this._pnChoixDonnees.PnContenu.Size = new System.Drawing.Size(639, 207);
            this._pnChoixDonnees.Size = new System.Drawing.Size(639, 237);
            this._pnChoixDonnees.TabIndex = 7;
            this._pnChoixDonnees.Titre = "Choix des données";
            // 
            // _pnAutresValeurs
            // 
            this._pnAutresValeurs.Controls.Add(this._pnGrilleValeurs);
            this._pnAutresValeurs.Controls.Add(this._lbAutresValeurs);
            this._pnAutresValeurs.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnAutresValeurs.Location = new System.Drawing.Point(0, 0);
            this._pnAutresValeurs.Name = "_pnAutresValeurs";
            this._pnAutresValeurs.Size = new System.Drawing.Size(639, 207);
            this._pnAutresValeurs.TabIndex = 51;
            // 
            // _pnGrilleValeurs
            // 
            this._pnGrilleValeurs.Controls.Add(this._grilleAutresValeurs);
            this._pnGrilleValeurs.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnGrilleValeurs.Location = new System.Drawing.Point(0, 14);
            this._pnGrilleValeurs.Name = "_pnGrilleValeurs";
            this._pnGrilleValeurs.Size = new System.Drawing.Size(639, 193);
            this._pnGrilleValeurs.TabIndex = 13;
            // 
            // _grilleAutresValeurs
            // 
            this._grilleAutresValeurs.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this._grilleAutresValeurs.AutoFit = true;
            this._grilleAutresValeurs.BuiltInTextsData = resources.GetString("_grilleAutresValeurs.BuiltInTextsData");
            this._grilleAutresValeurs.CellToolTip = Janus.Windows.GridEX.CellToolTip.Displayed;
            this._grilleAutresValeurs.ColumnAutoResize = true;
            _grilleAutresValeurs_DesignTimeLayout.LayoutString = resources.GetString("_grilleAutresValeurs_DesignTimeLayout.LayoutString");
            this._grilleAutresValeurs.DesignTimeLayout = _grilleAutresValeurs_DesignTimeLayout;
            this._grilleAutresValeurs.Dock = System.Windows.Forms.DockStyle.Fill;
            this._grilleAutresValeurs.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._grilleAutresValeurs.GroupByBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this._grilleAutresValeurs.GroupByBoxVisible = false;
            this._grilleAutresValeurs.GroupByForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._grilleAutresValeurs.Location = new System.Drawing.Point(0, 0);
            this._grilleAutresValeurs.Name = "_grilleAutresValeurs";
            this._grilleAutresValeurs.Size = new System.Drawing.Size(639, 193);
            this._grilleAutresValeurs.TabIndex = 4;
            // 
            // _lbAutresValeurs
            // 
            this._lbAutresValeurs.AutoEllipsis = true;
            this._lbAutresValeurs.AutoSize = true;
            this._lbAutresValeurs.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbAutresValeurs.Dock = System.Windows.Forms.DockStyle.Top;
            this._lbAutresValeurs.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbAutresValeurs.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbAutresValeurs.Location = new System.Drawing.Point(0, 0);
            this._lbAutresValeurs.Margin = new System.Windows.Forms.Padding(3);
            this._lbAutresValeurs.Name = "_lbAutresValeurs";
            this._lbAutresValeurs.Size = new System.Drawing.Size(186, 14);
            this._lbAutresValeurs.TabIndex = 7;
            this._lbAutresValeurs.Text = "(Sélection de 10 valeurs max.)  :";
            // 
            // _pnEcarts
            // 
            this._pnEcarts.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._pnEcarts.Location = new System.Drawing.Point(0, 337);
            this._pnEcarts.Name = "_pnEcarts";
            // 
            // _pnEcarts.Contenu
            // 
            this._pnEcarts.PnContenu.Controls.Add(this._pnLabelEcart);
            this._pnEcarts.PnContenu.Controls.Add(this._tbEcart);
            this._pnEcarts.PnContenu.Controls.Add(this._cbEcartSeulement);
            this._pnEcarts.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnEcarts.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._pnEcarts.PnContenu.Name = "Contenu";
            this._pnEcarts.PnContenu.Size = new System.Drawing.Size(639, 62);
            this._pnEcarts.Size = new System.Drawing.Size(639, 92);
            this._pnEcarts.TabIndex = 8;
            this._pnEcarts.Titre = "Ecarts";
            // 
            // _pnLabelEcart
            // 
            this._pnLabelEcart.Controls.Add(this._lbEcart);
            this._pnLabelEcart.Location = new System.Drawing.Point(12, 32);
            this._pnLabelEcart.Name = "_pnLabelEcart";
            this._pnLabelEcart.Size = new System.Drawing.Size(55, 22);
            this._pnLabelEcart.TabIndex = 42;
            // 
            // _lbEcart
            // 
            this._lbEcart.AutoEllipsis = true;
            this._lbEcart.AutoSize = true;
            this._lbEcart.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbEcart.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbEcart.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbEcart.Location = new System.Drawing.Point(3, 1);
            this._lbEcart.Name = "_lbEcart";
            this._lbEcart.Size = new System.Drawing.Size(43, 14);
            this._lbEcart.TabIndex = 31;
            this._lbEcart.Text = "Ecart :";
            // 
            // _tbEcart
            // 
            this._tbEcart.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbEcart.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbEcart.Location = new System.Drawing.Point(70, 30);
            this._tbEcart.Name = "_tbEcart";
            this._tbEcart.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this._tbEcart.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._tbEcart.Size = new System.Drawing.Size(105, 22);
            this._tbEcart.TabIndex = 20;
            this._tbEcart.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _cbEcartSeulement
            // 
            this._cbEcartSeulement.AutoSize = true;
            this._cbEcartSeulement.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbEcartSeulement.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._cbEcartSeulement.Location = new System.Drawing.Point(10, 6);
            this._cbEcartSeulement.Name = "_cbEcartSeulement";
            this._cbEcartSeulement.Size = new System.Drawing.Size(233, 18);
            this._cbEcartSeulement.TabIndex = 10;
            this._cbEcartSeulement.Text = "N\'imprimer que les salariés avec écarts";
            this._cbEcartSeulement.UseVisualStyleBackColor = true;
            // 
            // DSNSelectionComparateurMontant
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(662, 660);
            this.Name = "DSNSelectionComparateurMontant";
            this.Text = "Comparateur DADS-U";
            PnChoixContainer.ResumeLayout(false);
            PnFicheContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            PnContenu.ResumeLayout(false);
            PnActions.ResumeLayout(false);
            _pnFiltres.PnContenu.ResumeLayout(false);
            _pnFiltres.PnContenu.PerformLayout();
            _pnFiltres.ResumeLayout(false);
            _pnSaisieFiltres.ResumeLayout(false);
            _pnSaisieFiltres.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cbSalariesDe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._cbSalariesA)).EndInit();
            _pnLabelsFiltres.ResumeLayout(false);
            _pnLabelsFiltres.PerformLayout();
            _pnChoixDonnees.PnContenu.ResumeLayout(false);
            _pnChoixDonnees.ResumeLayout(false);
            _pnAutresValeurs.ResumeLayout(false);
            _pnAutresValeurs.PerformLayout();
            _pnGrilleValeurs.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._grilleAutresValeurs)).EndInit();
            _pnEcarts.PnContenu.ResumeLayout(false);
            _pnEcarts.PnContenu.PerformLayout();
            _pnEcarts.ResumeLayout(false);
            _pnLabelEcart.ResumeLayout(false);
            _pnLabelEcart.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
