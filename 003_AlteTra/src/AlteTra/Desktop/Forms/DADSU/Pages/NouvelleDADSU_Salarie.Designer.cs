namespace AlteTra.Desktop.Forms.DADSU.Pages
{
    partial class NouvelleDADSU_Salarie
    {
        /// <summary> 
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; otherwise, false.</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NouvelleDADSU_Salarie));
            this._panelTitrePageSalarie = new AlteTra.Desktop.Forms.Tools.PaiePanel();
            this._panelTitreEtatCivil = new AlteTra.Desktop.Forms.Tools.PaiePanel();
            this._panelEtatCivil = new AlteTra.Desktop.Forms.Tools.PaiePanel();
            this._panelLeftEtatCivil = new AlteTra.Desktop.Forms.Tools.PaiePanel();
            this._panelTitreCoordonnees = new AlteTra.Desktop.Forms.Tools.PaiePanel();
            this._panelCoordonnees = new AlteTra.Desktop.Forms.Tools.PaiePanel();
            this._panelLeftCoordonnees = new AlteTra.Desktop.Forms.Tools.PaiePanel();
            this._panelTitreContrat = new AlteTra.Desktop.Forms.Tools.PaiePanel();
            this._panelContrat = new AlteTra.Desktop.Forms.Tools.PaiePanel();
            this._panelLeftContrat = new AlteTra.Desktop.Forms.Tools.PaiePanel();
            this.panelContenuPage.SuspendLayout();
            this._panelEtatCivil.SuspendLayout();
            this._panelCoordonnees.SuspendLayout();
            this._panelContrat.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelContenuPage
            // 
            this.panelContenuPage.AutoSize = true;
            this.panelContenuPage.Controls.Add(this._panelContrat);
            this.panelContenuPage.Controls.Add(this._panelTitreContrat);
            this.panelContenuPage.Controls.Add(this._panelCoordonnees);
            this.panelContenuPage.Controls.Add(this._panelTitreCoordonnees);
            this.panelContenuPage.Controls.Add(this._panelEtatCivil);
            this.panelContenuPage.Controls.Add(this._panelTitreEtatCivil);
            this.panelContenuPage.Controls.Add(this._panelTitrePageSalarie);
            // 
            // imagesListe
            // 
            this.imagesListe.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagesListe.ImageStream")));
            this.imagesListe.Images.SetKeyName(0, "Selected");
            // 
            // _panelTitrePageSalarie
            // 
            this._panelTitrePageSalarie.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this._panelTitrePageSalarie.CustomStyle = AlteTra.Desktop.Forms.Tools.PaiePanel.PaieStyle.TitrePageFiche;
            this._panelTitrePageSalarie.Dock = System.Windows.Forms.DockStyle.Top;
            this._panelTitrePageSalarie.Image = null;
            this._panelTitrePageSalarie.Location = new System.Drawing.Point(10, 10);
            this._panelTitrePageSalarie.Name = "_panelTitrePageSalarie";
            this._panelTitrePageSalarie.Selected = false;
            this._panelTitrePageSalarie.Size = new System.Drawing.Size(451, 32);
            this._panelTitrePageSalarie.TabIndex = 0;
            this._panelTitrePageSalarie.Titre = "Salarié";
            // 
            // _panelTitreEtatCivil
            // 
            this._panelTitreEtatCivil.BackColor = System.Drawing.Color.Transparent;
            this._panelTitreEtatCivil.CustomStyle = AlteTra.Desktop.Forms.Tools.PaiePanel.PaieStyle.SousTitre;
            this._panelTitreEtatCivil.Dock = System.Windows.Forms.DockStyle.Top;
            this._panelTitreEtatCivil.Image = null;
            this._panelTitreEtatCivil.Location = new System.Drawing.Point(10, 42);
            this._panelTitreEtatCivil.Name = "_panelTitreEtatCivil";
            this._panelTitreEtatCivil.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this._panelTitreEtatCivil.Selected = false;
            this._panelTitreEtatCivil.Size = new System.Drawing.Size(451, 32);
            this._panelTitreEtatCivil.TabIndex = 1;
            this._panelTitreEtatCivil.Titre = "Etat civil";
            // 
            // _panelEtatCivil
            // 
            this._panelEtatCivil.BackColor = System.Drawing.Color.Transparent;
            this._panelEtatCivil.Controls.Add(this._panelLeftEtatCivil);
            this._panelEtatCivil.Dock = System.Windows.Forms.DockStyle.Top;
            this._panelEtatCivil.Image = null;
            this._panelEtatCivil.Location = new System.Drawing.Point(10, 74);
            this._panelEtatCivil.Name = "_panelEtatCivil";
            this._panelEtatCivil.Selected = false;
            this._panelEtatCivil.Size = new System.Drawing.Size(451, 100);
            this._panelEtatCivil.TabIndex = 2;
            this._panelEtatCivil.Titre = null;
            // 
            // _panelLeftEtatCivil
            // 
            this._panelLeftEtatCivil.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this._panelLeftEtatCivil.CustomStyle = AlteTra.Desktop.Forms.Tools.PaiePanel.PaieStyle.Labels;
            this._panelLeftEtatCivil.Dock = System.Windows.Forms.DockStyle.Left;
            this._panelLeftEtatCivil.Image = null;
            this._panelLeftEtatCivil.Location = new System.Drawing.Point(0, 0);
            this._panelLeftEtatCivil.Name = "_panelLeftEtatCivil";
            this._panelLeftEtatCivil.Padding = new System.Windows.Forms.Padding(30, 10, 0, 0);
            this._panelLeftEtatCivil.Selected = false;
            this._panelLeftEtatCivil.Size = new System.Drawing.Size(200, 100);
            this._panelLeftEtatCivil.TabIndex = 0;
            this._panelLeftEtatCivil.Titre = null;
            // 
            // _panelTitreCoordonnees
            // 
            this._panelTitreCoordonnees.BackColor = System.Drawing.Color.Transparent;
            this._panelTitreCoordonnees.CustomStyle = AlteTra.Desktop.Forms.Tools.PaiePanel.PaieStyle.SousTitre;
            this._panelTitreCoordonnees.Dock = System.Windows.Forms.DockStyle.Top;
            this._panelTitreCoordonnees.Image = null;
            this._panelTitreCoordonnees.Location = new System.Drawing.Point(10, 174);
            this._panelTitreCoordonnees.Name = "_panelTitreCoordonnees";
            this._panelTitreCoordonnees.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this._panelTitreCoordonnees.Selected = false;
            this._panelTitreCoordonnees.Size = new System.Drawing.Size(451, 32);
            this._panelTitreCoordonnees.TabIndex = 3;
            this._panelTitreCoordonnees.Titre = "Coordonnées";
            // 
            // _panelCoordonnees
            // 
            this._panelCoordonnees.BackColor = System.Drawing.Color.Transparent;
            this._panelCoordonnees.Controls.Add(this._panelLeftCoordonnees);
            this._panelCoordonnees.Dock = System.Windows.Forms.DockStyle.Top;
            this._panelCoordonnees.Image = null;
            this._panelCoordonnees.Location = new System.Drawing.Point(10, 206);
            this._panelCoordonnees.Name = "_panelCoordonnees";
            this._panelCoordonnees.Selected = false;
            this._panelCoordonnees.Size = new System.Drawing.Size(451, 100);
            this._panelCoordonnees.TabIndex = 4;
            this._panelCoordonnees.Titre = null;
            // 
            // _panelLeftCoordonnees
            // 
            this._panelLeftCoordonnees.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this._panelLeftCoordonnees.CustomStyle = AlteTra.Desktop.Forms.Tools.PaiePanel.PaieStyle.Labels;
            this._panelLeftCoordonnees.Dock = System.Windows.Forms.DockStyle.Left;
            this._panelLeftCoordonnees.Image = null;
            this._panelLeftCoordonnees.Location = new System.Drawing.Point(0, 0);
            this._panelLeftCoordonnees.Name = "_panelLeftCoordonnees";
            this._panelLeftCoordonnees.Padding = new System.Windows.Forms.Padding(30, 10, 0, 0);
            this._panelLeftCoordonnees.Selected = false;
            this._panelLeftCoordonnees.Size = new System.Drawing.Size(200, 100);
            this._panelLeftCoordonnees.TabIndex = 0;
            this._panelLeftCoordonnees.Titre = null;
            // 
            // _panelTitreContrat
            // 
            this._panelTitreContrat.BackColor = System.Drawing.Color.Transparent;
            this._panelTitreContrat.CustomStyle = AlteTra.Desktop.Forms.Tools.PaiePanel.PaieStyle.SousTitre;
            this._panelTitreContrat.Dock = System.Windows.Forms.DockStyle.Top;
            this._panelTitreContrat.Image = null;
            this._panelTitreContrat.Location = new System.Drawing.Point(10, 306);
            this._panelTitreContrat.Name = "_panelTitreContrat";
            this._panelTitreContrat.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this._panelTitreContrat.Selected = false;
            this._panelTitreContrat.Size = new System.Drawing.Size(451, 32);
            this._panelTitreContrat.TabIndex = 5;
            this._panelTitreContrat.Titre = "Contrat / statut";
            // 
            // _panelContrat
            // 
            this._panelContrat.BackColor = System.Drawing.Color.Transparent;
            this._panelContrat.Controls.Add(this._panelLeftContrat);
            this._panelContrat.Dock = System.Windows.Forms.DockStyle.Top;
            this._panelContrat.Image = null;
            this._panelContrat.Location = new System.Drawing.Point(10, 338);
            this._panelContrat.Name = "_panelContrat";
            this._panelContrat.Selected = false;
            this._panelContrat.Size = new System.Drawing.Size(451, 100);
            this._panelContrat.TabIndex = 6;
            this._panelContrat.Titre = null;
            // 
            // _panelLeftContrat
            // 
            this._panelLeftContrat.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this._panelLeftContrat.CustomStyle = AlteTra.Desktop.Forms.Tools.PaiePanel.PaieStyle.Labels;
            this._panelLeftContrat.Dock = System.Windows.Forms.DockStyle.Left;
            this._panelLeftContrat.Image = null;
            this._panelLeftContrat.Location = new System.Drawing.Point(0, 0);
            this._panelLeftContrat.Name = "_panelLeftContrat";
            this._panelLeftContrat.Padding = new System.Windows.Forms.Padding(30, 10, 0, 0);
            this._panelLeftContrat.Selected = false;
            this._panelLeftContrat.Size = new System.Drawing.Size(200, 100);
            this._panelLeftContrat.TabIndex = 0;
            this._panelLeftContrat.Titre = null;
            // 
            // NouvelleDADSU_Salarie
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "NouvelleDADSU_Salarie";
            this.panelContenuPage.ResumeLayout(false);
            this._panelEtatCivil.ResumeLayout(false);
            this._panelCoordonnees.ResumeLayout(false);
            this._panelContrat.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private AlteTra.Desktop.Forms.Tools.PaiePanel _panelTitrePageSalarie;
        private AlteTra.Desktop.Forms.Tools.PaiePanel _panelEtatCivil;
        private AlteTra.Desktop.Forms.Tools.PaiePanel _panelLeftEtatCivil;
        private AlteTra.Desktop.Forms.Tools.PaiePanel _panelTitreEtatCivil;
        private AlteTra.Desktop.Forms.Tools.PaiePanel _panelContrat;
        private AlteTra.Desktop.Forms.Tools.PaiePanel _panelLeftContrat;
        private AlteTra.Desktop.Forms.Tools.PaiePanel _panelTitreContrat;
        private AlteTra.Desktop.Forms.Tools.PaiePanel _panelCoordonnees;
        private AlteTra.Desktop.Forms.Tools.PaiePanel _panelLeftCoordonnees;
        private AlteTra.Desktop.Forms.Tools.PaiePanel _panelTitreCoordonnees;
    }
}
