/*
 * Modal OK/Cancel dialog where the user picks a lower and an upper bound for employees and for
 * establishments from four drop-down lists. The constructor first builds the designer layout. It
 * then fills each list from the DADSUPaie instance and preselects the bounds passed in. Callers
 * read the chosen values back through the four string properties once the dialog closes.
 */
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using AlteTra.Desktop.Forms.Tools;

namespace AlteTra.Desktop.Forms.DADSU.Pages
{    
    /// <summary>
    /// Sélection des bornes de salariés et d'établissements
    /// </summary>
    internal class GridSelection : PaieFicheModale
    {
        readonly private DADSUPaie _dadsuPaie;
        private System.ComponentModel.IContainer components;
        private PaieCBListe _cbSalariesA;
        private PaieCBListe _cbSalariesDe;
        private PaieLabelNew _lbSalariesA;
        private PaieLabelNew _lbSalariesDe;
        private PaieCBListe _cbEtablissementsA;
        private PaieCBListe _cbEtablissementsDe;
        private PaieLabelNew _lbEtablissementsA;
        private PaieLabelNew _lbEtablissementsDe;

        private GridSelection() : this(null, null, null, null, null, null) { }

        public GridSelection(AlteTra.Desktop.Forms.Tools.Controls.PaieForm owner, DADSUPaie dadsuPaie, string borneSalarieInf, string borneSalarieSup, string borneEtablissementInf, string borneEtablissementSup)
            : base(AlteTra.Desktop.Forms.Tools.Templates.PaieFiche.TypeFiche.OKAnnuler, owner)
        {
            InitializeComponent();
            Title = "Choix des salariés ...";
            ShowHeader = false;
            // Must be set before the four init calls below, because they read _dadsuPaie to get
            // their data source.
            this._dadsuPaie = dadsuPaie;
            // The "De" lists receive the lower bounds and the "A" lists the upper bounds.
            _initCBListeSalaries(_cbSalariesDe, borneSalarieInf);
            _initCBListeSalaries(_cbSalariesA, borneSalarieSup);
            _initCBListeEtablissements(_cbEtablissementsDe, borneEtablissementInf);
            _initCBListeEtablissements(_cbEtablissementsA, borneEtablissementSup);
        }


        /// <summary>
        /// Binds the list to all employees, with Code as the selected value. It adds Code, Nom and
        /// Prenom columns to the drop-down, then preselects the given bound by its text.
        /// </summary>
        private void _initCBListeSalaries(PaieCBListe cb, string value)
        {
            cb.DataSource = this._dadsuPaie.GetAllSalaries();
            cb.ValueMember = "Code";
            cb.DropDownList.Columns.Add("Code");
            cb.DropDownList.Columns["Code"].Width = 50;
            cb.DropDownList.Columns.Add("Nom");
            cb.DropDownList.Columns["Nom"].Width = 300;
            cb.DropDownList.Columns.Add("Prenom");
            cb.DropDownList.Columns["Prenom"].Caption = "Prénom";
            cb.DropDownList.Columns["Prenom"].Width = 300;
            cb.SelectedText = value;
        }

        /// <summary>
        /// Same pattern for establishments: bound to all establishments, keyed by Nic, showing Nic
        /// and RaisonSociale, then preselecting the given bound.
        /// </summary>
        private void _initCBListeEtablissements(PaieCBListe cb, string value)
        {
            cb.DataSource = this._dadsuPaie.GetAllEtablissements();
            cb.ValueMember = "Nic";
            cb.DropDownList.Columns.Add("Nic");
            cb.DropDownList.Columns["Nic"].Width = 50;
            cb.DropDownList.Columns.Add("RaisonSociale");
            cb.DropDownList.Columns["RaisonSociale"].Caption = "Raison sociale";
            cb.DropDownList.Columns["RaisonSociale"].Width = 300;
            cb.SelectedText = value;
        }

        /// <summary>
        /// Each bound is the selected row's ValueMember column (Code for employees, Nic for
        /// establishments), cast to string.
        /// </summary>
        public string CodeSalarieDebut => (string)_cbSalariesDe.Value;
        public string CodeSalarieFin => (string)_cbSalariesA.Value;
        public string NicEtablissementDebut => (string)_cbEtablissementsDe.Value;
        public string NicEtablissementFin => (string)_cbEtablissementsA.Value;

        /// <summary>
        /// Disposes the designer's component container before the base form disposes its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout only: places the four lists and their labels in PnFicheContainer and
        /// sets sizes, fonts and tab order. Data sources are attached later by the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout layoutSalariesA = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout layoutSalariesDe = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout layoutEtablissementsA = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GridSelection));
            Janus.Windows.GridEX.GridEXLayout layoutEtablissementsDe = new Janus.Windows.GridEX.GridEXLayout();
            this._cbSalariesA = new AlteTra.Desktop.Forms.Tools.PaieCBListe();
            this._cbSalariesDe = new AlteTra.Desktop.Forms.Tools.PaieCBListe();
            this._lbSalariesA = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbSalariesDe = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._cbEtablissementsA = new AlteTra.Desktop.Forms.Tools.PaieCBListe();
            this._cbEtablissementsDe = new AlteTra.Desktop.Forms.Tools.PaieCBListe();
            this._lbEtablissementsA = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbEtablissementsDe = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this.PnFicheContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.PnContenu.SuspendLayout();
            this.PnActions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cbSalariesA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._cbSalariesDe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._cbEtablissementsA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._cbEtablissementsDe)).BeginInit();
            this.SuspendLayout();
            // 
            // PnFicheContainer
            // 
            this.PnFicheContainer.Controls.Add(this._cbEtablissementsA);
            this.PnFicheContainer.Controls.Add(this._cbEtablissementsDe);
            this.PnFicheContainer.Controls.Add(this._lbEtablissementsA);
            this.PnFicheContainer.Controls.Add(this._lbEtablissementsDe);
            this.PnFicheContainer.Controls.Add(this._cbSalariesA);
            this.PnFicheContainer.Controls.Add(this._cbSalariesDe);
            this.PnFicheContainer.Controls.Add(this._lbSalariesA);
            this.PnFicheContainer.Controls.Add(this._lbSalariesDe);
            this.PnFicheContainer.Size = new System.Drawing.Size(371, 113);
            // 
            // BtOK
            // 
            this.BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(10, 10, 10);
            // 
            // PnContenu
            // 
            this.PnContenu.Size = new System.Drawing.Size(391, 113);
            // 
            // PnActions
            // 
            this.PnActions.Location = new System.Drawing.Point(0, 113);
            this.PnActions.Size = new System.Drawing.Size(391, 50);
            // 
            // _cbSalariesA
            // 
            this._cbSalariesA.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCBListe.PaieStyle.None;
            this._cbSalariesA.DataSourceExterne = null;
            layoutSalariesA.LayoutString = resources.GetString("_cbSalariesA_DesignTimeLayout.LayoutString");
            this._cbSalariesA.DesignTimeLayout = layoutSalariesA;
            this._cbSalariesA.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbSalariesA.Location = new System.Drawing.Point(250, 30);
            this._cbSalariesA.Name = "_cbSalariesA";
            this._cbSalariesA.SelectedIndex = -1;
            this._cbSalariesA.SelectedItem = null;
            this._cbSalariesA.Size = new System.Drawing.Size(84, 22);
            this._cbSalariesA.TabIndex = 10;
            this._cbSalariesA.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            // 
            // _cbSalariesDe
            // 
            this._cbSalariesDe.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCBListe.PaieStyle.None;
            this._cbSalariesDe.DataSourceExterne = null;
            layoutSalariesDe.LayoutString = resources.GetString("_cbSalariesDe_DesignTimeLayout.LayoutString");
            this._cbSalariesDe.DesignTimeLayout = layoutSalariesDe;
            this._cbSalariesDe.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbSalariesDe.Location = new System.Drawing.Point(141, 30);
            this._cbSalariesDe.Name = "_cbSalariesDe";
            this._cbSalariesDe.SelectedIndex = -1;
            this._cbSalariesDe.SelectedItem = null;
            this._cbSalariesDe.Size = new System.Drawing.Size(84, 22);
            this._cbSalariesDe.TabIndex = 8;
            this._cbSalariesDe.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            // 
            // _lbSalariesA
            // 
            this._lbSalariesA.AutoSize = true;
            this._lbSalariesA.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbSalariesA.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbSalariesA.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._lbSalariesA.Location = new System.Drawing.Point(231, 35);
            this._lbSalariesA.Name = "_lbSalariesA";
            this._lbSalariesA.Size = new System.Drawing.Size(13, 14);
            this._lbSalariesA.TabIndex = 9;
            this._lbSalariesA.Text = "à";
            // 
            // _lbSalariesDe
            // 
            this._lbSalariesDe.AutoSize = true;
            this._lbSalariesDe.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbSalariesDe.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbSalariesDe.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._lbSalariesDe.Location = new System.Drawing.Point(33, 35);
            this._lbSalariesDe.Name = "_lbSalariesDe";
            this._lbSalariesDe.Size = new System.Drawing.Size(64, 14);
            this._lbSalariesDe.TabIndex = 7;
            this._lbSalariesDe.Text = "Salariés de";
            // 
            // _cbEtablissementsA
            // 
            this._cbEtablissementsA.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCBListe.PaieStyle.None;
            this._cbEtablissementsA.DataSourceExterne = null;
            layoutEtablissementsA.LayoutString = resources.GetString("_cbEtablissementsA_DesignTimeLayout.LayoutString");
            this._cbEtablissementsA.DesignTimeLayout = layoutEtablissementsA;
            this._cbEtablissementsA.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbEtablissementsA.Location = new System.Drawing.Point(250, 59);
            this._cbEtablissementsA.Name = "_cbEtablissementsA";
            this._cbEtablissementsA.SelectedIndex = -1;
            this._cbEtablissementsA.SelectedItem = null;
            this._cbEtablissementsA.Size = new System.Drawing.Size(84, 22);
            this._cbEtablissementsA.TabIndex = 14;
            this._cbEtablissementsA.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            // 
            // _cbEtablissementsDe
            // 
            this._cbEtablissementsDe.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCBListe.PaieStyle.None;
            this._cbEtablissementsDe.DataSourceExterne = null;
            layoutEtablissementsDe.LayoutString = resources.GetString("_cbEtablissementsDe_DesignTimeLayout.LayoutString");
            this._cbEtablissementsDe.DesignTimeLayout = layoutEtablissementsDe;
            this._cbEtablissementsDe.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbEtablissementsDe.Location = new System.Drawing.Point(141, 59);
            this._cbEtablissementsDe.Name = "_cbEtablissementsDe";
            this._cbEtablissementsDe.SelectedIndex = -1;
            this._cbEtablissementsDe.SelectedItem = null;
            this._cbEtablissementsDe.Size = new System.Drawing.Size(84, 22);
            this._cbEtablissementsDe.TabIndex = 12;
            this._cbEtablissementsDe.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            // 
            // _lbEtablissementsA
            // 
            this._lbEtablissementsA.AutoSize = true;
            this._lbEtablissementsA.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbEtablissementsA.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbEtablissementsA.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._lbEtablissementsA.Location = new System.Drawing.Point(231, 64);
            this._lbEtablissementsA.Name = "_lbEtablissementsA";
            this._lbEtablissementsA.Size = new System.Drawing.Size(13, 14);
            this._lbEtablissementsA.TabIndex = 13;
            this._lbEtablissementsA.Text = "à";
            // 
            // _lbEtablissementsDe
            // 
            this._lbEtablissementsDe.AutoSize = true;
            this._lbEtablissementsDe.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbEtablissementsDe.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbEtablissementsDe.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._lbEtablissementsDe.Location = new System.Drawing.Point(33, 64);
            this._lbEtablissementsDe.Name = "_lbEtablissementsDe";
            this._lbEtablissementsDe.Size = new System.Drawing.Size(105, 14);
            this._lbEtablissementsDe.TabIndex = 11;
            this._lbEtablissementsDe.Text = "Etablissements de";
            // 
            // GridSelection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(391, 223);
            this.Name = "GridSelection";
            this.Text = "GridSelection";
            this.PnFicheContainer.ResumeLayout(false);
            this.PnFicheContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.PnContenu.ResumeLayout(false);
            this.PnActions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._cbSalariesA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._cbSalariesDe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._cbEtablissementsA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._cbEtablissementsDe)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
