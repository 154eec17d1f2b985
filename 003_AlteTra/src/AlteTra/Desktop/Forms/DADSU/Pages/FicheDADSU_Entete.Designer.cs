using AlteTra.Desktop.Forms.Tools;
using AlteTra.Model.DeclarationDADSU;
namespace AlteTra.Desktop.Forms.DADSU.Pages
{
    class FicheDADSU_Entete : PaieFicheControl
    {
        #region Composants
        internal System.DateTime DateDebut
        {
            get
            {
                return this.dateDebut.Value;
            }
        }
        internal System.DateTime DateFin
        {
            get
            {
                return this.dateFin.Value;
            }
        }
        internal MessageDADSU Message
        {
            get
            {
                return (MessageDADSU)this.cbMessage.SelectedValue;
            }
        }
        #endregion


        #region Constructeurs / Destructeurs
        /// <summary>
        /// Constructeur
        /// </summary>
        public FicheDADSU_Entete()
        {
            InitializeComponent();

            this.cbMessage.EnumDatasource = typeof(MessageDADSU);
            this.cbMessage.SelectedValue = MessageDADSU.Normal;
            this.cbTypeDeclaration.EnumDatasource = typeof(TypeDeclarationDADSU);
            this.cbTypeDeclaration.SelectedValue = TypeDeclarationDADSU.DSN;

            this.Titre = "Type de déclaration";
        }


        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être disposées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion


        #region Code généré par le Concepteur de composants

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelContenuEmetteur = new PaiePanel();
            this.ckEmetteur = new PaieCheckBox();
            this.panelTitreEmetteur = new PaiePanel();
            this.panelContenuPeriode = new PaiePanel();
            this.lbDateFin = new PaieLabel();
            this.dateFin = new PaieCBDate();
            this.dateDebut = new PaieCBDate();
            this.lbDateDebut = new PaieLabel();
            this.panelTitrePeriode = new PaiePanel();
            this.panelContenuParametres = new PaiePanel();
            this.cbTypeDeclaration = new PaieCBEnum();
            this.cbMessage = new PaieCBEnum();
            this.lbTypeDeclaration = new PaieLabel();
            this.lbMessage = new PaieLabel();
            this.panelTitreParametres = new PaiePanel();
            this.panelContenuEmetteur.SuspendLayout();
            this.panelContenuPeriode.SuspendLayout();
            this.panelContenuParametres.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelContenuFiche
            // 
            this.PanelContenuFiche.Controls.Add(this.panelContenuEmetteur);
            this.PanelContenuFiche.Controls.Add(this.panelTitreEmetteur);
            this.PanelContenuFiche.Controls.Add(this.panelContenuPeriode);
            this.PanelContenuFiche.Controls.Add(this.panelTitrePeriode);
            this.PanelContenuFiche.Controls.Add(this.panelContenuParametres);
            this.PanelContenuFiche.Controls.Add(this.panelTitreParametres);
            this.PanelContenuFiche.Size = new System.Drawing.Size(421, 226);
            // 
            // panelContenuEmetteur
            // 
            this.panelContenuEmetteur.BackColor = System.Drawing.Color.Transparent;
            this.panelContenuEmetteur.Controls.Add(this.ckEmetteur);
            this.panelContenuEmetteur.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelContenuEmetteur.Image = null;
            this.panelContenuEmetteur.Location = new System.Drawing.Point(0, 256);
            this.panelContenuEmetteur.Name = "panelContenuEmetteur";
            this.panelContenuEmetteur.Selected = false;
            this.panelContenuEmetteur.Size = new System.Drawing.Size(470, 100);
            this.panelContenuEmetteur.TabIndex = 18;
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
            // panelTitreEmetteur
            // 
            this.panelTitreEmetteur.BackColor = System.Drawing.Color.Transparent;
            this.panelTitreEmetteur.CustomStyle = AlteTra.Desktop.Forms.Tools.PaiePanel.PaieStyle.Titre;
            this.panelTitreEmetteur.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTitreEmetteur.Image = null;
            this.panelTitreEmetteur.Location = new System.Drawing.Point(0, 224);
            this.panelTitreEmetteur.Name = "panelTitreEmetteur";
            this.panelTitreEmetteur.Selected = false;
            this.panelTitreEmetteur.Size = new System.Drawing.Size(470, 32);
            this.panelTitreEmetteur.TabIndex = 17;
            this.panelTitreEmetteur.Titre = "Emetteur";
            // 
            // panelContenuPeriode
            // 
            this.panelContenuPeriode.BackColor = System.Drawing.Color.Transparent;
            this.panelContenuPeriode.Controls.Add(this.lbDateFin);
            this.panelContenuPeriode.Controls.Add(this.dateFin);
            this.panelContenuPeriode.Controls.Add(this.dateDebut);
            this.panelContenuPeriode.Controls.Add(this.lbDateDebut);
            this.panelContenuPeriode.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelContenuPeriode.Image = null;
            this.panelContenuPeriode.Location = new System.Drawing.Point(0, 160);
            this.panelContenuPeriode.Name = "panelContenuPeriode";
            this.panelContenuPeriode.Selected = false;
            this.panelContenuPeriode.Size = new System.Drawing.Size(470, 64);
            this.panelContenuPeriode.TabIndex = 16;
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
            this.dateFin.DropDownCalendar.Name = "";
            this.dateFin.Location = new System.Drawing.Point(230, 13);
            this.dateFin.Name = "dateFin";
            this.dateFin.Size = new System.Drawing.Size(90, 20);
            this.dateFin.TabIndex = 2;
            // 
            // dateDebut
            // 
            this.dateDebut.DropDownCalendar.FirstMonth = new System.DateTime(2007, 11, 1, 0, 0, 0, 0);
            this.dateDebut.DropDownCalendar.Name = "";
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
            // panelTitrePeriode
            // 
            this.panelTitrePeriode.BackColor = System.Drawing.Color.Transparent;
            this.panelTitrePeriode.CustomStyle = AlteTra.Desktop.Forms.Tools.PaiePanel.PaieStyle.Titre;
            this.panelTitrePeriode.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTitrePeriode.Image = null;
            this.panelTitrePeriode.Location = new System.Drawing.Point(0, 130);
            this.panelTitrePeriode.Name = "panelTitrePeriode";
            this.panelTitrePeriode.Selected = false;
            this.panelTitrePeriode.Size = new System.Drawing.Size(470, 30);
            this.panelTitrePeriode.TabIndex = 15;
            this.panelTitrePeriode.Titre = "Période de référence";
            // 
            // panelContenuParametres
            // 
            this.panelContenuParametres.BackColor = System.Drawing.Color.Transparent;
            this.panelContenuParametres.Controls.Add(this.cbTypeDeclaration);
            this.panelContenuParametres.Controls.Add(this.cbMessage);
            this.panelContenuParametres.Controls.Add(this.lbTypeDeclaration);
            this.panelContenuParametres.Controls.Add(this.lbMessage);
            this.panelContenuParametres.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelContenuParametres.Image = null;
            this.panelContenuParametres.Location = new System.Drawing.Point(0, 30);
            this.panelContenuParametres.Name = "panelContenuParametres";
            this.panelContenuParametres.Selected = false;
            this.panelContenuParametres.Size = new System.Drawing.Size(470, 100);
            this.panelContenuParametres.TabIndex = 14;
            this.panelContenuParametres.Titre = null;
            // 
            // cbTypeDeclaration
            // 
            this.cbTypeDeclaration.EnumDatasource = null;
            this.cbTypeDeclaration.IsMandatory = false;
            this.cbTypeDeclaration.Location = new System.Drawing.Point(142, 44);
            this.cbTypeDeclaration.Name = "cbTypeDeclaration";
            this.cbTypeDeclaration.Size = new System.Drawing.Size(288, 20);
            this.cbTypeDeclaration.TabIndex = 8;
            this.cbTypeDeclaration.Text = "uiComboBox2";
            // 
            // cbMessage
            // 
            this.cbMessage.EnumDatasource = null;
            this.cbMessage.IsMandatory = false;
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
            // panelTitreParametres
            // 
            this.panelTitreParametres.BackColor = System.Drawing.Color.Transparent;
            this.panelTitreParametres.CustomStyle = AlteTra.Desktop.Forms.Tools.PaiePanel.PaieStyle.Titre;
            this.panelTitreParametres.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTitreParametres.Image = null;
            this.panelTitreParametres.Location = new System.Drawing.Point(0, 0);
            this.panelTitreParametres.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.panelTitreParametres.Name = "panelTitreParametres";
            this.panelTitreParametres.Selected = false;
            this.panelTitreParametres.Size = new System.Drawing.Size(470, 30);
            this.panelTitreParametres.TabIndex = 13;
            this.panelTitreParametres.Titre = "Paramètres de la déclaration";
            // 
            // FicheDADSU_TypeDeclaration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "FicheDADSU_TypeDeclaration";
            this.panelContenuEmetteur.ResumeLayout(false);
            this.panelContenuEmetteur.PerformLayout();
            this.panelContenuPeriode.ResumeLayout(false);
            this.panelContenuPeriode.PerformLayout();
            this.panelContenuParametres.ResumeLayout(false);
            this.panelContenuParametres.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion


        #region Composants

        private System.ComponentModel.IContainer components;
        private PaiePanel panelContenuEmetteur;
        private PaieCheckBox ckEmetteur;
        private PaiePanel panelTitreEmetteur;
        private PaiePanel panelContenuPeriode;
        private PaieLabel lbDateFin;
        private PaieCBDate dateFin;
        private PaieCBDate dateDebut;
        private PaieLabel lbDateDebut;
        private PaiePanel panelTitrePeriode;
        private PaiePanel panelContenuParametres;
        private PaieCBEnum cbTypeDeclaration;
        private PaieCBEnum cbMessage;
        private PaieLabel lbTypeDeclaration;
        private PaieLabel lbMessage;
        private PaiePanel panelTitreParametres;
        #endregion
    }
}
