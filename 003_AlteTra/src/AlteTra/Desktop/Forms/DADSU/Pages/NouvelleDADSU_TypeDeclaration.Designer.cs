using AlteTra.Model.DeclarationDADSU;

namespace AlteTra.Desktop.Forms.DADSU.Pages
{
    internal partial class NouvelleDADSU_TypeDeclaration : AlteTra.Desktop.Forms.Tools.PaieWizardPageContenu
    {
        /// <summary> 
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        internal System.DateTime DateDebut
        {
            get { return this.dateDebut.Value; }
        }

        internal System.DateTime DateFin
        {
            get { return this.dateFin.Value; }
        }

        public NouvelleDADSU_TypeDeclaration()
        {
            InitializeComponent();
            this.cbMessage.EnumDatasource = typeof(MessageDADSU);
            this.cbTypeDeclaration.EnumDatasource = typeof(TypeDeclarationDADSU);
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NouvelleDADSU_TypeDeclaration));
            this.panelTitreParametres = new AlteTra.Desktop.Forms.Tools.PaiePanel();
            this.panelContenuParametres = new AlteTra.Desktop.Forms.Tools.PaiePanel();
            this.cbTypeDeclaration = new AlteTra.Desktop.Forms.Tools.PaieCBEnum();
            this.cbMessage = new AlteTra.Desktop.Forms.Tools.PaieCBEnum();
            this.lbTypeDeclaration = new System.Windows.Forms.Label();
            this.lbMessage = new System.Windows.Forms.Label();
            this.panelTitrePeriode = new AlteTra.Desktop.Forms.Tools.PaiePanel();
            this.panelContenuPeriode = new AlteTra.Desktop.Forms.Tools.PaiePanel();
            this.lbDateFin = new System.Windows.Forms.Label();
            this.dateFin = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.dateDebut = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.lbDateDebut = new System.Windows.Forms.Label();
            this.panelTitreEmetteur = new AlteTra.Desktop.Forms.Tools.PaiePanel();
            this.panelContenuEmetteur = new AlteTra.Desktop.Forms.Tools.PaiePanel();
            this.ckEmetteur = new System.Windows.Forms.CheckBox();
            this.panelContenuPage.SuspendLayout();
            this.panelContenuParametres.SuspendLayout();
            this.panelContenuPeriode.SuspendLayout();
            this.panelContenuEmetteur.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelContenuPage
            // 
            this.panelContenuPage.Controls.Add(this.panelContenuEmetteur);
            this.panelContenuPage.Controls.Add(this.panelTitreEmetteur);
            this.panelContenuPage.Controls.Add(this.panelContenuPeriode);
            this.panelContenuPage.Controls.Add(this.panelTitrePeriode);
            this.panelContenuPage.Controls.Add(this.panelContenuParametres);
            this.panelContenuPage.Controls.Add(this.panelTitreParametres);
            // 
            // imagesListe
            // 
            this.imagesListe.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagesListe.ImageStream")));
            this.imagesListe.Images.SetKeyName(0, "Selected");
            // 
            // panelTitreParametres
            // 
            this.panelTitreParametres.BackColor = System.Drawing.Color.Transparent;
            this.panelTitreParametres.BorderColor = System.Drawing.Color.Transparent;
            this.panelTitreParametres.CustomStyle = AlteTra.Desktop.Forms.Tools.PaiePanel.PaieStyle.Titre;
            this.panelTitreParametres.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTitreParametres.Edge = 0;
            this.panelTitreParametres.Id = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.panelTitreParametres.Image = null;
            this.panelTitreParametres.Location = new System.Drawing.Point(10, 10);
            this.panelTitreParametres.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.panelTitreParametres.Name = "panelTitreParametres";
            this.panelTitreParametres.PanelAOuvrirFermer = null;
            this.panelTitreParametres.Selected = false;
            this.panelTitreParametres.Size = new System.Drawing.Size(451, 30);
            this.panelTitreParametres.TabIndex = 5;
            this.panelTitreParametres.Titre = "Paramètres de la déclaration";
            // 
            // panelContenuParametres
            // 
            this.panelContenuParametres.BackColor = System.Drawing.Color.Transparent;
            this.panelContenuParametres.BorderColor = System.Drawing.Color.Transparent;
            this.panelContenuParametres.Controls.Add(this.cbTypeDeclaration);
            this.panelContenuParametres.Controls.Add(this.cbMessage);
            this.panelContenuParametres.Controls.Add(this.lbTypeDeclaration);
            this.panelContenuParametres.Controls.Add(this.lbMessage);
            this.panelContenuParametres.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelContenuParametres.Edge = 0;
            this.panelContenuParametres.Id = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.panelContenuParametres.Image = null;
            this.panelContenuParametres.Location = new System.Drawing.Point(10, 40);
            this.panelContenuParametres.Name = "panelContenuParametres";
            this.panelContenuParametres.PanelAOuvrirFermer = null;
            this.panelContenuParametres.Selected = false;
            this.panelContenuParametres.Size = new System.Drawing.Size(451, 100);
            this.panelContenuParametres.TabIndex = 6;
            this.panelContenuParametres.Titre = null;
            // 
            // cbTypeDeclaration
            // 
            this.cbTypeDeclaration.EnumDatasource = null;
            this.cbTypeDeclaration.Location = new System.Drawing.Point(142, 44);
            this.cbTypeDeclaration.Name = "cbTypeDeclaration";
            this.cbTypeDeclaration.Size = new System.Drawing.Size(288, 20);
            this.cbTypeDeclaration.TabIndex = 8;
            this.cbTypeDeclaration.Text = "uiComboBox2";
            // 
            // cbMessage
            // 
            this.cbMessage.EnumDatasource = null;
            this.cbMessage.Location = new System.Drawing.Point(142, 14);
            this.cbMessage.Name = "cbMessage";
            this.cbMessage.Size = new System.Drawing.Size(288, 20);
            this.cbMessage.TabIndex = 7;
            this.cbMessage.Text = "uiComboBox1";
            // 
            // lbTypeDeclaration
            // 
            this.lbTypeDeclaration.AutoSize = true;
            this.lbTypeDeclaration.Location = new System.Drawing.Point(12, 48);
            this.lbTypeDeclaration.Name = "lbTypeDeclaration";
            this.lbTypeDeclaration.Size = new System.Drawing.Size(101, 13);
            this.lbTypeDeclaration.TabIndex = 6;
            this.lbTypeDeclaration.Text = "Type de déclaration";
            // 
            // lbMessage
            // 
            this.lbMessage.AutoSize = true;
            this.lbMessage.Location = new System.Drawing.Point(12, 18);
            this.lbMessage.Name = "lbMessage";
            this.lbMessage.Size = new System.Drawing.Size(50, 13);
            this.lbMessage.TabIndex = 4;
            this.lbMessage.Text = "Message";
            // 
            // panelTitrePeriode
            // 
            this.panelTitrePeriode.BackColor = System.Drawing.Color.Transparent;
            this.panelTitrePeriode.BorderColor = System.Drawing.Color.Transparent;
            this.panelTitrePeriode.CustomStyle = AlteTra.Desktop.Forms.Tools.PaiePanel.PaieStyle.Titre;
            this.panelTitrePeriode.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTitrePeriode.Edge = 0;
            this.panelTitrePeriode.Id = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.panelTitrePeriode.Image = null;
            this.panelTitrePeriode.Location = new System.Drawing.Point(10, 140);
            this.panelTitrePeriode.Name = "panelTitrePeriode";
            this.panelTitrePeriode.PanelAOuvrirFermer = null;
            this.panelTitrePeriode.Selected = false;
            this.panelTitrePeriode.Size = new System.Drawing.Size(451, 30);
            this.panelTitrePeriode.TabIndex = 8;
            this.panelTitrePeriode.Titre = "Période de référence";
            // 
            // panelContenuPeriode
            // 
            this.panelContenuPeriode.BackColor = System.Drawing.Color.Transparent;
            this.panelContenuPeriode.BorderColor = System.Drawing.Color.Transparent;
            this.panelContenuPeriode.Controls.Add(this.lbDateFin);
            this.panelContenuPeriode.Controls.Add(this.dateFin);
            this.panelContenuPeriode.Controls.Add(this.dateDebut);
            this.panelContenuPeriode.Controls.Add(this.lbDateDebut);
            this.panelContenuPeriode.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelContenuPeriode.Edge = 0;
            this.panelContenuPeriode.Id = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.panelContenuPeriode.Image = null;
            this.panelContenuPeriode.Location = new System.Drawing.Point(10, 170);
            this.panelContenuPeriode.Name = "panelContenuPeriode";
            this.panelContenuPeriode.PanelAOuvrirFermer = null;
            this.panelContenuPeriode.Selected = false;
            this.panelContenuPeriode.Size = new System.Drawing.Size(451, 64);
            this.panelContenuPeriode.TabIndex = 10;
            this.panelContenuPeriode.Titre = null;
            // 
            // lbDateFin
            // 
            this.lbDateFin.AutoSize = true;
            this.lbDateFin.Location = new System.Drawing.Point(194, 17);
            this.lbDateFin.Name = "lbDateFin";
            this.lbDateFin.Size = new System.Drawing.Size(21, 13);
            this.lbDateFin.TabIndex = 3;
            this.lbDateFin.Text = "Fin";
            // 
            // dateFin
            // 
            this.dateFin.DropDownCalendar.FirstMonth = new System.DateTime(2007, 11, 1, 0, 0, 0, 0);
            this.dateFin.Location = new System.Drawing.Point(230, 13);
            this.dateFin.Name = "dateFin";
            this.dateFin.Size = new System.Drawing.Size(90, 20);
            this.dateFin.TabIndex = 2;
            // 
            // dateDebut
            // 
            this.dateDebut.DropDownCalendar.FirstMonth = new System.DateTime(2007, 11, 1, 0, 0, 0, 0);
            this.dateDebut.Location = new System.Drawing.Point(70, 13);
            this.dateDebut.Name = "dateDebut";
            this.dateDebut.Size = new System.Drawing.Size(90, 20);
            this.dateDebut.TabIndex = 1;
            // 
            // lbDateDebut
            // 
            this.lbDateDebut.AutoSize = true;
            this.lbDateDebut.Location = new System.Drawing.Point(12, 17);
            this.lbDateDebut.Name = "lbDateDebut";
            this.lbDateDebut.Size = new System.Drawing.Size(36, 13);
            this.lbDateDebut.TabIndex = 0;
            this.lbDateDebut.Text = "Début";
            // 
            // panelTitreEmetteur
            // 
            this.panelTitreEmetteur.BackColor = System.Drawing.Color.Transparent;
            this.panelTitreEmetteur.BorderColor = System.Drawing.Color.Transparent;
            this.panelTitreEmetteur.CustomStyle = AlteTra.Desktop.Forms.Tools.PaiePanel.PaieStyle.Titre;
            this.panelTitreEmetteur.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTitreEmetteur.Edge = 0;
            this.panelTitreEmetteur.Id = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.panelTitreEmetteur.Image = null;
            this.panelTitreEmetteur.Location = new System.Drawing.Point(10, 234);
            this.panelTitreEmetteur.Name = "panelTitreEmetteur";
            this.panelTitreEmetteur.PanelAOuvrirFermer = null;
            this.panelTitreEmetteur.Selected = false;
            this.panelTitreEmetteur.Size = new System.Drawing.Size(451, 32);
            this.panelTitreEmetteur.TabIndex = 11;
            this.panelTitreEmetteur.Titre = "Emetteur";
            // 
            // panelContenuEmetteur
            // 
            this.panelContenuEmetteur.BackColor = System.Drawing.Color.Transparent;
            this.panelContenuEmetteur.BorderColor = System.Drawing.Color.Transparent;
            this.panelContenuEmetteur.Controls.Add(this.ckEmetteur);
            this.panelContenuEmetteur.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelContenuEmetteur.Edge = 0;
            this.panelContenuEmetteur.Id = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.panelContenuEmetteur.Image = null;
            this.panelContenuEmetteur.Location = new System.Drawing.Point(10, 266);
            this.panelContenuEmetteur.Name = "panelContenuEmetteur";
            this.panelContenuEmetteur.PanelAOuvrirFermer = null;
            this.panelContenuEmetteur.Selected = false;
            this.panelContenuEmetteur.Size = new System.Drawing.Size(451, 100);
            this.panelContenuEmetteur.TabIndex = 12;
            this.panelContenuEmetteur.Titre = null;
            // 
            // ckEmetteur
            // 
            this.ckEmetteur.AutoSize = true;
            this.ckEmetteur.Location = new System.Drawing.Point(15, 18);
            this.ckEmetteur.Name = "ckEmetteur";
            this.ckEmetteur.Size = new System.Drawing.Size(171, 17);
            this.ckEmetteur.TabIndex = 0;
            this.ckEmetteur.Text = "L\'émetteur n\'est pas la société.";
            this.ckEmetteur.UseVisualStyleBackColor = true;
            // 
            // NouvelleDADSU_TypeDeclaration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "NouvelleDADSU_TypeDeclaration";
            this.Profile = AlteTra.Desktop.Forms.Tools.PaieWizardPageContenu.PageProfile.MiddlePage;
            this.panelContenuPage.ResumeLayout(false);
            this.panelContenuParametres.ResumeLayout(false);
            this.panelContenuParametres.PerformLayout();
            this.panelContenuPeriode.ResumeLayout(false);
            this.panelContenuPeriode.PerformLayout();
            this.panelContenuEmetteur.ResumeLayout(false);
            this.panelContenuEmetteur.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private AlteTra.Desktop.Forms.Tools.PaiePanel panelContenuParametres;
        private AlteTra.Desktop.Forms.Tools.PaiePanel panelTitreParametres;
        private AlteTra.Desktop.Forms.Tools.PaieCBEnum cbTypeDeclaration;
        private AlteTra.Desktop.Forms.Tools.PaieCBEnum cbMessage;
        private System.Windows.Forms.Label lbTypeDeclaration;
        private System.Windows.Forms.Label lbMessage;
        private AlteTra.Desktop.Forms.Tools.PaiePanel panelTitrePeriode;
        private AlteTra.Desktop.Forms.Tools.PaiePanel panelContenuPeriode;
        private System.Windows.Forms.Label lbDateFin;
        private Janus.Windows.CalendarCombo.CalendarCombo dateFin;
        private Janus.Windows.CalendarCombo.CalendarCombo dateDebut;
        private System.Windows.Forms.Label lbDateDebut;
        private AlteTra.Desktop.Forms.Tools.PaiePanel panelContenuEmetteur;
        private AlteTra.Desktop.Forms.Tools.PaiePanel panelTitreEmetteur;
        private System.Windows.Forms.CheckBox ckEmetteur;
    }
}
