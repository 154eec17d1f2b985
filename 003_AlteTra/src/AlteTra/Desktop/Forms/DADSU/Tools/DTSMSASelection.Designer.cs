namespace AlteTra.Desktop.Forms.DADSU.Tools
{
    internal class DTSMSASelection : EditionDADSUSelection
    {
        private readonly AlteTra.Model.DeclarationMSA.DeclarationDtsMsa _declarationDtsMsa;

        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _pnChoix;
        private AlteTra.Desktop.Forms.Tools.PaieCheckBox _ckPE31;
        private AlteTra.Desktop.Forms.Tools.PaieCheckBox _ckPE24;
        private AlteTra.Desktop.Forms.Tools.PaieCheckBox _ckPE23;
        private AlteTra.Desktop.Forms.Tools.PaieCheckBox _ckPE22;
        private AlteTra.Desktop.Forms.Tools.PaieCheckBox _ckPE21;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbSalariesA;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbEtablissementsA;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbSalariesDe;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbChoixSalaries;
        private AlteTra.Desktop.Forms.Tools.PaieCBListe _cbEtablissementsDe;
        private AlteTra.Desktop.Forms.Tools.PaieCBListe _cbSalariesDe;
        private AlteTra.Desktop.Forms.Tools.PaieCBListe _cbSalariesA;
        private AlteTra.Desktop.Forms.Tools.PaieCBListe _cbEtablissementsA;
        private AlteTra.Desktop.Forms.Tools.PaieCheckBox _ckPE32;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew lb_EtablissementsDe;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew lb_ChoixEtablissements;
        private AlteTra.Desktop.Forms.Tools.PaieCheckBox _ckPE41;
         private AlteTra.Desktop.Forms.Tools.PaieCheckBox _ckPE33;


        /// <summary>
        /// Initialise une nouvelle instance de la classe DTSMSASelection.
        /// </summary>
        private DTSMSASelection()
            : this(null, null)
        {
        }

        public DTSMSASelection(AlteTra.Desktop.Forms.Tools.Controls.PaieForm owner, AlteTra.Model.DeclarationMSA.DeclarationDtsMsa declarationDtsMsa)
            : base(owner, AlteTra.Report.ReportHelpers.DeclarationDADSU.EditionDADSUHelper.TypeExport.Tout)
        {
            InitializeComponent();
            _declarationDtsMsa = declarationDtsMsa;
            _ckPE21.Checked=true;
            _ckPE22.Checked=true;
            _ckPE23.Checked=true;
            _ckPE24.Checked=true;
            _ckPE31.Checked=true;
            _ckPE32.Checked=true;
            _ckPE33.Checked = true;
            _ckPE41.Checked=true;

            _initCBListeSalaries(_cbSalariesDe);
            _initCBListeSalaries(_cbSalariesA);
            _initCBListeEtablissements(_cbEtablissementsDe);
            _initCBListeEtablissements(_cbEtablissementsA);
        }

        private void _initCBListeSalaries( AlteTra.Desktop.Forms.Tools.PaieCBListe cb )
        {
            if ( _declarationDtsMsa != null)
            {
                cb.DataSource = _declarationDtsMsa.GetAllSalaries();
            }
            else
            {
                cb.DataSource = CurrentPaieMainManager.SalariesManager.GetAllSalaries();
            }

            cb.ValueMember = "Code";

            cb.DropDownList.Columns.Add("Code");
            cb.DropDownList.Columns["Code"].Width = 50;
            cb.DropDownList.Columns.Add("Nom");
            cb.DropDownList.Columns["Nom"].Width = 300;
            cb.DropDownList.Columns.Add("Prenom");
            cb.DropDownList.Columns["Prenom"].Caption = "Prénom";
            cb.DropDownList.Columns["Prenom"].Width = 300;
        }

        private void _initCBListeEtablissements(AlteTra.Desktop.Forms.Tools.PaieCBListe cb)
        {
            if ( _declarationDtsMsa != null )
            {
                cb.DataSource = _declarationDtsMsa.GetAllEtablissements(CurrentPaieMainManager);
            }
            else
            {
                cb.DataSource = CurrentPaieMainManager.DossierManager.GetAllEtablissements();
            }
            cb.ValueMember = "NIC";

            cb.DropDownList.Columns.Add("NIC");
            cb.DropDownList.Columns["NIC"].Width = 50;
            cb.DropDownList.Columns.Add("RaisonSociale");
            cb.DropDownList.Columns["RaisonSociale"].Caption = "Raison sociale";
            cb.DropDownList.Columns["RaisonSociale"].Width = 300;
        }

        /// <summary>
        /// Identifiant que l'utilisateur souhaite traiter les activités
        /// </summary>
        public bool Activites
        {
            get { return _ckPE21.Checked; }
        }

        /// <summary>
        /// Identifiant que l'utilisateur souhaite traiter les suspensions
        /// </summary>
        public bool Suspensions
        {
            get { return _ckPE22.Checked; }
        }

        /// <summary>
        /// Identifiant que l'utilisateur souhaite traiter les éléments du contrat de travail
        /// </summary>
        public bool ElementsContrat
        {
            get { return _ckPE23.Checked; }
        }

        /// <summary>
        /// Identifiant que l'utilisateur souhaite traiter les éléments complémentaires du contrat de travail
        /// </summary>
        public bool ElementsContratComplementaires
        {
            get { return _ckPE24.Checked; }
        }

        /// <summary>
        /// Identifiant que l'utilisateur souhaite traiter les rémunérations
        /// </summary>
        public bool Remunerations
        {
            get { return _ckPE31.Checked; }
        }

        /// <summary>
        /// Identifiant que l'utilisateur souhaite traiter les rémunérations des heures supplémentaires et autres
        /// </summary>
        public bool RemunerationsHS
        {
            get { return _ckPE32.Checked; }
        }

        /// <summary>
        /// Identifiant que l'utilisateur souhaite traiter le PE41 - Assiettes Entreprise
        /// </summary>
        public bool AssiettesEntreprise
        {
            get { return _ckPE41.Checked; }
        }

        /// <summary>
        /// Identifiant que l'utilisateur souhaite traiter le PE33 - FacteursRisquesPenibilite
        /// </summary>
        public bool FacteursRisquesPenibilite
        {
            get { return _ckPE33.Checked; }
        }

        /// <summary>
        /// Code du salarié de début sélectionné
        /// </summary>
        public string CodeSalarieDebut
        {
            get { return (string)_cbSalariesDe.Value; }
        }

        /// <summary>
        /// Code du salarié de fin sélectionné
        /// </summary>
        public string CodeSalarieFin
        {
            get { return (string)_cbSalariesA.Value; }
        }

        /// <summary>
        /// NIC de l'établissement de début
        /// </summary>
        public string NICEtablissementDebut
        {
            get { return (string)_cbEtablissementsDe.Value; }
        }

        /// <summary>
        /// NIC de l'établissement de fin
        /// </summary>
        public string NICEtablissementFin
        {
            get { return (string)_cbEtablissementsA.Value; }
        }

        /// <summary>
        /// Test si un élément obligatoire n'est pas renseigné
        /// </summary>
        private bool _mandatoryDataNOTSelected()
        {
            return false;
        }

        /// <summary>
        /// Quand on clos la page
        /// </summary>
        private void DTSMSASelection_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (_mandatoryDataNOTSelected())
                e.Cancel = true;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Composant Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout _cbEtablissementsA_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DTSMSASelection));
            Janus.Windows.GridEX.GridEXLayout _cbSalariesA_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout _cbEtablissementsDe_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout _cbSalariesDe_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this._pnChoix = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._ckPE41 = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this.lb_EtablissementsDe = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this.lb_ChoixEtablissements = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._ckPE32 = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this._cbEtablissementsA = new AlteTra.Desktop.Forms.Tools.PaieCBListe();
            this._cbSalariesA = new AlteTra.Desktop.Forms.Tools.PaieCBListe();
            this._cbEtablissementsDe = new AlteTra.Desktop.Forms.Tools.PaieCBListe();
            this._cbSalariesDe = new AlteTra.Desktop.Forms.Tools.PaieCBListe();
            this._lbEtablissementsA = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbSalariesDe = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbChoixSalaries = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbSalariesA = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._ckPE31 = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this._ckPE24 = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this._ckPE23 = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this._ckPE22 = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this._ckPE21 = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this._ckPE33 = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this.PnChoixContainer.SuspendLayout();
            this.PnFicheContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.PnContenu.SuspendLayout();
            this.PnActions.SuspendLayout();
            this._pnChoix.PnContenu.SuspendLayout();
            this._pnChoix.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cbEtablissementsA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._cbSalariesA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._cbEtablissementsDe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._cbSalariesDe)).BeginInit();
            this.SuspendLayout();
            // 
            // PnChoixContainer
            // 
            this.PnChoixContainer.Controls.Add(this._pnChoix);
            this.PnChoixContainer.Size = new System.Drawing.Size(657, 310);
            // 
            // PnFicheContainer
            // 
            this.PnFicheContainer.Size = new System.Drawing.Size(660, 431);
            // 
            // BtOK
            // 
            this.BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(10)))), ((int)(((byte)(10)))));
            // 
            // PnContenu
            // 
            this.PnContenu.Size = new System.Drawing.Size(680, 431);
            // 
            // PnActions
            // 
            this.PnActions.Location = new System.Drawing.Point(0, 431);
            this.PnActions.Size = new System.Drawing.Size(680, 50);
            // 
            // _pnChoix
            // 
            this._pnChoix.Collapsable = false;
            this._pnChoix.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnChoix.Location = new System.Drawing.Point(0, 0);
            this._pnChoix.Name = "_pnChoix";
            // 
            // _pnChoix.PnContenu
            // 
            this._pnChoix.PnContenu.Controls.Add(this._ckPE33);
            this._pnChoix.PnContenu.Controls.Add(this._ckPE41);
            this._pnChoix.PnContenu.Controls.Add(this.lb_EtablissementsDe);
            this._pnChoix.PnContenu.Controls.Add(this.lb_ChoixEtablissements);
            this._pnChoix.PnContenu.Controls.Add(this._ckPE32);
            this._pnChoix.PnContenu.Controls.Add(this._cbEtablissementsA);
            this._pnChoix.PnContenu.Controls.Add(this._cbSalariesA);
            this._pnChoix.PnContenu.Controls.Add(this._cbEtablissementsDe);
            this._pnChoix.PnContenu.Controls.Add(this._cbSalariesDe);
            this._pnChoix.PnContenu.Controls.Add(this._lbEtablissementsA);
            this._pnChoix.PnContenu.Controls.Add(this._lbSalariesDe);
            this._pnChoix.PnContenu.Controls.Add(this._lbChoixSalaries);
            this._pnChoix.PnContenu.Controls.Add(this._lbSalariesA);
            this._pnChoix.PnContenu.Controls.Add(this._ckPE31);
            this._pnChoix.PnContenu.Controls.Add(this._ckPE24);
            this._pnChoix.PnContenu.Controls.Add(this._ckPE23);
            this._pnChoix.PnContenu.Controls.Add(this._ckPE22);
            this._pnChoix.PnContenu.Controls.Add(this._ckPE21);
            this._pnChoix.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnChoix.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._pnChoix.PnContenu.Name = "Contenu";
            this._pnChoix.PnContenu.Size = new System.Drawing.Size(657, 274);
            this._pnChoix.Size = new System.Drawing.Size(657, 304);
            this._pnChoix.TabIndex = 1;
            this._pnChoix.Titre = "Choix des données";
            // 
            // _ckPE41
            // 
            this._ckPE41.AutoSize = true;
            this._ckPE41.Font = new System.Drawing.Font("Tahoma", 9F);
            this._ckPE41.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._ckPE41.Location = new System.Drawing.Point(53, 181);
            this._ckPE41.Name = "_ckPE41";
            this._ckPE41.Size = new System.Drawing.Size(174, 18);
            this._ckPE41.TabIndex = 7;
            this._ckPE41.Text = "Assiettes entreprise - PE41";
            this._ckPE41.UseVisualStyleBackColor = true;
            // 
            // lb_EtablissementsDe
            // 
            this.lb_EtablissementsDe.AutoEllipsis = true;
            this.lb_EtablissementsDe.AutoSize = true;
            this.lb_EtablissementsDe.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this.lb_EtablissementsDe.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lb_EtablissementsDe.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.lb_EtablissementsDe.Location = new System.Drawing.Point(222, 234);
            this.lb_EtablissementsDe.Name = "lb_EtablissementsDe";
            this.lb_EtablissementsDe.Size = new System.Drawing.Size(21, 14);
            this.lb_EtablissementsDe.TabIndex = 19;
            this.lb_EtablissementsDe.Text = "de";
            // 
            // lb_ChoixEtablissements
            // 
            this.lb_ChoixEtablissements.AutoEllipsis = true;
            this.lb_ChoixEtablissements.AutoSize = true;
            this.lb_ChoixEtablissements.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this.lb_ChoixEtablissements.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lb_ChoixEtablissements.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.lb_ChoixEtablissements.Location = new System.Drawing.Point(50, 234);
            this.lb_ChoixEtablissements.Name = "lb_ChoixEtablissements";
            this.lb_ChoixEtablissements.Size = new System.Drawing.Size(143, 14);
            this.lb_ChoixEtablissements.TabIndex = 18;
            this.lb_ChoixEtablissements.Text = "Choix des établissements";
            // 
            // _ckPE32
            // 
            this._ckPE32.AutoSize = true;
            this._ckPE32.Font = new System.Drawing.Font("Tahoma", 9F);
            this._ckPE32.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._ckPE32.Location = new System.Drawing.Point(53, 133);
            this._ckPE32.Name = "_ckPE32";
            this._ckPE32.Size = new System.Drawing.Size(301, 18);
            this._ckPE32.TabIndex = 5;
            this._ckPE32.Text = "Heures supplémentaires / complémentaires - PE32";
            this._ckPE32.UseVisualStyleBackColor = true;
            // 
            // _cbEtablissementsA
            // 
            this._cbEtablissementsA.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCBListe.PaieStyle.None;
            this._cbEtablissementsA.DataSourceExterne = null;
            _cbEtablissementsA_DesignTimeLayout.LayoutString = resources.GetString("_cbEtablissementsA_DesignTimeLayout.LayoutString");
            this._cbEtablissementsA.DesignTimeLayout = _cbEtablissementsA_DesignTimeLayout;
            this._cbEtablissementsA.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbEtablissementsA.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._cbEtablissementsA.Location = new System.Drawing.Point(358, 229);
            this._cbEtablissementsA.Name = "_cbEtablissementsA";
            this._cbEtablissementsA.SelectedIndex = -1;
            this._cbEtablissementsA.SelectedItem = null;
            this._cbEtablissementsA.Size = new System.Drawing.Size(84, 22);
            this._cbEtablissementsA.TabIndex = 11;
            this._cbEtablissementsA.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _cbSalariesA
            // 
            this._cbSalariesA.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCBListe.PaieStyle.None;
            this._cbSalariesA.DataSourceExterne = null;
            _cbSalariesA_DesignTimeLayout.LayoutString = resources.GetString("_cbSalariesA_DesignTimeLayout.LayoutString");
            this._cbSalariesA.DesignTimeLayout = _cbSalariesA_DesignTimeLayout;
            this._cbSalariesA.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbSalariesA.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._cbSalariesA.Location = new System.Drawing.Point(358, 202);
            this._cbSalariesA.Name = "_cbSalariesA";
            this._cbSalariesA.SelectedIndex = -1;
            this._cbSalariesA.SelectedItem = null;
            this._cbSalariesA.Size = new System.Drawing.Size(84, 22);
            this._cbSalariesA.TabIndex = 9;
            this._cbSalariesA.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _cbEtablissementsDe
            // 
            this._cbEtablissementsDe.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCBListe.PaieStyle.None;
            this._cbEtablissementsDe.DataSourceExterne = null;
            _cbEtablissementsDe_DesignTimeLayout.LayoutString = resources.GetString("_cbEtablissementsDe_DesignTimeLayout.LayoutString");
            this._cbEtablissementsDe.DesignTimeLayout = _cbEtablissementsDe_DesignTimeLayout;
            this._cbEtablissementsDe.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbEtablissementsDe.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._cbEtablissementsDe.Location = new System.Drawing.Point(249, 229);
            this._cbEtablissementsDe.Name = "_cbEtablissementsDe";
            this._cbEtablissementsDe.SelectedIndex = -1;
            this._cbEtablissementsDe.SelectedItem = null;
            this._cbEtablissementsDe.Size = new System.Drawing.Size(84, 22);
            this._cbEtablissementsDe.TabIndex = 10;
            this._cbEtablissementsDe.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _cbSalariesDe
            // 
            this._cbSalariesDe.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCBListe.PaieStyle.None;
            this._cbSalariesDe.DataSourceExterne = null;
            _cbSalariesDe_DesignTimeLayout.LayoutString = resources.GetString("_cbSalariesDe_DesignTimeLayout.LayoutString");
            this._cbSalariesDe.DesignTimeLayout = _cbSalariesDe_DesignTimeLayout;
            this._cbSalariesDe.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbSalariesDe.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._cbSalariesDe.Location = new System.Drawing.Point(249, 202);
            this._cbSalariesDe.Name = "_cbSalariesDe";
            this._cbSalariesDe.SelectedIndex = -1;
            this._cbSalariesDe.SelectedItem = null;
            this._cbSalariesDe.Size = new System.Drawing.Size(84, 22);
            this._cbSalariesDe.TabIndex = 8;
            this._cbSalariesDe.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _lbEtablissementsA
            // 
            this._lbEtablissementsA.AutoEllipsis = true;
            this._lbEtablissementsA.AutoSize = true;
            this._lbEtablissementsA.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbEtablissementsA.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbEtablissementsA.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbEtablissementsA.Location = new System.Drawing.Point(339, 234);
            this._lbEtablissementsA.Name = "_lbEtablissementsA";
            this._lbEtablissementsA.Size = new System.Drawing.Size(13, 14);
            this._lbEtablissementsA.TabIndex = 15;
            this._lbEtablissementsA.Text = "à";
            // 
            // _lbSalariesDe
            // 
            this._lbSalariesDe.AutoEllipsis = true;
            this._lbSalariesDe.AutoSize = true;
            this._lbSalariesDe.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbSalariesDe.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbSalariesDe.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbSalariesDe.Location = new System.Drawing.Point(222, 207);
            this._lbSalariesDe.Name = "_lbSalariesDe";
            this._lbSalariesDe.Size = new System.Drawing.Size(21, 14);
            this._lbSalariesDe.TabIndex = 13;
            this._lbSalariesDe.Text = "de";
            // 
            // _lbChoixSalaries
            // 
            this._lbChoixSalaries.AutoEllipsis = true;
            this._lbChoixSalaries.AutoSize = true;
            this._lbChoixSalaries.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbChoixSalaries.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbChoixSalaries.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbChoixSalaries.Location = new System.Drawing.Point(50, 207);
            this._lbChoixSalaries.Name = "_lbChoixSalaries";
            this._lbChoixSalaries.Size = new System.Drawing.Size(100, 14);
            this._lbChoixSalaries.TabIndex = 8;
            this._lbChoixSalaries.Text = "Choix des salariés";
            // 
            // _lbSalariesA
            // 
            this._lbSalariesA.AutoEllipsis = true;
            this._lbSalariesA.AutoSize = true;
            this._lbSalariesA.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbSalariesA.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbSalariesA.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbSalariesA.Location = new System.Drawing.Point(339, 207);
            this._lbSalariesA.Name = "_lbSalariesA";
            this._lbSalariesA.Size = new System.Drawing.Size(13, 14);
            this._lbSalariesA.TabIndex = 5;
            this._lbSalariesA.Text = "à";
            // 
            // _ckPE31
            // 
            this._ckPE31.AutoSize = true;
            this._ckPE31.Font = new System.Drawing.Font("Tahoma", 9F);
            this._ckPE31.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._ckPE31.Location = new System.Drawing.Point(53, 109);
            this._ckPE31.Name = "_ckPE31";
            this._ckPE31.Size = new System.Drawing.Size(215, 18);
            this._ckPE31.TabIndex = 4;
            this._ckPE31.Text = "Salaires par période de paie - PE31";
            this._ckPE31.UseVisualStyleBackColor = true;
            // 
            // _ckPE24
            // 
            this._ckPE24.AutoSize = true;
            this._ckPE24.Font = new System.Drawing.Font("Tahoma", 9F);
            this._ckPE24.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._ckPE24.Location = new System.Drawing.Point(53, 85);
            this._ckPE24.Name = "_ckPE24";
            this._ckPE24.Size = new System.Drawing.Size(327, 18);
            this._ckPE24.TabIndex = 3;
            this._ckPE24.Text = "Eléments complémentaires du contrat de travail - PE24";
            this._ckPE24.UseVisualStyleBackColor = true;
            // 
            // _ckPE23
            // 
            this._ckPE23.AutoSize = true;
            this._ckPE23.Font = new System.Drawing.Font("Tahoma", 9F);
            this._ckPE23.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._ckPE23.Location = new System.Drawing.Point(53, 62);
            this._ckPE23.Name = "_ckPE23";
            this._ckPE23.Size = new System.Drawing.Size(231, 18);
            this._ckPE23.TabIndex = 2;
            this._ckPE23.Text = "Eléments du contrat de travail - PE23";
            this._ckPE23.UseVisualStyleBackColor = true;
            // 
            // _ckPE22
            // 
            this._ckPE22.AutoSize = true;
            this._ckPE22.Font = new System.Drawing.Font("Tahoma", 9F);
            this._ckPE22.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._ckPE22.Location = new System.Drawing.Point(53, 37);
            this._ckPE22.Name = "_ckPE22";
            this._ckPE22.Size = new System.Drawing.Size(242, 18);
            this._ckPE22.TabIndex = 1;
            this._ckPE22.Text = "Suspension de contrat de travail - PE22";
            this._ckPE22.UseVisualStyleBackColor = true;
            // 
            // _ckPE21
            // 
            this._ckPE21.AutoSize = true;
            this._ckPE21.Font = new System.Drawing.Font("Tahoma", 9F);
            this._ckPE21.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._ckPE21.Location = new System.Drawing.Point(53, 13);
            this._ckPE21.Name = "_ckPE21";
            this._ckPE21.Size = new System.Drawing.Size(277, 18);
            this._ckPE21.TabIndex = 0;
            this._ckPE21.Text = "Dates d\'activité (Embauche et départ) - PE21";
            this._ckPE21.UseVisualStyleBackColor = true;
            // 
            // _ckPE33
            // 
            this._ckPE33.AutoSize = true;
            this._ckPE33.Font = new System.Drawing.Font("Tahoma", 9F);
            this._ckPE33.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._ckPE33.Location = new System.Drawing.Point(53, 157);
            this._ckPE33.Name = "_ckPE33";
            this._ckPE33.Size = new System.Drawing.Size(265, 18);
            this._ckPE33.TabIndex = 6;
            this._ckPE33.Text = "Facteurs de risques liés à la pénibilité - PE33";
            this._ckPE33.UseVisualStyleBackColor = true;
            // 
            // DTSMSASelection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(680, 541);
            this.Name = "DTSMSASelection";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DTSMSASelection_FormClosing);
            this.PnChoixContainer.ResumeLayout(false);
            this.PnFicheContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.PnContenu.ResumeLayout(false);
            this.PnActions.ResumeLayout(false);
            this._pnChoix.PnContenu.ResumeLayout(false);
            this._pnChoix.PnContenu.PerformLayout();
            this._pnChoix.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._cbEtablissementsA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._cbSalariesA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._cbEtablissementsDe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._cbSalariesDe)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
