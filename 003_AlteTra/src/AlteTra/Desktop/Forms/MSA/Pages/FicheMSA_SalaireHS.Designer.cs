namespace AlteTra.Desktop.Forms.MSA.Pages
{
    partial class FicheMSA_SalaireHS
    {
        private System.ComponentModel.IContainer components;
        private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _pcInfosLigneRemuneration;
        private AlteTra.Desktop.Forms.Tools.PaieCBDate _cbdDateFin;
        private AlteTra.Desktop.Forms.Tools.PaieLabel _lbDateFin;
        private AlteTra.Desktop.Forms.Tools.PaieCBDate _cbdDateDebut;
        private AlteTra.Desktop.Forms.Tools.PaieLabel _lbDateDebut;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbHeures1;
        private AlteTra.Desktop.Forms.Tools.PaieLabel _lbHeuresCumulees;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._pcInfosLigneRemuneration = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._lbHeuresCumulees = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._tbHeures1 = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._cbdDateFin = new AlteTra.Desktop.Forms.Tools.PaieCBDate();
            this._lbDateFin = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._cbdDateDebut = new AlteTra.Desktop.Forms.Tools.PaieCBDate();
            this._lbDateDebut = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.PanelContenuFiche.SuspendLayout();
            this._pcInfosLigneRemuneration.PnContenu.SuspendLayout();
            this._pcInfosLigneRemuneration.SuspendLayout();
            this.SuspendLayout();
            // 
            // BindingSource
            // 
            this.BindingSource.DataSource = typeof(AlteTra.Model.DeclarationMSA.DeclarationDtsMsaRemuneration32);
            this.BindingSource.DataSourceType = typeof(AlteTra.Model.DeclarationMSA.DeclarationDtsMsaRemuneration32);
            // 
            // PanelContenuFiche
            // 
            this.PanelContenuFiche.Controls.Add(this._pcInfosLigneRemuneration);
            this.PanelContenuFiche.Size = new System.Drawing.Size(535, 473);
            // 
            // PnPages
            // 
            this.PnPages.Location = new System.Drawing.Point(0, 29);
            this.PnPages.Size = new System.Drawing.Size(535, 0);
            // 
            // _pcInfosLigneRemuneration
            // 
            this._pcInfosLigneRemuneration.Collapsable = false;
            this._pcInfosLigneRemuneration.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pcInfosLigneRemuneration.Location = new System.Drawing.Point(0, 0);
            this._pcInfosLigneRemuneration.Name = "_pcInfosLigneRemuneration";
            // 
            // _pcInfosLigneRemuneration.Contenu
            // 
            this._pcInfosLigneRemuneration.PnContenu.Controls.Add(this._lbHeuresCumulees);
            this._pcInfosLigneRemuneration.PnContenu.Controls.Add(this._tbHeures1);
            this._pcInfosLigneRemuneration.PnContenu.Controls.Add(this._cbdDateFin);
            this._pcInfosLigneRemuneration.PnContenu.Controls.Add(this._lbDateFin);
            this._pcInfosLigneRemuneration.PnContenu.Controls.Add(this._cbdDateDebut);
            this._pcInfosLigneRemuneration.PnContenu.Controls.Add(this._lbDateDebut);
            this._pcInfosLigneRemuneration.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pcInfosLigneRemuneration.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._pcInfosLigneRemuneration.PnContenu.Name = "Contenu";
            this._pcInfosLigneRemuneration.PnContenu.Size = new System.Drawing.Size(535, 443);
            this._pcInfosLigneRemuneration.Size = new System.Drawing.Size(535, 473);
            this._pcInfosLigneRemuneration.TabIndex = 9;
            this._pcInfosLigneRemuneration.Titre = "Heures supplémentaires ou complémentaires par période de paie";
            // 
            // _lbHeuresCumulees
            // 
            this._lbHeuresCumulees.AutoSize = true;
            this._lbHeuresCumulees.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbHeuresCumulees.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._lbHeuresCumulees.Location = new System.Drawing.Point(15, 41);
            this._lbHeuresCumulees.Name = "_lbHeuresCumulees";
            this._lbHeuresCumulees.Size = new System.Drawing.Size(371, 14);
            this._lbHeuresCumulees.TabIndex = 90;
            this._lbHeuresCumulees.Text = "Cumul des nombres d'heures supplémentaires ou complémentaires";
            // 
            // _tbHeures1
            // 
            this._tbHeures1.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbHeures1.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._tbHeures1.Location = new System.Drawing.Point(392, 36);
            this._tbHeures1.Name = "_tbHeures1";
            this._tbHeures1.Size = new System.Drawing.Size(60, 22);
            this._tbHeures1.TabIndex = 4;
            this._tbHeures1.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            // 
            // _cbdDateFin
            // 
            this._cbdDateFin.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2010;
            this._cbdDateFin.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._cbdDateFin.Location = new System.Drawing.Point(368, 11);
            this._cbdDateFin.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this._cbdDateFin.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this._cbdDateFin.Name = "_cbdDateFin";
            this._cbdDateFin.NullButtonText = "Aucune";
            this._cbdDateFin.Size = new System.Drawing.Size(84, 20);
            this._cbdDateFin.TabIndex = 1;
            this._cbdDateFin.TodayButtonText = "Aujourd'hui";
            this._cbdDateFin.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2010;
            // 
            // _lbDateFin
            // 
            this._lbDateFin.AutoSize = true;
            this._lbDateFin.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbDateFin.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._lbDateFin.Location = new System.Drawing.Point(271, 14);
            this._lbDateFin.Name = "_lbDateFin";
            this._lbDateFin.Size = new System.Drawing.Size(85, 14);
            this._lbDateFin.TabIndex = 66;
            this._lbDateFin.Text = "Fin de période";
            // 
            // _cbdDateDebut
            // 
            this._cbdDateDebut.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2010;
            this._cbdDateDebut.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._cbdDateDebut.Location = new System.Drawing.Point(125, 11);
            this._cbdDateDebut.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this._cbdDateDebut.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this._cbdDateDebut.Name = "_cbdDateDebut";
            this._cbdDateDebut.NullButtonText = "Aucune";
            this._cbdDateDebut.Size = new System.Drawing.Size(84, 20);
            this._cbdDateDebut.TabIndex = 0;
            this._cbdDateDebut.TodayButtonText = "Aujourd'hui";
            this._cbdDateDebut.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2010;
            // 
            // _lbDateDebut
            // 
            this._lbDateDebut.AutoSize = true;
            this._lbDateDebut.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbDateDebut.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._lbDateDebut.Location = new System.Drawing.Point(15, 14);
            this._lbDateDebut.Name = "_lbDateDebut";
            this._lbDateDebut.Size = new System.Drawing.Size(104, 14);
            this._lbDateDebut.TabIndex = 38;
            this._lbDateDebut.Text = "Début de période";
            // 
            // FicheMSA_SalaireHS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "FicheMSA_SalaireHS";
            this.Size = new System.Drawing.Size(535, 531);
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.PanelContenuFiche.ResumeLayout(false);
            this._pcInfosLigneRemuneration.PnContenu.ResumeLayout(false);
            this._pcInfosLigneRemuneration.PnContenu.PerformLayout();
            this._pcInfosLigneRemuneration.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
