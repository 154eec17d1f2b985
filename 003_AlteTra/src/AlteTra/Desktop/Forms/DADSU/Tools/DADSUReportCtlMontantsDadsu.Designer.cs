namespace AlteTra.Desktop.Forms.DADSU.Tools
{
    partial class DADSUReportCtlMontantsDadsu
    {
        /// <summary> 
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _pnFiltre;
        private AlteTra.Desktop.Forms.Tools.PaieCBEnum _cbFiltre;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbFiltre;
        private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _pnChoix;
        private AlteTra.Desktop.Forms.Tools.PaieCheckBox _cbHeures;
        private AlteTra.Desktop.Forms.Tools.PaieCheckBox _cbImprimerNumeroRubrique;
        private AlteTra.Desktop.Forms.Tools.PaieCheckBox _cbImprimerZeroValues;
        private AlteTra.Desktop.Forms.Tools.PaieCheckBox _cbBTP;
        private AlteTra.Desktop.Forms.Tools.PaiePanel _panelChoiceSalariesEtabl;
        private AlteTra.Desktop.Forms.Tools.PaieLabel _lbChoixSalaries;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbSalariesDe;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbSalariesA;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbEtablissementsDe;
        private AlteTra.Desktop.Forms.Tools.PaieLabel _lbChoixEtablissements;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbEtablissementsA;
        private AlteTra.Desktop.Forms.Tools.PaieCBListe _cbSalariesDe;
        private AlteTra.Desktop.Forms.Tools.PaieCBListe _cbEtablissementsDe;
        private AlteTra.Desktop.Forms.Tools.PaieCBListe _cbSalariesA;
        private AlteTra.Desktop.Forms.Tools.PaieCBListe _cbEtablissementsA;
        private AlteTra.Desktop.Forms.Tools.PaieCheckBox _cbCumulEtablissements;
        private AlteTra.Desktop.Forms.Tools.PaieCheckBox _cbInstitutPrevoyance;
        private AlteTra.Desktop.Forms.Tools.PaieCheckBox _cbIRC;
        private AlteTra.Desktop.Forms.Tools.PaieCheckBox _cbExoTEPA;
        private AlteTra.Desktop.Forms.Tools.PaieCheckBox _cbExonerationsReductions;
        private AlteTra.Desktop.Forms.Tools.PaieCheckBox _cbBaseImpots;
        private AlteTra.Desktop.Forms.Tools.PaieCheckBox _cbBasesSS;
        private AlteTra.Desktop.Forms.Tools.PaieCheckBox _cbHonoraires;
        private AlteTra.Desktop.Forms.Tools.PaieCheckBox _cbReductionFillonCICE;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DADSUReportCtlMontantsDadsu));
            Janus.Windows.GridEX.GridEXLayout _cbEtablissementsDe_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout _cbSalariesA_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout _cbEtablissementsA_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this._pnFiltre = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._cbFiltre = new AlteTra.Desktop.Forms.Tools.PaieCBEnum();
            this._lbFiltre = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._pnChoix = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._cbReductionFillonCICE = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this._cbHeures = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this._cbImprimerNumeroRubrique = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this._cbImprimerZeroValues = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this._cbBTP = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this._panelChoiceSalariesEtabl = new AlteTra.Desktop.Forms.Tools.PaiePanel();
            this._lbChoixSalaries = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._lbSalariesDe = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbSalariesA = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbEtablissementsDe = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbChoixEtablissements = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._lbEtablissementsA = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._cbSalariesDe = new AlteTra.Desktop.Forms.Tools.PaieCBListe();
            this._cbEtablissementsDe = new AlteTra.Desktop.Forms.Tools.PaieCBListe();
            this._cbSalariesA = new AlteTra.Desktop.Forms.Tools.PaieCBListe();
            this._cbEtablissementsA = new AlteTra.Desktop.Forms.Tools.PaieCBListe();
            this._cbCumulEtablissements = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this._cbInstitutPrevoyance = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this._cbIRC = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this._cbExoTEPA = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this._cbExonerationsReductions = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this._cbBaseImpots = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this._cbBasesSS = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this._cbHonoraires = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this.PnChoixContainer.SuspendLayout();
            this.PnFicheContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.PnContenu.SuspendLayout();
            this.PnActions.SuspendLayout();
            this._pnFiltre.PnContenu.SuspendLayout();
            this._pnFiltre.SuspendLayout();
            this._pnChoix.PnContenu.SuspendLayout();
            this._pnChoix.SuspendLayout();
            this._panelChoiceSalariesEtabl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cbSalariesDe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._cbEtablissementsDe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._cbSalariesA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._cbEtablissementsA)).BeginInit();
            this.SuspendLayout();
            // 
            // PnChoixContainer
            // 
            this.PnChoixContainer.Controls.Add(this._pnChoix);
            this.PnChoixContainer.Controls.Add(this._pnFiltre);
            this.PnChoixContainer.Size = new System.Drawing.Size(473, 367);
            // 
            // PnFicheContainer
            // 
            this.PnFicheContainer.Size = new System.Drawing.Size(476, 488);
            // 
            // BtOK
            // 
            this.BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(10)))), ((int)(((byte)(10)))));
            this.BtOK.Click += new System.EventHandler(this._btOK_Click);
            // 
            // PnContenu
            // 
            this.PnContenu.Size = new System.Drawing.Size(496, 488);
            // 
            // PnActions
            // 
            this.PnActions.Location = new System.Drawing.Point(0, 488);
            this.PnActions.Size = new System.Drawing.Size(496, 50);
            // 
            // _pnFiltre
            // 
            this._pnFiltre.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnFiltre.Location = new System.Drawing.Point(0, 0);
            this._pnFiltre.Name = "_pnFiltre";
            // 
            // _pnFiltre.PnContenu
            // 
            this._pnFiltre.PnContenu.Controls.Add(this._cbFiltre);
            this._pnFiltre.PnContenu.Controls.Add(this._lbFiltre);
            this._pnFiltre.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnFiltre.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._pnFiltre.PnContenu.Name = "Contenu";
            this._pnFiltre.PnContenu.Size = new System.Drawing.Size(473, 42);
            this._pnFiltre.Size = new System.Drawing.Size(473, 72);
            this._pnFiltre.TabIndex = 1;
            this._pnFiltre.Titre = "Filtre";
            // 
            // _cbFiltre
            // 
            this._cbFiltre.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this._cbFiltre.EnumDatasource = null;
            this._cbFiltre.FilterEnumDataSource = null;
            this._cbFiltre.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbFiltre.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._cbFiltre.Location = new System.Drawing.Point(100, 9);
            this._cbFiltre.Name = "_cbFiltre";
            this._cbFiltre.SelectInDataSource = true;
            this._cbFiltre.Size = new System.Drawing.Size(219, 22);
            this._cbFiltre.TabIndex = 1;
            this._cbFiltre.Text = "paieCBEnum1";
            this._cbFiltre.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this._cbFiltre.SelectedValueChanged += new System.EventHandler(this._cbFiltre_SelectedValueChanged);
            // 
            // _lbFiltre
            // 
            this._lbFiltre.AutoEllipsis = true;
            this._lbFiltre.AutoSize = true;
            this._lbFiltre.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbFiltre.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbFiltre.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbFiltre.Location = new System.Drawing.Point(50, 14);
            this._lbFiltre.Name = "_lbFiltre";
            this._lbFiltre.Size = new System.Drawing.Size(33, 14);
            this._lbFiltre.TabIndex = 0;
            this._lbFiltre.Text = "Filtre";
            // 
            // _pnChoix
            // 
            this._pnChoix.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnChoix.Location = new System.Drawing.Point(0, 72);
            this._pnChoix.Name = "_pnChoix";
            // 
            // _pnChoix.PnContenu
            // 
            this._pnChoix.PnContenu.Controls.Add(this._cbReductionFillonCICE);
            this._pnChoix.PnContenu.Controls.Add(this._cbHeures);
            this._pnChoix.PnContenu.Controls.Add(this._cbImprimerNumeroRubrique);
            this._pnChoix.PnContenu.Controls.Add(this._cbImprimerZeroValues);
            this._pnChoix.PnContenu.Controls.Add(this._cbBTP);
            this._pnChoix.PnContenu.Controls.Add(this._panelChoiceSalariesEtabl);
            this._pnChoix.PnContenu.Controls.Add(this._cbCumulEtablissements);
            this._pnChoix.PnContenu.Controls.Add(this._cbInstitutPrevoyance);
            this._pnChoix.PnContenu.Controls.Add(this._cbIRC);
            this._pnChoix.PnContenu.Controls.Add(this._cbExoTEPA);
            this._pnChoix.PnContenu.Controls.Add(this._cbExonerationsReductions);
            this._pnChoix.PnContenu.Controls.Add(this._cbBaseImpots);
            this._pnChoix.PnContenu.Controls.Add(this._cbBasesSS);
            this._pnChoix.PnContenu.Controls.Add(this._cbHonoraires);
            this._pnChoix.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnChoix.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._pnChoix.PnContenu.Name = "Contenu";
            this._pnChoix.PnContenu.Size = new System.Drawing.Size(473, 287);
            this._pnChoix.Size = new System.Drawing.Size(473, 317);
            this._pnChoix.TabIndex = 2;
            this._pnChoix.Titre = "Choix des données";
            // 
            // _cbReductionFillonCICE
            // 
            this._cbReductionFillonCICE.AutoSize = true;
            this._cbReductionFillonCICE.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbReductionFillonCICE.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._cbReductionFillonCICE.Location = new System.Drawing.Point(53, 80);
            this._cbReductionFillonCICE.Name = "_cbReductionFillonCICE";
            this._cbReductionFillonCICE.Size = new System.Drawing.Size(82, 18);
            this._cbReductionFillonCICE.TabIndex = 3;
            this._cbReductionFillonCICE.Text = "Fillon/CICE";
            this._cbReductionFillonCICE.UseVisualStyleBackColor = true;
            // 
            // _cbHeures
            // 
            this._cbHeures.AutoSize = true;
            this._cbHeures.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbHeures.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._cbHeures.Location = new System.Drawing.Point(227, 102);
            this._cbHeures.Name = "_cbHeures";
            this._cbHeures.Size = new System.Drawing.Size(64, 18);
            this._cbHeures.TabIndex = 5;
            this._cbHeures.Text = "Heures";
            this._cbHeures.UseVisualStyleBackColor = true;
            // 
            // _cbImprimerNumeroRubrique
            // 
            this._cbImprimerNumeroRubrique.AutoSize = true;
            this._cbImprimerNumeroRubrique.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbImprimerNumeroRubrique.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._cbImprimerNumeroRubrique.Location = new System.Drawing.Point(53, 242);
            this._cbImprimerNumeroRubrique.Name = "_cbImprimerNumeroRubrique";
            this._cbImprimerNumeroRubrique.Size = new System.Drawing.Size(169, 18);
            this._cbImprimerNumeroRubrique.TabIndex = 13;
            this._cbImprimerNumeroRubrique.Text = "Imprimer numéro rubrique";
            this._cbImprimerNumeroRubrique.UseVisualStyleBackColor = true;
            // 
            // _cbImprimerZeroValues
            // 
            this._cbImprimerZeroValues.AutoSize = true;
            this._cbImprimerZeroValues.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbImprimerZeroValues.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._cbImprimerZeroValues.Location = new System.Drawing.Point(53, 220);
            this._cbImprimerZeroValues.Name = "_cbImprimerZeroValues";
            this._cbImprimerZeroValues.Size = new System.Drawing.Size(163, 18);
            this._cbImprimerZeroValues.TabIndex = 12;
            this._cbImprimerZeroValues.Text = "Afficher les montants à 0";
            this._cbImprimerZeroValues.UseVisualStyleBackColor = true;
            // 
            // _cbBTP
            // 
            this._cbBTP.AutoSize = true;
            this._cbBTP.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbBTP.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._cbBTP.Location = new System.Drawing.Point(227, 80);
            this._cbBTP.Name = "_cbBTP";
            this._cbBTP.Size = new System.Drawing.Size(48, 18);
            this._cbBTP.TabIndex = 9;
            this._cbBTP.Text = "BTP";
            this._cbBTP.UseVisualStyleBackColor = true;
            // 
            // _panelChoiceSalariesEtabl
            // 
            this._panelChoiceSalariesEtabl.BackColor = System.Drawing.Color.Transparent;
            this._panelChoiceSalariesEtabl.BorderColor = System.Drawing.Color.Transparent;
            this._panelChoiceSalariesEtabl.Controls.Add(this._lbChoixSalaries);
            this._panelChoiceSalariesEtabl.Controls.Add(this._lbSalariesDe);
            this._panelChoiceSalariesEtabl.Controls.Add(this._lbSalariesA);
            this._panelChoiceSalariesEtabl.Controls.Add(this._lbEtablissementsDe);
            this._panelChoiceSalariesEtabl.Controls.Add(this._lbChoixEtablissements);
            this._panelChoiceSalariesEtabl.Controls.Add(this._lbEtablissementsA);
            this._panelChoiceSalariesEtabl.Controls.Add(this._cbSalariesDe);
            this._panelChoiceSalariesEtabl.Controls.Add(this._cbEtablissementsDe);
            this._panelChoiceSalariesEtabl.Controls.Add(this._cbSalariesA);
            this._panelChoiceSalariesEtabl.Controls.Add(this._cbEtablissementsA);
            this._panelChoiceSalariesEtabl.Edge = 0;
            this._panelChoiceSalariesEtabl.Id = new System.Guid("00000000-0000-0000-0000-000000000000");
            this._panelChoiceSalariesEtabl.Image = null;
            this._panelChoiceSalariesEtabl.Location = new System.Drawing.Point(53, 130);
            this._panelChoiceSalariesEtabl.Name = "_panelChoiceSalariesEtabl";
            this._panelChoiceSalariesEtabl.PanelAOuvrirFermer = null;
            this._panelChoiceSalariesEtabl.Selected = false;
            this._panelChoiceSalariesEtabl.Size = new System.Drawing.Size(393, 61);
            this._panelChoiceSalariesEtabl.TabIndex = 9;
            this._panelChoiceSalariesEtabl.Titre = null;
            // 
            // _lbChoixSalaries
            // 
            this._lbChoixSalaries.AutoSize = true;
            this._lbChoixSalaries.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbChoixSalaries.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbChoixSalaries.Location = new System.Drawing.Point(6, 11);
            this._lbChoixSalaries.Name = "_lbChoixSalaries";
            this._lbChoixSalaries.Size = new System.Drawing.Size(100, 14);
            this._lbChoixSalaries.TabIndex = 0;
            this._lbChoixSalaries.Text = "Choix des salariés";
            // 
            // _lbSalariesDe
            // 
            this._lbSalariesDe.AutoEllipsis = true;
            this._lbSalariesDe.AutoSize = true;
            this._lbSalariesDe.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbSalariesDe.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbSalariesDe.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbSalariesDe.Location = new System.Drawing.Point(155, 11);
            this._lbSalariesDe.Name = "_lbSalariesDe";
            this._lbSalariesDe.Size = new System.Drawing.Size(21, 14);
            this._lbSalariesDe.TabIndex = 1;
            this._lbSalariesDe.Text = "de";
            // 
            // _lbSalariesA
            // 
            this._lbSalariesA.AutoEllipsis = true;
            this._lbSalariesA.AutoSize = true;
            this._lbSalariesA.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbSalariesA.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbSalariesA.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbSalariesA.Location = new System.Drawing.Point(272, 11);
            this._lbSalariesA.Name = "_lbSalariesA";
            this._lbSalariesA.Size = new System.Drawing.Size(13, 14);
            this._lbSalariesA.TabIndex = 3;
            this._lbSalariesA.Text = "à";
            // 
            // _lbEtablissementsDe
            // 
            this._lbEtablissementsDe.AutoEllipsis = true;
            this._lbEtablissementsDe.AutoSize = true;
            this._lbEtablissementsDe.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbEtablissementsDe.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbEtablissementsDe.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbEtablissementsDe.Location = new System.Drawing.Point(155, 38);
            this._lbEtablissementsDe.Name = "_lbEtablissementsDe";
            this._lbEtablissementsDe.Size = new System.Drawing.Size(21, 14);
            this._lbEtablissementsDe.TabIndex = 6;
            this._lbEtablissementsDe.Text = "de";
            // 
            // _lbChoixEtablissements
            // 
            this._lbChoixEtablissements.AutoSize = true;
            this._lbChoixEtablissements.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbChoixEtablissements.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbChoixEtablissements.Location = new System.Drawing.Point(5, 38);
            this._lbChoixEtablissements.Name = "_lbChoixEtablissements";
            this._lbChoixEtablissements.Size = new System.Drawing.Size(143, 14);
            this._lbChoixEtablissements.TabIndex = 5;
            this._lbChoixEtablissements.Text = "Choix des établissements";
            // 
            // _lbEtablissementsA
            // 
            this._lbEtablissementsA.AutoEllipsis = true;
            this._lbEtablissementsA.AutoSize = true;
            this._lbEtablissementsA.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbEtablissementsA.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbEtablissementsA.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbEtablissementsA.Location = new System.Drawing.Point(272, 38);
            this._lbEtablissementsA.Name = "_lbEtablissementsA";
            this._lbEtablissementsA.Size = new System.Drawing.Size(13, 14);
            this._lbEtablissementsA.TabIndex = 8;
            this._lbEtablissementsA.Text = "à";
            // 
            // _cbSalariesDe
            // 
            this._cbSalariesDe.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCBListe.PaieStyle.None;
            this._cbSalariesDe.DataSourceExterne = null;
            _cbSalariesDe_DesignTimeLayout.LayoutString = resources.GetString("_cbSalariesDe_DesignTimeLayout.LayoutString");
            this._cbSalariesDe.DesignTimeLayout = _cbSalariesDe_DesignTimeLayout;
            this._cbSalariesDe.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbSalariesDe.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._cbSalariesDe.Location = new System.Drawing.Point(182, 6);
            this._cbSalariesDe.Name = "_cbSalariesDe";
            this._cbSalariesDe.SelectedIndex = -1;
            this._cbSalariesDe.SelectedItem = null;
            this._cbSalariesDe.Size = new System.Drawing.Size(84, 22);
            this._cbSalariesDe.TabIndex = 2;
            this._cbSalariesDe.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            this._cbSalariesDe.ValueChanged += new System.EventHandler(this._cbSalariesDe_ValueChanged);
            // 
            // _cbEtablissementsDe
            // 
            this._cbEtablissementsDe.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCBListe.PaieStyle.None;
            this._cbEtablissementsDe.DataSourceExterne = null;
            _cbEtablissementsDe_DesignTimeLayout.LayoutString = resources.GetString("_cbEtablissementsDe_DesignTimeLayout.LayoutString");
            this._cbEtablissementsDe.DesignTimeLayout = _cbEtablissementsDe_DesignTimeLayout;
            this._cbEtablissementsDe.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbEtablissementsDe.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._cbEtablissementsDe.Location = new System.Drawing.Point(182, 33);
            this._cbEtablissementsDe.Name = "_cbEtablissementsDe";
            this._cbEtablissementsDe.SelectedIndex = -1;
            this._cbEtablissementsDe.SelectedItem = null;
            this._cbEtablissementsDe.Size = new System.Drawing.Size(84, 22);
            this._cbEtablissementsDe.TabIndex = 7;
            this._cbEtablissementsDe.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            // 
            // _cbSalariesA
            // 
            this._cbSalariesA.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCBListe.PaieStyle.None;
            this._cbSalariesA.DataSourceExterne = null;
            _cbSalariesA_DesignTimeLayout.LayoutString = resources.GetString("_cbSalariesA_DesignTimeLayout.LayoutString");
            this._cbSalariesA.DesignTimeLayout = _cbSalariesA_DesignTimeLayout;
            this._cbSalariesA.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbSalariesA.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._cbSalariesA.Location = new System.Drawing.Point(291, 6);
            this._cbSalariesA.Name = "_cbSalariesA";
            this._cbSalariesA.SelectedIndex = -1;
            this._cbSalariesA.SelectedItem = null;
            this._cbSalariesA.Size = new System.Drawing.Size(84, 22);
            this._cbSalariesA.TabIndex = 4;
            this._cbSalariesA.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            this._cbSalariesA.ValueChanged += new System.EventHandler(this._cbSalariesA_ValueChanged);
            // 
            // _cbEtablissementsA
            // 
            this._cbEtablissementsA.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCBListe.PaieStyle.None;
            this._cbEtablissementsA.DataSourceExterne = null;
            _cbEtablissementsA_DesignTimeLayout.LayoutString = resources.GetString("_cbEtablissementsA_DesignTimeLayout.LayoutString");
            this._cbEtablissementsA.DesignTimeLayout = _cbEtablissementsA_DesignTimeLayout;
            this._cbEtablissementsA.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbEtablissementsA.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._cbEtablissementsA.Location = new System.Drawing.Point(291, 33);
            this._cbEtablissementsA.Name = "_cbEtablissementsA";
            this._cbEtablissementsA.SelectedIndex = -1;
            this._cbEtablissementsA.SelectedItem = null;
            this._cbEtablissementsA.Size = new System.Drawing.Size(84, 22);
            this._cbEtablissementsA.TabIndex = 9;
            this._cbEtablissementsA.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            // 
            // _cbCumulEtablissements
            // 
            this._cbCumulEtablissements.AutoSize = true;
            this._cbCumulEtablissements.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbCumulEtablissements.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._cbCumulEtablissements.Location = new System.Drawing.Point(53, 199);
            this._cbCumulEtablissements.Name = "_cbCumulEtablissements";
            this._cbCumulEtablissements.Size = new System.Drawing.Size(272, 18);
            this._cbCumulEtablissements.TabIndex = 11;
            this._cbCumulEtablissements.Text = "N\'imprimer que les cumuls par Etablissements";
            this._cbCumulEtablissements.UseVisualStyleBackColor = true;
            this._cbCumulEtablissements.CheckedChanged += new System.EventHandler(this._cbCumulEtablissements_CheckedChanged);
            // 
            // _cbInstitutPrevoyance
            // 
            this._cbInstitutPrevoyance.AutoSize = true;
            this._cbInstitutPrevoyance.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbInstitutPrevoyance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._cbInstitutPrevoyance.Location = new System.Drawing.Point(227, 36);
            this._cbInstitutPrevoyance.Name = "_cbInstitutPrevoyance";
            this._cbInstitutPrevoyance.Size = new System.Drawing.Size(178, 18);
            this._cbInstitutPrevoyance.TabIndex = 7;
            this._cbInstitutPrevoyance.Text = "Bases prévoyance, mutuelle";
            this._cbInstitutPrevoyance.UseVisualStyleBackColor = true;
            // 
            // _cbIRC
            // 
            this._cbIRC.AutoSize = true;
            this._cbIRC.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbIRC.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._cbIRC.Location = new System.Drawing.Point(227, 14);
            this._cbIRC.Name = "_cbIRC";
            this._cbIRC.Size = new System.Drawing.Size(136, 18);
            this._cbIRC.TabIndex = 6;
            this._cbIRC.Text = "Bases AGIRC-ARRCO";
            this._cbIRC.UseVisualStyleBackColor = true;
            // 
            // _cbExoTEPA
            // 
            this._cbExoTEPA.AutoSize = true;
            this._cbExoTEPA.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbExoTEPA.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._cbExoTEPA.Location = new System.Drawing.Point(53, 102);
            this._cbExoTEPA.Name = "_cbExoTEPA";
            this._cbExoTEPA.Size = new System.Drawing.Size(125, 18);
            this._cbExoTEPA.TabIndex = 4;
            this._cbExoTEPA.Text = "Exonération TEPA";
            this._cbExoTEPA.UseVisualStyleBackColor = true;
            // 
            // _cbExonerationsReductions
            // 
            this._cbExonerationsReductions.AutoSize = true;
            this._cbExonerationsReductions.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbExonerationsReductions.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._cbExonerationsReductions.Location = new System.Drawing.Point(53, 58);
            this._cbExonerationsReductions.Name = "_cbExonerationsReductions";
            this._cbExonerationsReductions.Size = new System.Drawing.Size(161, 18);
            this._cbExonerationsReductions.TabIndex = 2;
            this._cbExonerationsReductions.Text = "Exonérations/Réductions";
            this._cbExonerationsReductions.UseVisualStyleBackColor = true;
            // 
            // _cbBaseImpots
            // 
            this._cbBaseImpots.AutoSize = true;
            this._cbBaseImpots.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbBaseImpots.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._cbBaseImpots.Location = new System.Drawing.Point(53, 36);
            this._cbBaseImpots.Name = "_cbBaseImpots";
            this._cbBaseImpots.Size = new System.Drawing.Size(98, 18);
            this._cbBaseImpots.TabIndex = 1;
            this._cbBaseImpots.Text = "Bases Impôts";
            this._cbBaseImpots.UseVisualStyleBackColor = true;
            // 
            // _cbBasesSS
            // 
            this._cbBasesSS.AutoSize = true;
            this._cbBasesSS.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbBasesSS.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._cbBasesSS.Location = new System.Drawing.Point(53, 14);
            this._cbBasesSS.Name = "_cbBasesSS";
            this._cbBasesSS.Size = new System.Drawing.Size(146, 18);
            this._cbBasesSS.TabIndex = 0;
            this._cbBasesSS.Text = "Bases Sécurité Sociale";
            this._cbBasesSS.UseVisualStyleBackColor = true;
            // 
            // _cbHonoraires
            // 
            this._cbHonoraires.AutoSize = true;
            this._cbHonoraires.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbHonoraires.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._cbHonoraires.Location = new System.Drawing.Point(227, 58);
            this._cbHonoraires.Name = "_cbHonoraires";
            this._cbHonoraires.Size = new System.Drawing.Size(83, 18);
            this._cbHonoraires.TabIndex = 8;
            this._cbHonoraires.Text = "Honoraires";
            this._cbHonoraires.UseVisualStyleBackColor = true;
            // 
            // DADSUReportCtlMontantsDadsu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(496, 598);
            this.Name = "DADSUReportCtlMontantsDadsu";
            this.Titre = "Contrôle des montants DADS-U";
            this.PnChoixContainer.ResumeLayout(false);
            this.PnFicheContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.PnContenu.ResumeLayout(false);
            this.PnActions.ResumeLayout(false);
            this._pnFiltre.PnContenu.ResumeLayout(false);
            this._pnFiltre.PnContenu.PerformLayout();
            this._pnFiltre.ResumeLayout(false);
            this._pnChoix.PnContenu.ResumeLayout(false);
            this._pnChoix.PnContenu.PerformLayout();
            this._pnChoix.ResumeLayout(false);
            this._panelChoiceSalariesEtabl.ResumeLayout(false);
            this._panelChoiceSalariesEtabl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cbSalariesDe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._cbEtablissementsDe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._cbSalariesA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._cbEtablissementsA)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
