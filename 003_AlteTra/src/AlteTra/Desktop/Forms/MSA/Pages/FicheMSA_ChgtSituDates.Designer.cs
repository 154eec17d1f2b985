namespace AlteTra.Desktop.Forms.MSA.Pages
{
    internal partial class FicheMSA_ChgtSituDates
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components;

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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout _cbCodeRuptureContrat_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FicheMSA_ChgtSituDates));
            this._pcChgtSituDates = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._cbCodeRuptureContrat = new AlteTra.Desktop.Forms.Tools.PaieCBListe();
            this._lbCodeRuptureContrat = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._tbCodeRuptureContrat = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._dpDateFinActivite = new AlteTra.Desktop.Forms.Tools.PaieCBDate();
            this._lbDateFinActivite = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._dpDateDebutActivite = new AlteTra.Desktop.Forms.Tools.PaieCBDate();
            this._lbDateDebutActivite = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.PanelContenuFiche.SuspendLayout();
            this._pcChgtSituDates.PnContenu.SuspendLayout();
            this._pcChgtSituDates.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cbCodeRuptureContrat)).BeginInit();
            this.SuspendLayout();
            // 
            // BindingSource
            // 
            this.BindingSource.DataSource = typeof(AlteTra.Model.DeclarationMSA.DeclarationDtsMsaChgtSitu_DatesActivite);
            this.BindingSource.DataSourceType = typeof(AlteTra.Model.DeclarationMSA.DeclarationDtsMsaChgtSitu_DatesActivite);
            // 
            // PnTools
            // 
            this.PnTools.Size = new System.Drawing.Size(662, 29);
            // 
            // PanelContenuFiche
            // 
            this.PanelContenuFiche.Controls.Add(this._pcChgtSituDates);
            this.PanelContenuFiche.Size = new System.Drawing.Size(662, 173);
            // 
            // PnPages
            // 
            this.PnPages.Location = new System.Drawing.Point(0, 29);
            this.PnPages.Size = new System.Drawing.Size(662, 0);
            // 
            // _pcChgtSituDates
            // 
            this._pcChgtSituDates.Collapsable = false;
            this._pcChgtSituDates.Dock = System.Windows.Forms.DockStyle.Top;
            this._pcChgtSituDates.Location = new System.Drawing.Point(0, 0);
            this._pcChgtSituDates.Name = "_pcChgtSituDates";
            // 
            // _pcChgtSituDates.Contenu
            // 
            this._pcChgtSituDates.PnContenu.Controls.Add(this._cbCodeRuptureContrat);
            this._pcChgtSituDates.PnContenu.Controls.Add(this._lbCodeRuptureContrat);
            this._pcChgtSituDates.PnContenu.Controls.Add(this._tbCodeRuptureContrat);
            this._pcChgtSituDates.PnContenu.Controls.Add(this._dpDateFinActivite);
            this._pcChgtSituDates.PnContenu.Controls.Add(this._lbDateFinActivite);
            this._pcChgtSituDates.PnContenu.Controls.Add(this._dpDateDebutActivite);
            this._pcChgtSituDates.PnContenu.Controls.Add(this._lbDateDebutActivite);
            this._pcChgtSituDates.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pcChgtSituDates.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._pcChgtSituDates.PnContenu.Name = "Contenu";
            this._pcChgtSituDates.PnContenu.Size = new System.Drawing.Size(662, 95);
            this._pcChgtSituDates.Size = new System.Drawing.Size(662, 125);
            this._pcChgtSituDates.TabIndex = 23;
            this._pcChgtSituDates.Titre = "Evolution de situation : Dates d'activité (Embauche et départ)";
            // 
            // _cbCodeRuptureContrat
            // 
            this._cbCodeRuptureContrat.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCBListe.PaieStyle.None;
            this._cbCodeRuptureContrat.DataSourceExterne = null;
            _cbCodeRuptureContrat_DesignTimeLayout.LayoutString = resources.GetString("_cbCodeRuptureContrat_DesignTimeLayout.LayoutString");
            this._cbCodeRuptureContrat.DesignTimeLayout = _cbCodeRuptureContrat_DesignTimeLayout;
            this._cbCodeRuptureContrat.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbCodeRuptureContrat.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._cbCodeRuptureContrat.Location = new System.Drawing.Point(233, 64);
            this._cbCodeRuptureContrat.Name = "_cbCodeRuptureContrat";
            this._cbCodeRuptureContrat.SelectedIndex = -1;
            this._cbCodeRuptureContrat.SelectedItem = null;
            this._cbCodeRuptureContrat.Size = new System.Drawing.Size(60, 22);
            this._cbCodeRuptureContrat.TabIndex = 2;
            this._cbCodeRuptureContrat.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            // 
            // _lbCodeRuptureContrat
            // 
            this._lbCodeRuptureContrat.AutoSize = true;
            this._lbCodeRuptureContrat.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbCodeRuptureContrat.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbCodeRuptureContrat.Location = new System.Drawing.Point(15, 67);
            this._lbCodeRuptureContrat.Name = "_lbCodeRuptureContrat";
            this._lbCodeRuptureContrat.Size = new System.Drawing.Size(212, 14);
            this._lbCodeRuptureContrat.TabIndex = 40;
            this._lbCodeRuptureContrat.Text = "Motif de rupture du contrat de travail";
            // 
            // _tbCodeRuptureContrat
            // 
            this._tbCodeRuptureContrat.CbAssocie = this._cbCodeRuptureContrat;
            this._tbCodeRuptureContrat.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.BindingSource, "MotifRuptureContratTravail", true));
            this._tbCodeRuptureContrat.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbCodeRuptureContrat.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbCodeRuptureContrat.Location = new System.Drawing.Point(328, 65);
            this._tbCodeRuptureContrat.Name = "_tbCodeRuptureContrat";
            this._tbCodeRuptureContrat.Size = new System.Drawing.Size(317, 22);
            this._tbCodeRuptureContrat.TabIndex = 3;
            this._tbCodeRuptureContrat.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            // 
            // _dpDateFinActivite
            // 
            this._dpDateFinActivite.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2010;
            this._dpDateFinActivite.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._dpDateFinActivite.Location = new System.Drawing.Point(233, 39);
            this._dpDateFinActivite.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this._dpDateFinActivite.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this._dpDateFinActivite.Name = "_dpDateFinActivite";
            this._dpDateFinActivite.Nullable = true;
            this._dpDateFinActivite.NullButtonText = "Aucune";
            this._dpDateFinActivite.Size = new System.Drawing.Size(84, 20);
            this._dpDateFinActivite.TabIndex = 1;
            this._dpDateFinActivite.TodayButtonText = "Aujourd'hui";
            this._dpDateFinActivite.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2010;
            // 
            // _lbDateFinActivite
            // 
            this._lbDateFinActivite.AutoSize = true;
            this._lbDateFinActivite.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbDateFinActivite.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbDateFinActivite.Location = new System.Drawing.Point(15, 42);
            this._lbDateFinActivite.Name = "_lbDateFinActivite";
            this._lbDateFinActivite.Size = new System.Drawing.Size(121, 14);
            this._lbDateFinActivite.TabIndex = 24;
            this._lbDateFinActivite.Text = "Date de fin d'activité";
            // 
            // _dpDateDebutActivite
            // 
            this._dpDateDebutActivite.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2010;
            this._dpDateDebutActivite.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._dpDateDebutActivite.Location = new System.Drawing.Point(233, 13);
            this._dpDateDebutActivite.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this._dpDateDebutActivite.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this._dpDateDebutActivite.Name = "_dpDateDebutActivite";
            this._dpDateDebutActivite.Nullable = true;
            this._dpDateDebutActivite.NullButtonText = "Aucune";
            this._dpDateDebutActivite.Size = new System.Drawing.Size(84, 20);
            this._dpDateDebutActivite.TabIndex = 0;
            this._dpDateDebutActivite.TodayButtonText = "Aujourd'hui";
            this._dpDateDebutActivite.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2010;
            // 
            // _lbDateDebutActivite
            // 
            this._lbDateDebutActivite.AutoSize = true;
            this._lbDateDebutActivite.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbDateDebutActivite.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbDateDebutActivite.Location = new System.Drawing.Point(15, 16);
            this._lbDateDebutActivite.Name = "_lbDateDebutActivite";
            this._lbDateDebutActivite.Size = new System.Drawing.Size(141, 14);
            this._lbDateDebutActivite.TabIndex = 22;
            this._lbDateDebutActivite.Text = "Date de début d'activité";
            // 
            // FicheMSA_ChgtSituDates
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "FicheMSA_ChgtSituDates";
            this.Size = new System.Drawing.Size(662, 231);
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.PanelContenuFiche.ResumeLayout(false);
            this._pcChgtSituDates.PnContenu.ResumeLayout(false);
            this._pcChgtSituDates.PnContenu.PerformLayout();
            this._pcChgtSituDates.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._cbCodeRuptureContrat)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _pcChgtSituDates;
        private AlteTra.Desktop.Forms.Tools.PaieCBDate _dpDateFinActivite;
        private AlteTra.Desktop.Forms.Tools.PaieLabel _lbDateFinActivite;
        private AlteTra.Desktop.Forms.Tools.PaieCBDate _dpDateDebutActivite;
        private AlteTra.Desktop.Forms.Tools.PaieLabel _lbDateDebutActivite;
        private AlteTra.Desktop.Forms.Tools.PaieCBListe _cbCodeRuptureContrat;
        private AlteTra.Desktop.Forms.Tools.PaieLabel _lbCodeRuptureContrat;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbCodeRuptureContrat;
    }
}
