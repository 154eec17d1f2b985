using Microsoft.Reporting.WinForms;

namespace AlteTra.Desktop.Forms.DSIJ.Editions
{
    /// <summary>
    /// Fiche de saisie
    /// </summary>
    /// <content-test>RHDOM11M,Ed305_t,reporting</content-test>
    internal partial class EditionDSIJ : AlteTra.Desktop.Forms.Tools.Templates.PaieFicheModale
    {
        #region Constructeurs

        #region Empêcher le call du constructeur sans paramètres par le concepteur

        private EditionDSIJ()
            : this(null, null, null, TypeAttestationDSIJ.AttestionSalaireS3201)
        { }

        #endregion

        /// <summary>
        /// Constructeur pour edition d'un dsij deja calcule
        /// </summary>
        /// <param name="owner">Fenêtre Owner</param>
        /// <param name="dsijPaieManager">Objet fournissant les informations pour la fiche</param>
        /// <param name="typeAttestation">Type d'attestation sélectionné</param>
        public EditionDSIJ(
            AlteTra.Desktop.Forms.Tools.Controls.PaieForm owner,
            AlteTra.Model.DeclarationDSIJ.Calculs.DSIJPaieManager dsijPaieManager,
            TypeAttestationDSIJ typeAttestation)
            : this(owner, dsijPaieManager, null, typeAttestation)
        { }

        /// <summary>
        /// constructeur privé commun
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="dsijPaieManager"></param>
        /// <param name="dsij"></param>
        /// <param name="typeAttestation"></param>
        private EditionDSIJ(
            AlteTra.Desktop.Forms.Tools.Controls.PaieForm owner,
            AlteTra.Model.DeclarationDSIJ.Calculs.DSIJPaieManager dsijPaieManager,
            AlteTra.Model.DeclarationDSIJ.IDSIJ dsij,
            TypeAttestationDSIJ typeAttestation)
            : base(AlteTra.Desktop.Forms.Tools.Templates.PaieFiche.TypeFiche.Fermer, owner)
        {
            SetVisibleCore(false);
            InitializeComponent();

            _dsijPaieManager = dsijPaieManager;
            if (_dsijPaieManager != null)
            {
                _dsij = _dsijPaieManager.DSIJStockee;
            }
            else
            {
                _dsij = dsij;
            }

            _typeAttestation = typeAttestation;

            Text = "Edition";
            Titre = _dsij.Label;
            Height = AlteTra.Desktop.Forms.Tools.CstDesign.InnerFormHeight;
            Width = AlteTra.Desktop.Forms.Tools.CstDesign.InnerFormWidth;

            _reportViewer.BorderStyle = System.Windows.Forms.BorderStyle.None;
            _reportViewer.ForeColor = AlteTra.Desktop.Forms.Tools.CstColors.ForeColor_Label;
            _reportViewer.ShowDocumentMapButton = false;
            _reportViewer.ShowBackButton = false;
        }

        #endregion

        #region Surcharge méthodes

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            _AttestationDeclarationDSIJ(TypeAttestation);
        }

        private void _AttestationDeclarationDSIJ(TypeAttestationDSIJ tAttestation)
        {
            switch (tAttestation)
            {
                case TypeAttestationDSIJ.AttestionSalaireS3201:
                    AlteTra.Report.ReportHelpers.DeclarationDSIJ.EditionDSIJHelper.SetLocalReport3201(_dsijPaieManager.DSIJStockee, _reportViewer.LocalReport, _dsijPaieManager.AttestationDeSalaireManager.AttestationDeSalaire);
                    break;
                case TypeAttestationDSIJ.AttestionSalaireS3202:
                    AlteTra.Report.ReportHelpers.DeclarationDSIJ.EditionDSIJHelper.SetLocalReport3202(_dsijPaieManager.DSIJStockee, _reportViewer.LocalReport, _dsijPaieManager.AttestationDeSalaireManager.AttestationDeSalaire);
                    break;
                case TypeAttestationDSIJ.AttestionSalaireS6202:
                    AlteTra.Report.ReportHelpers.DeclarationDSIJ.EditionDSIJHelper.SetLocalReport6202(_dsijPaieManager.DSIJStockee, _reportViewer.LocalReport, _dsijPaieManager.AttestationDeSalaireManager.AttestationDeSalaire);
                    break;
            }

            _reportViewer.Messages = new CustomReportViewerMessages();
            _reportViewer.RefreshReport();
        }

        public class CustomReportViewerMessages : IReportViewerMessages
        {
            public string BackButtonToolTip
            {
                get { return "?BackButtonToolTip"; }
            }

            public string BackMenuItemText
            {
                get { return "?BackMenuItemText"; }
            }

            public string ChangeCredentialsText
            {
                get { return "?ChangeCredentialsText"; }
            }

            public string CurrentPageTextBoxToolTip
            {
                get { return "Page en cours"; }
            }

            public string DocumentMapButtonToolTip
            {
                get { return "?DocumentMapButtonToolTip"; }
            }

            public string DocumentMapMenuItemText
            {
                get { return "?DocumentMapMenuItemText"; }
            }

            public string ExportButtonToolTip
            {
                get { return "Enregistrer"; }
            }

            public string ExportMenuItemText
            {
                get { return "Export"; }
            }

            public string FalseValueText
            {
                get { return "?FalseValueText"; }
            }

            public string FindButtonText
            {
                get { return "Rechercher"; }
            }

            public string FindButtonToolTip
            {
                get { return "Rechercher"; }
            }

            public string FindNextButtonText
            {
                get { return "Suivant"; }
            }

            public string FindNextButtonToolTip
            {
                get { return "Texte suivant"; }
            }

            public string FirstPageButtonToolTip
            {
                get { return "Première page"; }
            }

            public string LastPageButtonToolTip
            {
                get { return "Dernière page"; }
            }

            public string NextPageButtonToolTip
            {
                get { return "Page suivante"; }
            }

            public string NoMoreMatches
            {
                get { return "Rechercher terminée"; }
            }

            public string NullCheckBoxText
            {
                get { return "?NullCheckBoxText"; }
            }

            public string NullCheckBoxToolTip
            {
                get { return "?NullCheckBoxToolTip"; }
            }

            public string NullValueText
            {
                get { return "?NullValueText"; }
            }

            public string PageOf
            {
                get { return "/"; }
            }

            public string PageSetupButtonToolTip
            {
                get { return "Mise en page"; }
            }

            public string PageSetupMenuItemText
            {
                get { return "Mise en page"; }
            }

            public string ParameterAreaButtonToolTip
            {
                get { return "?ParameterAreaButtonToolTip"; }
            }

            public string PasswordPrompt
            {
                get { return "?PasswordPrompt"; }
            }

            public string PreviousPageButtonToolTip
            {
                get { return "Page précédente"; }
            }

            public string PrintButtonToolTip
            {
                get { return "Imprimer"; }
            }

            public string PrintLayoutButtonToolTip
            {
                get { return "Aperçu"; }
            }

            public string PrintLayoutMenuItemText
            {
                get { return "Apercu impression"; }
            }

            public string PrintMenuItemText
            {
                get { return "Imprimer"; }
            }

            public string ProgressText
            {
                get { return "Préparation de l'édition en cours ..."; }
            }

            public string RefreshButtonToolTip
            {
                get { return "Actualiser"; }
            }

            public string RefreshMenuItemText
            {
                get { return "Actualiser"; }
            }

            public string SearchTextBoxToolTip
            {
                get { return "Texte à rechercher"; }
            }

            public string SelectAValue
            {
                get { return "?SelectAValue"; }
            }

            public string SelectAll
            {
                get { return "?SelectAll"; }
            }

            public string StopButtonToolTip
            {
                get { return "Arrêter"; }
            }

            public string StopMenuItemText
            {
                get { return "Arrêter"; }
            }

            public string TextNotFound
            {
                get { return "Texte non trouvé"; }
            }

            public string TotalPagesToolTip
            {
                get { return "Nombre de pages"; }
            }

            public string TrueValueText
            {
                get { return "?TrueValueText"; }
            }

            public string UserNamePrompt
            {
                get { return "?UserNamePrompt"; }
            }

            public string ViewReportButtonText
            {
                get { return "?ViewReportButtonText"; }
            }

            public string ViewReportButtonToolTip
            {
                get { return "?ViewReportButtonToolTip"; }
            }

            public string ZoomControlToolTip
            {
                get { return "Zoomer"; }
            }

            public string ZoomMenuItemText
            {
                get { return "Zoomer"; }
            }

            public string ZoomToPageWidth
            {
                get { return "Pleine largeur"; }
            }

            public string ZoomToWholePage
            {
                get { return "Page entière"; }
            }
        }

        #endregion

        #region Propriétés

        public TypeAttestationDSIJ TypeAttestation
        {
            get { return _typeAttestation; }
        }

        #endregion

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Microsoft.Reporting.WinForms.ReportViewer _reportViewer;

        private AlteTra.Model.DeclarationDSIJ.Calculs.DSIJPaieManager _dsijPaieManager;
        private AlteTra.Model.DeclarationDSIJ.IDSIJ _dsij;
        private TypeAttestationDSIJ _typeAttestation;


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
            this._reportViewer = new Microsoft.Reporting.WinForms.ReportViewer();
            this.PnFicheContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.PnContenu.SuspendLayout();
            this.PnActions.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnFicheContainer
            // 
            this.PnFicheContainer.Controls.Add(this._reportViewer);
            this.BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(10)))), ((int)(((byte)(10)))));
            // 
            // _reportViewer
            // 
            this._reportViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this._reportViewer.Location = new System.Drawing.Point(1, 1);
            this._reportViewer.Name = "_reportViewer";
            this._reportViewer.Size = new System.Drawing.Size(651, 176);
            this._reportViewer.TabIndex = 0;
            // 
            // EditionDSIJ
            // 
            this.AcceptButton = null;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(674, 289);
            this.Name = "EditionDADSU";
            this.Text = "FicheDSIJ";
            this.PnFicheContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.PnContenu.ResumeLayout(false);
            this.PnActions.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
