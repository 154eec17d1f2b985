namespace AlteTra.Desktop.Forms.DSIJ.Pages
{
    /// <summary>
    /// Assistant générique pour la déclaration DSIJ
    /// </summary>
    internal partial class AssistantDSIJ : AlteTra.Desktop.Forms.Tools.Templates.PaieAssistantNew
    {
        /// <summary>
        /// Noms des pages de l'assistant
        /// </summary>
        private const string _keySalarie = "Salarie";
        private const string _keyArret_Maladie = "Arret_Maladie";
        private const string _keyArret_AT = "Arret_AT";
        private const string _keyArret_Sup6Mois = "Arret_Sup6Mois";
        private const string _keySalaires_Maladie = "Salaires_Maladie";
        private const string _keySalaires_AT = "Salaires_AT";
        private const string _keyEditions = "Editions";
        private const string _keyEnvoi = "Envoi";
        private AlteTra.Model.DeclarationDSIJ.IDSIJ _dsijStockee;
        private AlteTra.Model.DeclarationDSIJ.Calculs.DSIJPaieManager _dsijPaieManager;

        #region Constructeurs

        // Empêcher le call du constructeur sans paramètres par le concepteur
        private AssistantDSIJ()
            : this(AlteTra.Desktop.Forms.Tools.Templates.PaieAssistantHelper.ModeOuvertureEnum.Modification, System.Guid.Empty, null)
        { }

        public AssistantDSIJ(AlteTra.Desktop.Forms.Tools.Templates.PaieAssistantHelper.ModeOuvertureEnum modeOuverture, System.Guid idDsij,
                                      AlteTra.Desktop.Forms.Tools.Controls.PaieForm owner)
            : base(modeOuverture, owner)
        {
            InitializeComponent();
            Width = 960;
            Height = 700;

            Text = "Attestation de salaire";
            if (ModeOuverture ==
                AlteTra.Desktop.Forms.Tools.Templates.PaieAssistantHelper.ModeOuvertureEnum.Modification)
                Text = "Modification d'une attestation";
            else
                if (ModeOuverture ==
                    AlteTra.Desktop.Forms.Tools.Templates.PaieAssistantHelper.ModeOuvertureEnum.Consultation)
                    Text = "Consultation d'une attestation";
                else
                    Text = "Préparation d'une nouvelle attestation";

            PageApresEnregistrerQuitter = typeof(AccueilDSIJ);

            if (idDsij != System.Guid.Empty)
            {
                _dsijStockee = CurrentPaieMainManager.DeclarationDSIJManager.GetDSIJByPK(idDsij);
                Valdera.Kernel.Core.UbiErrorContainer errors = new Valdera.Kernel.Core.UbiErrorContainer();
                _dsijPaieManager = CurrentPaieMainManager.DeclarationDSIJManager.ChargerDSIJ(_dsijStockee.InstanceId, ref errors);
                if (AlteTra.Desktop.Forms.Tools.Templates.PaieErreursPage.ShowErrorsAndWarningsModal("Chargement de la déclaration", errors, this)) { Close(); return; }
                Titre = _dsijStockee.LabelDSIJ;
                Title = "Attestation de salaire : " + _dsijStockee.LabelSalarie;

                using (Valdera.Kernel.Meta.UbiTransactionScope ts =
                       new Valdera.Kernel.Meta.UbiTransactionScope(CurrentPaieMainManager))
                {
                    _dsijStockee.UI_Nouvelle = false;
                    ts.Commit(new Valdera.Kernel.Core.UbiErrorContainer(), true);
                }
            }

            // Each page is handed the declaration before the pages load their data sources.
            AddPage(_keySalarie, new FicheDSIJ_Salarie() { DSIJPaieManager = _dsijPaieManager });

            switch (_dsijStockee.TypeFormulaire)
            {
                case AlteTra.Model.DeclarationDSIJ.TypeFormulaireDSIJ.Maladie:
                    AddPage(_keyArret_Maladie, new FicheDSIJ_Arret_Maladie() { DSIJPaieManager = _dsijPaieManager });
                    AddPage(_keySalaires_Maladie, new FicheDSIJ_Salaires_Maladie() { DSIJPaieManager = _dsijPaieManager });
                    break;
                case AlteTra.Model.DeclarationDSIJ.TypeFormulaireDSIJ.AT:
                    AddPage(_keyArret_AT, new FicheDSIJ_Arret_AT() { DSIJPaieManager = _dsijPaieManager });
                    AddPage(_keySalaires_AT, new FicheDSIJ_Salaires_AT() { DSIJPaieManager = _dsijPaieManager });
                    break;
                case AlteTra.Model.DeclarationDSIJ.TypeFormulaireDSIJ.InterruptionSup6Mois:
                    AddPage(_keyArret_Sup6Mois, new FicheDSIJ_Arret_Sup6Mois() { DSIJPaieManager = _dsijPaieManager });
                    break;
            }

            AddPage(_keyEnvoi, new FicheDSIJ_Envoi() { DSIJPaieManager = _dsijPaieManager });

            //Traitements PaieAssistantNew.InitTraitements pour en savoir plus
            TraitementEnregistreQuitte = _traitementEnregistreQuitte;
            TraitementAnnule = _traitementAnnule;

            //ecouteurs
            AlteTra.Desktop.Forms.Tools.Templates.PaieAssistantHelper.SetAfterSelect(this, _afterSelect);
        }

        #endregion

        #region Surcharges de méthodes

        /// <summary>
        /// Intervient une seule fois lors du chargement du contrôle
        /// </summary>
        protected override void OnLoad(System.EventArgs e)
        {
            AlteTra.Desktop.Forms.Tools.Templates.PaieAssistantHelper.FinaliseAffichage(this);

            if (_dsijStockee.Action == AlteTra.Model.DeclarationDSIJ.TypeActionDSIJ.Complementaire && _dsijStockee.Statut == AlteTra.Model.DeclarationDSIJ.StatutDSIJ.EnCours)
                switch (_dsijStockee.TypeFormulaire)
                {
                    case AlteTra.Model.DeclarationDSIJ.TypeFormulaireDSIJ.Maladie:
                        AlteTra.Desktop.Forms.Tools.Templates.PaieAssistantHelper.SelectPage(this, _keyArret_Maladie);
                        break;
                    case AlteTra.Model.DeclarationDSIJ.TypeFormulaireDSIJ.AT:
                        AlteTra.Desktop.Forms.Tools.Templates.PaieAssistantHelper.SelectPage(this, _keyArret_AT);
                        break;
                }

            base.OnLoad(e);
        }

        #endregion

        #region Evenements PaieMultiPage

        private void _afterSelect(bool isBlocVide = false)
        {
            var page = AlteTra.Desktop.Forms.Tools.Templates.PaieAssistantHelper.CurrentPageContenu(this);
            if (typeof(AlteTra.Desktop.Forms.DSIJ.Tools.DSIJFicheControl).IsAssignableFrom(page.GetType()))
                ((AlteTra.Desktop.Forms.DSIJ.Tools.DSIJFicheControl)page).DSIJPaieManager = _dsijPaieManager;
        }

        #endregion

        #region Procédures du bas Page

        private bool _traitementEnregistreQuitte()
        {
            if (_dsijPaieManager == null || _dsijPaieManager.AttestationDeSalaireManager == null) return true;

            if (!IsValid()) return false;
            Valdera.Kernel.Core.UbiErrorContainer errors = new Valdera.Kernel.Core.UbiErrorContainer();
            CurrentPaieMainManager.DeclarationDSIJManager.SauverDSIJ(ref _dsijPaieManager, ref errors);
            return !AlteTra.Desktop.Forms.Tools.Templates.PaieErreursPage.ShowErrorsAndWarnings("Enregistrement de l'attestation", errors, this);
        }

        private bool _traitementAnnule()
        {
            if (_dsijPaieManager == null || _dsijPaieManager.AttestationDeSalaireManager == null) return true;
            return true;
        }

        #endregion

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // PnContenu
            // 
            this.PnContenu.Size = new System.Drawing.Size(892, 356);
            // 
            // PnActions
            // 
            this.PnActions.Location = new System.Drawing.Point(0, 356);
            this.PnActions.Size = new System.Drawing.Size(892, 50);
            // 
            // AssistantDSIJ
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(892, 466);
            this.Name = "AssistantDSIJ";
            this.Text = "AssistantDSIJ";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
