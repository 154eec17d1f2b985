namespace AlteTra.Desktop.Forms.MSA.Pages
{
    partial class FicheMSA_Salarie
    {
        /// <summary> 
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this._pcInfosSalarie = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._tbIdSalarie = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this.lb_identifiantSalarie = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._cbdDateNaissance = new AlteTra.Desktop.Forms.Tools.PaieCBDate();
            this.lb_DateNaissance = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._lbPrenom = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._tbPrenomSalarie = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._lbNomSalarie = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._tbNomSalarie = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._lbCodeSalarie = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._tbCodeSalarie = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._pcEtablissement = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._lbIdEtablissement = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._tbIdEtablissement = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._pcInfosGene = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._lbUniteGestionMSA = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._tbUniteGestionMSA = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.PanelContenuFiche.SuspendLayout();
            this._pcInfosSalarie.PnContenu.SuspendLayout();
            this._pcInfosSalarie.SuspendLayout();
            this._pcEtablissement.PnContenu.SuspendLayout();
            this._pcEtablissement.SuspendLayout();
            this._pcInfosGene.PnContenu.SuspendLayout();
            this._pcInfosGene.SuspendLayout();
            this.SuspendLayout();
            // 
            // BindingSource
            // 
            this.BindingSource.DataSource = typeof(AlteTra.Model.DeclarationMSA.DeclarationDtsMsaSalarie);
            this.BindingSource.DataSourceType = typeof(AlteTra.Model.DeclarationMSA.DeclarationDtsMsaSalarie);
            // 
            // PnTools
            // 
            this.PnTools.Size = new System.Drawing.Size(630, 29);
            // 
            // PanelContenuFiche
            // 
            this.PanelContenuFiche.Controls.Add(this._pcInfosGene);
            this.PanelContenuFiche.Controls.Add(this._pcEtablissement);
            this.PanelContenuFiche.Controls.Add(this._pcInfosSalarie);
            this.PanelContenuFiche.Size = new System.Drawing.Size(630, 390);
            // 
            // PnPages
            // 
            this.PnPages.Location = new System.Drawing.Point(0, 29);
            this.PnPages.Size = new System.Drawing.Size(630, 0);
            // 
            // _pcInfosSalarie
            // 
            this._pcInfosSalarie.Collapsable = false;
            this._pcInfosSalarie.Dock = System.Windows.Forms.DockStyle.Top;
            this._pcInfosSalarie.Location = new System.Drawing.Point(0, 0);
            this._pcInfosSalarie.Name = "_pcInfosSalarie";
            // 
            // _pcInfosSalarie.PnContenu
            // 
            this._pcInfosSalarie.PnContenu.Controls.Add(this._tbIdSalarie);
            this._pcInfosSalarie.PnContenu.Controls.Add(this.lb_identifiantSalarie);
            this._pcInfosSalarie.PnContenu.Controls.Add(this._cbdDateNaissance);
            this._pcInfosSalarie.PnContenu.Controls.Add(this.lb_DateNaissance);
            this._pcInfosSalarie.PnContenu.Controls.Add(this._lbPrenom);
            this._pcInfosSalarie.PnContenu.Controls.Add(this._tbPrenomSalarie);
            this._pcInfosSalarie.PnContenu.Controls.Add(this._lbNomSalarie);
            this._pcInfosSalarie.PnContenu.Controls.Add(this._tbNomSalarie);
            this._pcInfosSalarie.PnContenu.Controls.Add(this._lbCodeSalarie);
            this._pcInfosSalarie.PnContenu.Controls.Add(this._tbCodeSalarie);
            this._pcInfosSalarie.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pcInfosSalarie.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._pcInfosSalarie.PnContenu.Name = "Contenu";
            this._pcInfosSalarie.PnContenu.Size = new System.Drawing.Size(630, 158);
            this._pcInfosSalarie.Size = new System.Drawing.Size(630, 188);
            this._pcInfosSalarie.TabIndex = 15;
            this._pcInfosSalarie.Titre = "Identification du salarié";
            // 
            // _tbIdSalarie
            // 
            this._tbIdSalarie.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.BindingSource, "IdSalarie", true));
            this._tbIdSalarie.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbIdSalarie.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbIdSalarie.Location = new System.Drawing.Point(145, 35);
            this._tbIdSalarie.Name = "_tbIdSalarie";
            this._tbIdSalarie.Size = new System.Drawing.Size(133, 22);
            this._tbIdSalarie.TabIndex = 1;
            this._tbIdSalarie.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            // 
            // lb_identifiantSalarie
            // 
            this.lb_identifiantSalarie.AutoSize = true;
            this.lb_identifiantSalarie.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lb_identifiantSalarie.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.lb_identifiantSalarie.Location = new System.Drawing.Point(15, 40);
            this.lb_identifiantSalarie.Name = "lb_identifiantSalarie";
            this.lb_identifiantSalarie.Size = new System.Drawing.Size(99, 14);
            this.lb_identifiantSalarie.TabIndex = 35;
            this.lb_identifiantSalarie.Text = "Identifiant salarié";
            // 
            // _cbdDateNaissance
            // 
            this._cbdDateNaissance.DataBindings.Add(new System.Windows.Forms.Binding("BindableValue", this.BindingSource, "DateNaissance", true));
            this._cbdDateNaissance.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2010;
            this._cbdDateNaissance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._cbdDateNaissance.Location = new System.Drawing.Point(145, 91);
            this._cbdDateNaissance.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this._cbdDateNaissance.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this._cbdDateNaissance.Name = "_cbdDateNaissance";
            this._cbdDateNaissance.NullButtonText = "Aucune";
            this._cbdDateNaissance.Size = new System.Drawing.Size(84, 20);
            this._cbdDateNaissance.TabIndex = 4;
            this._cbdDateNaissance.TodayButtonText = "Aujourd\'hui";
            this._cbdDateNaissance.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2010;
            // 
            // lb_DateNaissance
            // 
            this.lb_DateNaissance.AutoSize = true;
            this.lb_DateNaissance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lb_DateNaissance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.lb_DateNaissance.Location = new System.Drawing.Point(14, 94);
            this.lb_DateNaissance.Name = "lb_DateNaissance";
            this.lb_DateNaissance.Size = new System.Drawing.Size(106, 14);
            this.lb_DateNaissance.TabIndex = 33;
            this.lb_DateNaissance.Text = "Date de naissance";
            // 
            // _lbPrenom
            // 
            this._lbPrenom.AutoSize = true;
            this._lbPrenom.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbPrenom.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbPrenom.Location = new System.Drawing.Point(317, 68);
            this._lbPrenom.Name = "_lbPrenom";
            this._lbPrenom.Size = new System.Drawing.Size(49, 14);
            this._lbPrenom.TabIndex = 32;
            this._lbPrenom.Text = "Prénom";
            // 
            // _tbPrenomSalarie
            // 
            this._tbPrenomSalarie.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.BindingSource, "Prenom", true));
            this._tbPrenomSalarie.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbPrenomSalarie.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbPrenomSalarie.Location = new System.Drawing.Point(381, 63);
            this._tbPrenomSalarie.Name = "_tbPrenomSalarie";
            this._tbPrenomSalarie.Size = new System.Drawing.Size(133, 22);
            this._tbPrenomSalarie.TabIndex = 3;
            this._tbPrenomSalarie.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            // 
            // _lbNomSalarie
            // 
            this._lbNomSalarie.AutoSize = true;
            this._lbNomSalarie.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbNomSalarie.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbNomSalarie.Location = new System.Drawing.Point(14, 68);
            this._lbNomSalarie.Name = "_lbNomSalarie";
            this._lbNomSalarie.Size = new System.Drawing.Size(32, 14);
            this._lbNomSalarie.TabIndex = 30;
            this._lbNomSalarie.Text = "Nom";
            // 
            // _tbNomSalarie
            // 
            this._tbNomSalarie.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.BindingSource, "Nom", true));
            this._tbNomSalarie.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbNomSalarie.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbNomSalarie.Location = new System.Drawing.Point(145, 63);
            this._tbNomSalarie.Name = "_tbNomSalarie";
            this._tbNomSalarie.Size = new System.Drawing.Size(133, 22);
            this._tbNomSalarie.TabIndex = 2;
            this._tbNomSalarie.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            // 
            // _lbCodeSalarie
            // 
            this._lbCodeSalarie.AutoSize = true;
            this._lbCodeSalarie.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbCodeSalarie.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbCodeSalarie.Location = new System.Drawing.Point(15, 12);
            this._lbCodeSalarie.Name = "_lbCodeSalarie";
            this._lbCodeSalarie.Size = new System.Drawing.Size(35, 14);
            this._lbCodeSalarie.TabIndex = 28;
            this._lbCodeSalarie.Text = "Code";
            // 
            // _tbCodeSalarie
            // 
            this._tbCodeSalarie.Enabled = false;
            this._tbCodeSalarie.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbCodeSalarie.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbCodeSalarie.Location = new System.Drawing.Point(145, 7);
            this._tbCodeSalarie.Name = "_tbCodeSalarie";
            this._tbCodeSalarie.Size = new System.Drawing.Size(94, 22);
            this._tbCodeSalarie.TabIndex = 0;
            this._tbCodeSalarie.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            // 
            // _pcEtablissement
            // 
            this._pcEtablissement.Dock = System.Windows.Forms.DockStyle.Top;
            this._pcEtablissement.Location = new System.Drawing.Point(0, 188);
            this._pcEtablissement.Name = "_pcEtablissement";
            // 
            // _pcEtablissement.PnContenu
            // 
            this._pcEtablissement.PnContenu.Controls.Add(this._lbIdEtablissement);
            this._pcEtablissement.PnContenu.Controls.Add(this._tbIdEtablissement);
            this._pcEtablissement.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pcEtablissement.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._pcEtablissement.PnContenu.Name = "Contenu";
            this._pcEtablissement.PnContenu.Size = new System.Drawing.Size(630, 60);
            this._pcEtablissement.Size = new System.Drawing.Size(630, 90);
            this._pcEtablissement.TabIndex = 16;
            this._pcEtablissement.Titre = "Etablissement d\'affectation";
            // 
            // _lbIdEtablissement
            // 
            this._lbIdEtablissement.AutoSize = true;
            this._lbIdEtablissement.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbIdEtablissement.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbIdEtablissement.Location = new System.Drawing.Point(15, 12);
            this._lbIdEtablissement.Name = "_lbIdEtablissement";
            this._lbIdEtablissement.Size = new System.Drawing.Size(142, 14);
            this._lbIdEtablissement.TabIndex = 28;
            this._lbIdEtablissement.Text = "Identifiant établissement";
            // 
            // _tbIdEtablissement
            // 
            this._tbIdEtablissement.Enabled = false;
            this._tbIdEtablissement.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbIdEtablissement.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbIdEtablissement.Location = new System.Drawing.Point(184, 7);
            this._tbIdEtablissement.Name = "_tbIdEtablissement";
            this._tbIdEtablissement.Size = new System.Drawing.Size(150, 22);
            this._tbIdEtablissement.TabIndex = 3;
            this._tbIdEtablissement.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            // 
            // _pcInfosGene
            // 
            this._pcInfosGene.Dock = System.Windows.Forms.DockStyle.Top;
            this._pcInfosGene.Location = new System.Drawing.Point(0, 278);
            this._pcInfosGene.Name = "_pcInfosGene";
            // 
            // _pcInfosGene.PnContenu
            // 
            this._pcInfosGene.PnContenu.Controls.Add(this._lbUniteGestionMSA);
            this._pcInfosGene.PnContenu.Controls.Add(this._tbUniteGestionMSA);
            this._pcInfosGene.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pcInfosGene.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._pcInfosGene.PnContenu.Name = "Contenu";
            this._pcInfosGene.PnContenu.Size = new System.Drawing.Size(630, 60);
            this._pcInfosGene.Size = new System.Drawing.Size(630, 90);
            this._pcInfosGene.TabIndex = 17;
            this._pcInfosGene.Titre = "Information générale";
            // 
            // _lbUniteGestionMSA
            // 
            this._lbUniteGestionMSA.AutoSize = true;
            this._lbUniteGestionMSA.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbUniteGestionMSA.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbUniteGestionMSA.Location = new System.Drawing.Point(15, 12);
            this._lbUniteGestionMSA.Name = "_lbUniteGestionMSA";
            this._lbUniteGestionMSA.Size = new System.Drawing.Size(126, 14);
            this._lbUniteGestionMSA.TabIndex = 28;
            this._lbUniteGestionMSA.Text = "Unité de gestion MSA";
            // 
            // _tbUniteGestionMSA
            // 
            this._tbUniteGestionMSA.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.BindingSource, "UniteGestionMSA", true));
            this._tbUniteGestionMSA.Enabled = false;
            this._tbUniteGestionMSA.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbUniteGestionMSA.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbUniteGestionMSA.Location = new System.Drawing.Point(145, 7);
            this._tbUniteGestionMSA.Name = "_tbUniteGestionMSA";
            this._tbUniteGestionMSA.Size = new System.Drawing.Size(53, 22);
            this._tbUniteGestionMSA.TabIndex = 4;
            this._tbUniteGestionMSA.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            // 
            // FicheMSA_Salarie
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "FicheMSA_Salarie";
            this.Size = new System.Drawing.Size(630, 448);
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.PanelContenuFiche.ResumeLayout(false);
            this._pcInfosSalarie.PnContenu.ResumeLayout(false);
            this._pcInfosSalarie.PnContenu.PerformLayout();
            this._pcInfosSalarie.ResumeLayout(false);
            this._pcEtablissement.PnContenu.ResumeLayout(false);
            this._pcEtablissement.PnContenu.PerformLayout();
            this._pcEtablissement.ResumeLayout(false);
            this._pcInfosGene.PnContenu.ResumeLayout(false);
            this._pcInfosGene.PnContenu.PerformLayout();
            this._pcInfosGene.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _pcInfosSalarie;
        private AlteTra.Desktop.Forms.Tools.PaieLabel _lbPrenom;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbPrenomSalarie;
        private AlteTra.Desktop.Forms.Tools.PaieLabel _lbNomSalarie;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbNomSalarie;
        private AlteTra.Desktop.Forms.Tools.PaieLabel _lbCodeSalarie;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbCodeSalarie;
        private AlteTra.Desktop.Forms.Tools.PaieLabel lb_DateNaissance;
        private AlteTra.Desktop.Forms.Tools.PaieCBDate _cbdDateNaissance;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbIdSalarie;
        private AlteTra.Desktop.Forms.Tools.PaieLabel lb_identifiantSalarie;
        private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _pcEtablissement;
        private AlteTra.Desktop.Forms.Tools.PaieLabel _lbIdEtablissement;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbIdEtablissement;
        private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _pcInfosGene;
        private AlteTra.Desktop.Forms.Tools.PaieLabel _lbUniteGestionMSA;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbUniteGestionMSA;
        private Model.DeclarationMSA.DeclarationDtsMsaSalarie _salarie;
        public Model.DeclarationMSA.DeclarationDtsMsaSalarie Salarie
        {
            get { return _salarie; }
            set
            {
                // Fiche Aller Salariés Salarié
                LigneEnCours = value;
                _salarie = value;
                BindingSource.DataSource = _salarie;
                _initControls();
            }
        }
    }
}
