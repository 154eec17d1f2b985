using AlteTra.Report.BindingObjects;

namespace AlteTra.Desktop.Forms.Dossier.Pages
{
    internal class FicheEtablissement : AlteTra.Desktop.Forms.Tools.FicheForm
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Déclaration des controles

        private System.Windows.Forms.TabPage _pageIdentification;

        private AlteTra.Desktop.Forms.Tools.PaiePanel _pnPageIdentification;
        private AlteTra.Desktop.Forms.Tools.PaiePanel _pnPageIdentificationTitre;

        private AlteTra.Desktop.Forms.Tools.PaiePanel _pnIdentite;
        private AlteTra.Desktop.Forms.Tools.PaiePanel _pnIdentiteLabels;
        private AlteTra.Desktop.Forms.Tools.PaiePanel _pnIdentiteTitre;

        private AlteTra.Desktop.Forms.Tools.PaieLabel _lbRaisonSociale;

        private AlteTra.Desktop.Forms.Tools.PaiePanel _pnAdresse;
        private AlteTra.Desktop.Forms.Tools.PaiePanel _pnAdresseLabels;
        private AlteTra.Desktop.Forms.Tools.PaiePanel _pnAdresseTitre;
        private AlteTra.Desktop.Forms.Tools.PaieLabel _lbSIRET;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbSIRET;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbRaisonSociale;

        #endregion

        #region Constructeur

        /// <summary>
        /// Générer le constructeur vide de la page afin de bloquer le concepteur.
        /// La liaison n'étant réalisée qu'avec un ScreenIdentificator il faut un contructeur 'non vide' pour ne pas empêcher le concepteur.
        /// </summary>
        private FicheEtablissement()
            : this(null)
        {
        }

        /// <summary>
        /// Initialize a new instance of the FicheEtablissement
        /// </summary>
        public FicheEtablissement(AlteTra.Desktop.Forms.Tools.Controls.PaieForm owner)
            : base(owner)
        {
            InitializeComponent();
            TitreFiche = "Fiche établissement";
        }

        protected override void SetTitreFicheEnCours()
        {
            var etablissement = (EtablissementBindingObject)FicheBindingSource.Current;
            if (etablissement != null)
            {
                TitreFicheEnCours = string.Format(Dossier.FicheEtablissement_TitreFenetre, etablissement.RaisonSociale);
            }
        }

        #endregion

        #region Dispose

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

        #endregion

        #region Génération du composant

        #region Designer generated code

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FicheEtablissement));
            this._pageIdentification = new System.Windows.Forms.TabPage();
            this._pnPageIdentification = new AlteTra.Desktop.Forms.Tools.PaiePanel();
            this._pnAdresse = new AlteTra.Desktop.Forms.Tools.PaiePanel();
            this._pnAdresseLabels = new AlteTra.Desktop.Forms.Tools.PaiePanel();
            this._pnAdresseTitre = new AlteTra.Desktop.Forms.Tools.PaiePanel();
            this._pnIdentite = new AlteTra.Desktop.Forms.Tools.PaiePanel();
            this._pnIdentiteLabels = new AlteTra.Desktop.Forms.Tools.PaiePanel();
            this._lbSIRET = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._lbRaisonSociale = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._pnIdentiteTitre = new AlteTra.Desktop.Forms.Tools.PaiePanel();
            this._pnPageIdentificationTitre = new AlteTra.Desktop.Forms.Tools.PaiePanel();
            this._tbRaisonSociale = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._tbSIRET = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.FicheBindingSource)).BeginInit();
            this.Pages.SuspendLayout();
            this._pageIdentification.SuspendLayout();
            this._pnPageIdentification.SuspendLayout();
            this._pnAdresse.SuspendLayout();
            this._pnIdentite.SuspendLayout();
            this._pnIdentiteLabels.SuspendLayout();
            this.SuspendLayout();
            // 
            // FicheBindingSource
            // 
            this.FicheBindingSource.DataSource = typeof(AlteTra.Report.BindingObjects.EtablissementBindingObject);
            this.FicheBindingSource.DataSourceType = typeof(AlteTra.Report.BindingObjects.EtablissementBindingObject);
            // 
            // Pages
            // 
            this.Pages.Controls.Add(this._pageIdentification);
            // 
            // _pageIdentification
            // 
            this._pageIdentification.Controls.Add(this._pnPageIdentification);
            this._pageIdentification.Location = new System.Drawing.Point(4, 5);
            this._pageIdentification.Name = "_pageIdentification";
            this._pageIdentification.Padding = new System.Windows.Forms.Padding(3);
            this._pageIdentification.Size = new System.Drawing.Size(381, 325);
            this._pageIdentification.TabIndex = 0;
            this._pageIdentification.Text = "Identification";
            this._pageIdentification.UseVisualStyleBackColor = true;
            // 
            // _pnPageIdentification
            // 
            this._pnPageIdentification.BackColor = System.Drawing.Color.White;
            this._pnPageIdentification.BorderColor = System.Drawing.Color.Transparent;
            this._pnPageIdentification.Controls.Add(this._pnAdresse);
            this._pnPageIdentification.Controls.Add(this._pnAdresseTitre);
            this._pnPageIdentification.Controls.Add(this._pnIdentite);
            this._pnPageIdentification.Controls.Add(this._pnIdentiteTitre);
            this._pnPageIdentification.Controls.Add(this._pnPageIdentificationTitre);
            this._pnPageIdentification.CustomStyle = AlteTra.Desktop.Forms.Tools.PaiePanel.PaieStyle.PageFiche;
            this._pnPageIdentification.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnPageIdentification.Edge = 0;
            this._pnPageIdentification.Id = new System.Guid("00000000-0000-0000-0000-000000000000");
            this._pnPageIdentification.Image = null;
            this._pnPageIdentification.Location = new System.Drawing.Point(3, 3);
            this._pnPageIdentification.Name = "_pnPageIdentification";
            this._pnPageIdentification.PanelAOuvrirFermer = null;
            this._pnPageIdentification.Selected = false;
            this._pnPageIdentification.Size = new System.Drawing.Size(375, 319);
            this._pnPageIdentification.TabIndex = 0;
            this._pnPageIdentification.Titre = null;
            // 
            // _pnAdresse
            // 
            this._pnAdresse.BackColor = System.Drawing.Color.Transparent;
            this._pnAdresse.BorderColor = System.Drawing.Color.Transparent;
            this._pnAdresse.Controls.Add(this._pnAdresseLabels);
            this._pnAdresse.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnAdresse.Edge = 0;
            this._pnAdresse.Id = new System.Guid("00000000-0000-0000-0000-000000000000");
            this._pnAdresse.Image = null;
            this._pnAdresse.Location = new System.Drawing.Point(0, 196);
            this._pnAdresse.Name = "_pnAdresse";
            this._pnAdresse.PanelAOuvrirFermer = null;
            this._pnAdresse.Selected = false;
            this._pnAdresse.Size = new System.Drawing.Size(375, 100);
            this._pnAdresse.TabIndex = 4;
            this._pnAdresse.Titre = null;
            // 
            // _pnAdresseLabels
            // 
            this._pnAdresseLabels.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this._pnAdresseLabels.BorderColor = System.Drawing.Color.Transparent;
            this._pnAdresseLabels.CustomStyle = AlteTra.Desktop.Forms.Tools.PaiePanel.PaieStyle.Labels;
            this._pnAdresseLabels.Dock = System.Windows.Forms.DockStyle.Left;
            this._pnAdresseLabels.Edge = 0;
            this._pnAdresseLabels.Id = new System.Guid("00000000-0000-0000-0000-000000000000");
            this._pnAdresseLabels.Image = null;
            this._pnAdresseLabels.Location = new System.Drawing.Point(0, 0);
            this._pnAdresseLabels.Name = "_pnAdresseLabels";
            this._pnAdresseLabels.Padding = new System.Windows.Forms.Padding(30, 10, 0, 0);
            this._pnAdresseLabels.PanelAOuvrirFermer = null;
            this._pnAdresseLabels.Selected = false;
            this._pnAdresseLabels.Size = new System.Drawing.Size(143, 100);
            this._pnAdresseLabels.TabIndex = 0;
            this._pnAdresseLabels.Titre = null;
            // 
            // _pnAdresseTitre
            // 
            this._pnAdresseTitre.BackColor = System.Drawing.Color.Transparent;
            this._pnAdresseTitre.BorderColor = System.Drawing.Color.Transparent;
            this._pnAdresseTitre.CustomStyle = AlteTra.Desktop.Forms.Tools.PaiePanel.PaieStyle.OuvrirFermer;
            this._pnAdresseTitre.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnAdresseTitre.Edge = 0;
            this._pnAdresseTitre.Id = new System.Guid("00000000-0000-0000-0000-000000000000");
            this._pnAdresseTitre.Image = null;
            this._pnAdresseTitre.Location = new System.Drawing.Point(0, 164);
            this._pnAdresseTitre.Name = "_pnAdresseTitre";
            this._pnAdresseTitre.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this._pnAdresseTitre.PanelAOuvrirFermer = null;
            this._pnAdresseTitre.Selected = false;
            this._pnAdresseTitre.Size = new System.Drawing.Size(375, 32);
            this._pnAdresseTitre.TabIndex = 3;
            this._pnAdresseTitre.Titre = "Adresse";
            // 
            // _pnIdentite
            // 
            this._pnIdentite.BackColor = System.Drawing.Color.Transparent;
            this._pnIdentite.BorderColor = System.Drawing.Color.Transparent;
            this._pnIdentite.Controls.Add(this._tbSIRET);
            this._pnIdentite.Controls.Add(this._tbRaisonSociale);
            this._pnIdentite.Controls.Add(this._pnIdentiteLabels);
            this._pnIdentite.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnIdentite.Edge = 0;
            this._pnIdentite.Id = new System.Guid("00000000-0000-0000-0000-000000000000");
            this._pnIdentite.Image = null;
            this._pnIdentite.Location = new System.Drawing.Point(0, 64);
            this._pnIdentite.Name = "_pnIdentite";
            this._pnIdentite.PanelAOuvrirFermer = null;
            this._pnIdentite.Selected = false;
            this._pnIdentite.Size = new System.Drawing.Size(375, 100);
            this._pnIdentite.TabIndex = 2;
            this._pnIdentite.Titre = null;
            // 
            // _pnIdentiteLabels
            // 
            this._pnIdentiteLabels.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this._pnIdentiteLabels.BorderColor = System.Drawing.Color.Transparent;
            this._pnIdentiteLabels.Controls.Add(this._lbSIRET);
            this._pnIdentiteLabels.Controls.Add(this._lbRaisonSociale);
            this._pnIdentiteLabels.CustomStyle = AlteTra.Desktop.Forms.Tools.PaiePanel.PaieStyle.Labels;
            this._pnIdentiteLabels.Dock = System.Windows.Forms.DockStyle.Left;
            this._pnIdentiteLabels.Edge = 0;
            this._pnIdentiteLabels.Id = new System.Guid("00000000-0000-0000-0000-000000000000");
            this._pnIdentiteLabels.Image = null;
            this._pnIdentiteLabels.Location = new System.Drawing.Point(0, 0);
            this._pnIdentiteLabels.Name = "_pnIdentiteLabels";
            this._pnIdentiteLabels.Padding = new System.Windows.Forms.Padding(30, 10, 0, 0);
            this._pnIdentiteLabels.PanelAOuvrirFermer = null;
            this._pnIdentiteLabels.Selected = false;
            this._pnIdentiteLabels.Size = new System.Drawing.Size(143, 100);
            this._pnIdentiteLabels.TabIndex = 0;
            this._pnIdentiteLabels.Titre = null;
            // 
            // _lbSIRET
            // 
            this._lbSIRET.AutoSize = true;
            this._lbSIRET.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbSIRET.ForeColor = System.Drawing.Color.SteelBlue;
            this._lbSIRET.Location = new System.Drawing.Point(20, 30);
            this._lbSIRET.Name = "_lbSIRET";
            this._lbSIRET.Size = new System.Drawing.Size(40, 14);
            this._lbSIRET.TabIndex = 1;
            this._lbSIRET.Text = "SIRET";
            // 
            // _lbRaisonSociale
            // 
            this._lbRaisonSociale.AutoSize = true;
            this._lbRaisonSociale.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbRaisonSociale.ForeColor = System.Drawing.Color.SteelBlue;
            this._lbRaisonSociale.Location = new System.Drawing.Point(20, 7);
            this._lbRaisonSociale.Name = "_lbRaisonSociale";
            this._lbRaisonSociale.Size = new System.Drawing.Size(80, 14);
            this._lbRaisonSociale.TabIndex = 0;
            this._lbRaisonSociale.Text = "Raison sociale";
            // 
            // _pnIdentiteTitre
            // 
            this._pnIdentiteTitre.BackColor = System.Drawing.Color.Transparent;
            this._pnIdentiteTitre.BorderColor = System.Drawing.Color.Transparent;
            this._pnIdentiteTitre.CustomStyle = AlteTra.Desktop.Forms.Tools.PaiePanel.PaieStyle.OuvrirFermer;
            this._pnIdentiteTitre.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnIdentiteTitre.Edge = 0;
            this._pnIdentiteTitre.Id = new System.Guid("00000000-0000-0000-0000-000000000000");
            this._pnIdentiteTitre.Image = ((System.Drawing.Image)(resources.GetObject("_pnIdentiteTitre.Image")));
            this._pnIdentiteTitre.Location = new System.Drawing.Point(0, 32);
            this._pnIdentiteTitre.Name = "_pnIdentiteTitre";
            this._pnIdentiteTitre.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this._pnIdentiteTitre.PanelAOuvrirFermer = this._pnIdentite;
            this._pnIdentiteTitre.Selected = false;
            this._pnIdentiteTitre.Size = new System.Drawing.Size(375, 32);
            this._pnIdentiteTitre.TabIndex = 1;
            this._pnIdentiteTitre.Titre = "Identité";
            // 
            // _pnPageIdentificationTitre
            // 
            this._pnPageIdentificationTitre.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this._pnPageIdentificationTitre.BorderColor = System.Drawing.Color.Transparent;
            this._pnPageIdentificationTitre.CustomStyle = AlteTra.Desktop.Forms.Tools.PaiePanel.PaieStyle.TitrePageFiche;
            this._pnPageIdentificationTitre.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnPageIdentificationTitre.Edge = 0;
            this._pnPageIdentificationTitre.Id = new System.Guid("00000000-0000-0000-0000-000000000000");
            this._pnPageIdentificationTitre.Image = null;
            this._pnPageIdentificationTitre.Location = new System.Drawing.Point(0, 0);
            this._pnPageIdentificationTitre.Name = "_pnPageIdentificationTitre";
            this._pnPageIdentificationTitre.PanelAOuvrirFermer = null;
            this._pnPageIdentificationTitre.Selected = false;
            this._pnPageIdentificationTitre.Size = new System.Drawing.Size(375, 32);
            this._pnPageIdentificationTitre.TabIndex = 0;
            this._pnPageIdentificationTitre.Titre = "Identification";
            // 
            // _tbRaisonSociale
            // 
            this._tbRaisonSociale.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.FicheBindingSource, "RaisonSociale", true));
            this._tbRaisonSociale.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbRaisonSociale.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbRaisonSociale.Location = new System.Drawing.Point(149, 2);
            this._tbRaisonSociale.Name = "_tbRaisonSociale";
            this._tbRaisonSociale.Size = new System.Drawing.Size(223, 22);
            this._tbRaisonSociale.TabIndex = 1;
            this._tbRaisonSociale.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _tbSIRET
            // 
            this._tbSIRET.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.FicheBindingSource, "Siret", true));
            this._tbSIRET.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbSIRET.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbSIRET.Location = new System.Drawing.Point(149, 25);
            this._tbSIRET.Name = "_tbSIRET";
            this._tbSIRET.Size = new System.Drawing.Size(223, 22);
            this._tbSIRET.TabIndex = 2;
            this._tbSIRET.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // FicheEtablissement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(589, 403);
            this.Name = "FicheEtablissement";
            this.Text = "FicheEtablissement";
            ((System.ComponentModel.ISupportInitialize)(this.FicheBindingSource)).EndInit();
            this.Pages.ResumeLayout(false);
            this._pageIdentification.ResumeLayout(false);
            this._pnPageIdentification.ResumeLayout(false);
            this._pnAdresse.ResumeLayout(false);
            this._pnIdentite.ResumeLayout(false);
            this._pnIdentite.PerformLayout();
            this._pnIdentiteLabels.ResumeLayout(false);
            this._pnIdentiteLabels.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
