/*
 * Modal form that creates a new quarterly MSA declaration. On load it adds a fresh
 * MSABindingObject to the inherited BindingSource and keeps its model as Msa. The two date pickers
 * are bound to that object's DateDebut and DateFin, so values preset in OnLoad reach Msa.
 * SpecificCommitTransaction is the save hook: it checks the period and the chosen establishments,
 * fills in the sender establishment, order number and LUCEA flag, then attaches each checked
 * establishment to Msa. It returns false, after showing a warning, to stop the save.
 */
using AlteTra.Report.BindingObjects;
namespace AlteTra.Desktop.Forms.MSA
{
    internal class CreationMSA : AlteTra.Desktop.Forms.Tools.Templates.PaieFicheModale
    {
        #region Private
        private MSABindingObject _msaBindingObject;
        #endregion #region Private 

        #region #Windows Form Designer Généré
        #region Specification tools

        /// <summary>
        /// Set only in OnLoad, so Msa and IdMSA are null or unusable until the form has loaded.
        /// </summary>
        public AlteTra.Model.DeclarationMSA.IMSA Msa { get; private set; }
        public System.Guid IdMSA { get { return Msa.InstanceId; } }
        #endregion #Specification tools

        #endregion #Windows Form Designer Généré

        #region Constructeurs
        /// <summary>
        /// Parameterless constructor that chains to the owner constructor with a null owner.
        /// </summary>
        private CreationMSA()
            : this(null)
        {

        }
        public CreationMSA(AlteTra.Desktop.Forms.Tools.Controls.PaieForm owner)
            : base(AlteTra.Desktop.Forms.Tools.Templates.PaieFiche.TypeFiche.EnregistrerAnnuler, owner)
        {
            InitializeComponent();
            Text = "MSA";
            this.Titre = "Nouvelle déclaration trimestrielle des salaires MSA";
        }

        #endregion //Constructeurs

        #region surcharges
        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            // AddNew creates the binding object the form edits, and Msa points at its model, so
            // control edits and code changes meet in one instance.
            _msaBindingObject = (MSABindingObject)this.BindingSource.AddNew();
            Msa = _msaBindingObject.MSAInstance;

            Valdera.Kernel.DateTime.UbiDate debutTrimestre = AlteTra.Model.DeclarationMSA.MSAPaieHelper.GetDebutNouveauTrimestreADeclarer();
            this._dpDateDebut.ValueAsUbiDate = debutTrimestre;
            // The period defaults to the next quarter to declare, from its first day to the last
            // day of that quarter.
            this._dpDateFin.ValueAsUbiDate = debutTrimestre.EndOfTrimester;
            this._ckLUCEA.Checked = this.CurrentPaieMainManager.DossierManager.Societe.MSAModeLUCEA;

            //Coche tous les établissements de la combo
            this._cbEtablissementsDeclares.CheckAll();

            // Validating the children pushes the dates just set on the bound pickers into
            // DateDebut and DateFin before the user edits anything.
            this.ValidateChildren();
        }

        protected override bool SpecificCommitTransaction()
        {
            // The period is rejected when either date is empty or the start falls after the end,
            // for example a start of 1 April with an end of 31 March.
            if (Msa.DateDebut == null || Msa.DateFin == null || AlteTra.Model.Main.PaieOutils.CompareNullableProperty(Msa.DateDebut, Msa.DateFin) > 0)
            {
                AlteTra.Desktop.Forms.Tools.Helpers.PaieMessageBoxHelper.PaieMessageBoxAttention(this, "La saisie de la période de déclaration est incorrecte.");
                return false;
            }

            if (this._cbEtablissementsDeclares.CheckedItems == null || this._cbEtablissementsDeclares.CheckedItems.Length == 0)
            {
                AlteTra.Desktop.Forms.Tools.Helpers.PaieMessageBoxHelper.PaieMessageBoxAttention(this, "Vous devez sélectionner au moins un établissement pour votre déclaration.");
                return false;
            }

            // The sender is the fixed establishment from the MSA settings, falling back to the
            // company's main establishment; with neither set, the save stops.
            AlteTra.Model.Dossier.IEtablissement etablissementEmetteur = this.CurrentPaieMainManager.DeclarationMSAManager.ParametrageMSAEmetteur.EtablissementFixe;
            if (etablissementEmetteur == null)
                etablissementEmetteur = this.CurrentPaieMainManager.DossierManager.Societe.EtablissementPrincipal;
            if (etablissementEmetteur == null)
            {
                AlteTra.Desktop.Forms.Tools.Helpers.PaieMessageBoxHelper.PaieMessageBoxAttention(this, "Vous devez sélectionner au moins un établissement comme établissement émetteur.");
                return false;
            }
            bool emetteurDeclare = false;
            bool auMoinsUnEtablissement = false;

            Msa.IdEtablissement = etablissementEmetteur.InstanceId;
            // The order number is computed after IdEtablissement is set on Msa, which is passed to
            // the helper.
            Msa.NumeroOrdre = AlteTra.Model.DeclarationMSA.MSAPaieHelper.GetNumeroOrdreSuivant(this.CurrentPaieMainManager, Msa);
            Msa.LUCEA = this._ckLUCEA.Checked;

            foreach (EtablissementBindingObject etablissementBindingObject in this._cbEtablissementsDeclares.CheckedItems)
            {

                // Null entries in the checked list are skipped and do not count as a selected
                // establishment.
                if (etablissementBindingObject != null)
                {
                    auMoinsUnEtablissement = true;
                    AlteTra.Model.Dossier.IEtablissement etablissement = etablissementBindingObject.EtablissementInstance;
                    bool estEmetteur = etablissement.InstanceId == etablissementEmetteur.InstanceId;

                    // This flag only goes from false to true. If the sender is the second of three
                    // checked establishments, it turns true there and stays true.
                    if (emetteurDeclare == false)
                    {
                        emetteurDeclare = estEmetteur;
                    }

                    AlteTra.Model.DeclarationMSA.MSAPaieHelper.AffecteEtablissementMSA(etablissement, this.Msa, estEmetteur, this.CurrentPaieMainManager);
                }
            }

            if (auMoinsUnEtablissement)
            {
                // In LUCEA mode a sender that was not checked is still attached to the declaration
                // as sender.
                if (Msa.LUCEA && emetteurDeclare == false)
                {
                    AlteTra.Model.DeclarationMSA.MSAPaieHelper.AffecteEtablissementMSA(etablissementEmetteur, Msa, true, this.CurrentPaieMainManager);
                }
            }
            else
            {
                // Reached when every checked entry was null, so no establishment was attached.
                AlteTra.Desktop.Forms.Tools.Helpers.PaieMessageBoxHelper.PaieMessageBoxAttention(this, "Vous devez sélectionner au moins un établissement pour votre déclaration.");
                return false;
            }

            return true;
        }

        #region #Windows Form Designer Généré

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The two date pickers bind their BindableValue to DateDebut and DateFin
        /// through BindingSource, whose data source type is MSABindingObject.
        /// </summary>
        private void InitializeComponent()
        {
            Janus.Windows.GridEX.GridEXLayout _cbEtablissementsDeclares_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreationMSA));
            this._pnDeclaration = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._pnSaisiesDeclaration = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._cbEtablissementsDeclares = new AlteTra.Desktop.Forms.Tools.PaieCheckedComboBox();
            this._ckLUCEA = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this._lbAu = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbDu = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._dpDateFin = new AlteTra.Desktop.Forms.Tools.PaieCBDate();
            this._dpDateDebut = new AlteTra.Desktop.Forms.Tools.PaieCBDate();
            this._pnLabelsDeclaration = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._lbEtablissementsDeclares = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this.PnFicheContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.PnContenu.SuspendLayout();
            this.PnActions.SuspendLayout();
            this._pnDeclaration.PnContenu.SuspendLayout();
            this._pnDeclaration.SuspendLayout();
            this._pnSaisiesDeclaration.SuspendLayout();
            this._pnLabelsDeclaration.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnFicheContainer
            // 
            this.PnFicheContainer.Controls.Add(this._pnDeclaration);
            this.PnFicheContainer.Margin = new System.Windows.Forms.Padding(4);
            this.PnFicheContainer.Padding = new System.Windows.Forms.Padding(10, 10, 20, 19);
            this.PnFicheContainer.Size = new System.Drawing.Size(615, 147);
            // 
            // BindingSource
            // 
            this.BindingSource.DataSource = typeof(MSABindingObject);
            this.BindingSource.DataSourceType = typeof(MSABindingObject);
            // 
            // BtOK
            // 
            this.BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(10)))), ((int)(((byte)(10)))));
            this.PnContenu.Margin = new System.Windows.Forms.Padding(4);
            this.PnContenu.Size = new System.Drawing.Size(635, 147);
            // 
            // PnActions
            // 
            this.PnActions.Location = new System.Drawing.Point(0, 147);
            this.PnActions.Margin = new System.Windows.Forms.Padding(5);
            this.PnActions.Size = new System.Drawing.Size(635, 50);
            // 
            // _pnDeclaration
            // 
            this._pnDeclaration.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnDeclaration.Location = new System.Drawing.Point(10, 10);
            this._pnDeclaration.Name = "_pnDeclaration";
            // 
            // _pnDeclaration.PnContenu
            // 
            this._pnDeclaration.PnContenu.Controls.Add(this._pnSaisiesDeclaration);
            this._pnDeclaration.PnContenu.Controls.Add(this._pnLabelsDeclaration);
            this._pnDeclaration.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnDeclaration.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._pnDeclaration.PnContenu.Name = "Contenu";
            this._pnDeclaration.PnContenu.Size = new System.Drawing.Size(585, 98);
            this._pnDeclaration.Size = new System.Drawing.Size(585, 128);
            this._pnDeclaration.TabIndex = 0;
            this._pnDeclaration.Titre = "Déclaration";
            // 
            // _pnSaisiesDeclaration
            // 
            this._pnSaisiesDeclaration.Controls.Add(this._cbEtablissementsDeclares);
            this._pnSaisiesDeclaration.Controls.Add(this._ckLUCEA);
            this._pnSaisiesDeclaration.Controls.Add(this._lbAu);
            this._pnSaisiesDeclaration.Controls.Add(this._lbDu);
            this._pnSaisiesDeclaration.Controls.Add(this._dpDateFin);
            this._pnSaisiesDeclaration.Controls.Add(this._dpDateDebut);
            this._pnSaisiesDeclaration.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnSaisiesDeclaration.Location = new System.Drawing.Point(200, 0);
            this._pnSaisiesDeclaration.Name = "_pnSaisiesDeclaration";
            this._pnSaisiesDeclaration.Size = new System.Drawing.Size(385, 98);
            this._pnSaisiesDeclaration.TabIndex = 1;
            // 
            // _cbEtablissementsDeclares
            // 
            this._cbEtablissementsDeclares.ButtonCancelText = "Annuler";
            this._cbEtablissementsDeclares.Classe = AlteTra.Desktop.Forms.Tools.PaieCBListe.ClasseType.Etablissement;
            this._cbEtablissementsDeclares.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCheckedComboBox.PaieStyle.None;
            this._cbEtablissementsDeclares.DataSourceExterne = null;
            _cbEtablissementsDeclares_DesignTimeLayout.LayoutString = resources.GetString("_cbEtablissementsDeclares_DesignTimeLayout.LayoutString");
            this._cbEtablissementsDeclares.DesignTimeLayout = _cbEtablissementsDeclares_DesignTimeLayout;
            this._cbEtablissementsDeclares.EnumDatasource = null;
            this._cbEtablissementsDeclares.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._cbEtablissementsDeclares.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._cbEtablissementsDeclares.Location = new System.Drawing.Point(9, 40);
            this._cbEtablissementsDeclares.Name = "_cbEtablissementsDeclares";
            this._cbEtablissementsDeclares.ParentForm = this;
            this._cbEtablissementsDeclares.SaveSettings = false;
            this._cbEtablissementsDeclares.Size = new System.Drawing.Size(367, 22);
            this._cbEtablissementsDeclares.TabIndex = 4;
            this._cbEtablissementsDeclares.ValueAsEnums = null;
            this._cbEtablissementsDeclares.ValuesDataMember = null;
            this._cbEtablissementsDeclares.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _ckLUCEA
            // 
            this._ckLUCEA.AutoSize = true;
            this._ckLUCEA.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ckLUCEA.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._ckLUCEA.Location = new System.Drawing.Point(9, 68);
            this._ckLUCEA.Name = "_ckLUCEA";
            this._ckLUCEA.Size = new System.Drawing.Size(62, 18);
            this._ckLUCEA.TabIndex = 5;
            this._ckLUCEA.Text = "LUCEA";
            this._ckLUCEA.UseVisualStyleBackColor = true;
            // 
            // _lbAu
            // 
            this._lbAu.AutoEllipsis = true;
            this._lbAu.AutoSize = true;
            this._lbAu.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbAu.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lbAu.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbAu.Location = new System.Drawing.Point(162, 14);
            this._lbAu.Name = "_lbAu";
            this._lbAu.Size = new System.Drawing.Size(28, 14);
            this._lbAu.TabIndex = 4;
            this._lbAu.Text = "au :";
            // 
            // _lbDu
            // 
            this._lbDu.AutoEllipsis = true;
            this._lbDu.AutoSize = true;
            this._lbDu.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbDu.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lbDu.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbDu.Location = new System.Drawing.Point(8, 14);
            this._lbDu.Name = "_lbDu";
            this._lbDu.Size = new System.Drawing.Size(30, 14);
            this._lbDu.TabIndex = 2;
            this._lbDu.Text = "Du :";
            // 
            // _dpDateFin
            // 
            this._dpDateFin.DataBindings.Add(new System.Windows.Forms.Binding("BindableValue", this.BindingSource, "DateFin", true));
            this._dpDateFin.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            this._dpDateFin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._dpDateFin.Location = new System.Drawing.Point(196, 13);
            this._dpDateFin.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this._dpDateFin.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this._dpDateFin.Name = "_dpDateFin";
            this._dpDateFin.NullButtonText = "Aucune";
            this._dpDateFin.Size = new System.Drawing.Size(84, 20);
            this._dpDateFin.TabIndex = 3;
            this._dpDateFin.TodayButtonText = "Aujourd\'hui";
            this._dpDateFin.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            // 
            // _dpDateDebut
            // 
            this._dpDateDebut.DataBindings.Add(new System.Windows.Forms.Binding("BindableValue", this.BindingSource, "DateDebut", true));
            this._dpDateDebut.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            this._dpDateDebut.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._dpDateDebut.Location = new System.Drawing.Point(41, 13);
            this._dpDateDebut.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this._dpDateDebut.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this._dpDateDebut.Name = "_dpDateDebut";
            this._dpDateDebut.NullButtonText = "Aucune";
            this._dpDateDebut.Size = new System.Drawing.Size(84, 20);
            this._dpDateDebut.TabIndex = 2;
            this._dpDateDebut.TodayButtonText = "Aujourd\'hui";
            this._dpDateDebut.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            // 
            // _pnLabelsDeclaration
            // 
            this._pnLabelsDeclaration.Controls.Add(this._lbEtablissementsDeclares);
            this._pnLabelsDeclaration.Dock = System.Windows.Forms.DockStyle.Left;
            this._pnLabelsDeclaration.Location = new System.Drawing.Point(0, 0);
            this._pnLabelsDeclaration.Name = "_pnLabelsDeclaration";
            this._pnLabelsDeclaration.Size = new System.Drawing.Size(200, 98);
            this._pnLabelsDeclaration.TabIndex = 0;
            // 
            // _lbEtablissementsDeclares
            // 
            this._lbEtablissementsDeclares.AutoEllipsis = true;
            this._lbEtablissementsDeclares.AutoSize = true;
            this._lbEtablissementsDeclares.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbEtablissementsDeclares.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lbEtablissementsDeclares.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbEtablissementsDeclares.Location = new System.Drawing.Point(97, 45);
            this._lbEtablissementsDeclares.Name = "_lbEtablissementsDeclares";
            this._lbEtablissementsDeclares.Size = new System.Drawing.Size(144, 14);
            this._lbEtablissementsDeclares.TabIndex = 2;
            this._lbEtablissementsDeclares.Text = "Etablissements à déclarer";
            // 
            // CreationMSA
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(635, 257);
            this.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.Name = "CreationMSA";
            this.Text = "CreationMSA_MSA";
            this.PnFicheContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.PnContenu.ResumeLayout(false);
            this.PnActions.ResumeLayout(false);
            this._pnDeclaration.PnContenu.ResumeLayout(false);
            this._pnDeclaration.ResumeLayout(false);
            this._pnSaisiesDeclaration.ResumeLayout(false);
            this._pnSaisiesDeclaration.PerformLayout();
            this._pnLabelsDeclaration.ResumeLayout(false);
            this._pnLabelsDeclaration.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion #Windows Form Designer Généré

        #endregion //surcharges

        #region #Composants Graphiques
        private System.ComponentModel.IContainer components;
        private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _pnDeclaration;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnSaisiesDeclaration;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnLabelsDeclaration;
        private AlteTra.Desktop.Forms.Tools.PaieCBDate _dpDateFin;
        private AlteTra.Desktop.Forms.Tools.PaieCBDate _dpDateDebut;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbAu;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbDu;
        private AlteTra.Desktop.Forms.Tools.PaieCheckedComboBox _cbEtablissementsDeclares;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbEtablissementsDeclares;
        private AlteTra.Desktop.Forms.Tools.PaieCheckBox _ckLUCEA;
        #endregion #Composants Graphiques
    }
}
