namespace AlteTra.Desktop.Forms.MSA.Pages
{
    partial class FicheMSA_ChgtSituSuspension
    {
        /// <summary> 
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Composant.
        /// </summary>
        private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _pcSuspension;
        private AlteTra.Desktop.Forms.Tools.PaieLabel _lbCodeSuspension;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbCodeSuspensionContrat;
        private AlteTra.Desktop.Forms.Tools.PaieCBDate _dpDateFinSuspensionContrat;
        private AlteTra.Desktop.Forms.Tools.PaieLabel _lbDateFinSuspensionContrat;
        private AlteTra.Desktop.Forms.Tools.PaieCBDate _dpDateDebutSuspensionContrat;
        private AlteTra.Desktop.Forms.Tools.PaieLabel _lbDateDebutSuspensionContrat;
        private AlteTra.Desktop.Forms.Tools.PaieCBListe _cbCodeSuspensionContrat;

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
            Janus.Windows.GridEX.GridEXLayout _cbCodeSuspensionContrat_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FicheMSA_ChgtSituSuspension));
            this._pcSuspension = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._cbCodeSuspensionContrat = new AlteTra.Desktop.Forms.Tools.PaieCBListe();
            this._lbCodeSuspension = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._tbCodeSuspensionContrat = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._dpDateFinSuspensionContrat = new AlteTra.Desktop.Forms.Tools.PaieCBDate();
            this._lbDateFinSuspensionContrat = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._dpDateDebutSuspensionContrat = new AlteTra.Desktop.Forms.Tools.PaieCBDate();
            this._lbDateDebutSuspensionContrat = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.PanelContenuFiche.SuspendLayout();
            this._pcSuspension.PnContenu.SuspendLayout();
            this._pcSuspension.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cbCodeSuspensionContrat)).BeginInit();
            this.SuspendLayout();
            this.BindingSource.DataSource = typeof(AlteTra.Model.DeclarationMSA.DeclarationDtsMsaChgtSitu_SuspensionContrat);
            this.BindingSource.DataSourceType = typeof(AlteTra.Model.DeclarationMSA.DeclarationDtsMsaChgtSitu_SuspensionContrat);
            this.PnTools.Size = new System.Drawing.Size(699, 29);
            this.PanelContenuFiche.Controls.Add(this._pcSuspension);
            this.PanelContenuFiche.Size = new System.Drawing.Size(699, 186);
            this.PnPages.Location = new System.Drawing.Point(0, 29);
            this.PnPages.Size = new System.Drawing.Size(699, 0);
            //
            // _pcSuspension
            //
            this._pcSuspension.Dock = System.Windows.Forms.DockStyle.Top;
            this._pcSuspension.Location = new System.Drawing.Point(0, 0);
            this._pcSuspension.Name = "_pcSuspension";
            this._pcSuspension.PnContenu.Controls.Add(this._cbCodeSuspensionContrat);
            this._pcSuspension.PnContenu.Controls.Add(this._lbCodeSuspension);
            this._pcSuspension.PnContenu.Controls.Add(this._tbCodeSuspensionContrat);
            this._pcSuspension.PnContenu.Controls.Add(this._dpDateFinSuspensionContrat);
            this._pcSuspension.PnContenu.Controls.Add(this._lbDateFinSuspensionContrat);
            this._pcSuspension.PnContenu.Controls.Add(this._dpDateDebutSuspensionContrat);
            this._pcSuspension.PnContenu.Controls.Add(this._lbDateDebutSuspensionContrat);
            this._pcSuspension.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pcSuspension.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._pcSuspension.PnContenu.Name = "Contenu";
            this._pcSuspension.PnContenu.Size = new System.Drawing.Size(699, 92);
            this._pcSuspension.Size = new System.Drawing.Size(699, 122);
            this._pcSuspension.TabIndex = 35;
            this._pcSuspension.Titre = "Evolution de situation : Suspension de contrat de travail";
            //
            // _cbCodeSuspensionContrat
            //
            this._cbCodeSuspensionContrat.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCBListe.PaieStyle.None;
            this._cbCodeSuspensionContrat.DataSourceExterne = null;
            _cbCodeSuspensionContrat_DesignTimeLayout.LayoutString = resources.GetString("_cbCodeSuspensionContrat_DesignTimeLayout.LayoutString");
            this._cbCodeSuspensionContrat.DesignTimeLayout = _cbCodeSuspensionContrat_DesignTimeLayout;
            this._cbCodeSuspensionContrat.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbCodeSuspensionContrat.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._cbCodeSuspensionContrat.Location = new System.Drawing.Point(199, 59);
            this._cbCodeSuspensionContrat.Name = "_cbCodeSuspensionContrat";
            this._cbCodeSuspensionContrat.SelectedIndex = -1;
            this._cbCodeSuspensionContrat.SelectedItem = null;
            this._cbCodeSuspensionContrat.Size = new System.Drawing.Size(60, 22);
            this._cbCodeSuspensionContrat.TabIndex = 38;
            this._cbCodeSuspensionContrat.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            //
            // _lbCodeSuspension
            //
            this._lbCodeSuspension.AutoSize = true;
            this._lbCodeSuspension.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbCodeSuspension.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbCodeSuspension.Location = new System.Drawing.Point(15, 62);
            this._lbCodeSuspension.Name = "_lbCodeSuspension";
            this._lbCodeSuspension.Size = new System.Drawing.Size(160, 14);
            this._lbCodeSuspension.TabIndex = 37;
            this._lbCodeSuspension.Text = "Code suspension de contrat";
            //
            // _tbCodeSuspensionContrat
            //
            this._tbCodeSuspensionContrat.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.BindingSource, "CodeSuspension", true));
            this._tbCodeSuspensionContrat.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbCodeSuspensionContrat.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbCodeSuspensionContrat.Location = new System.Drawing.Point(265, 60);
            this._tbCodeSuspensionContrat.Name = "_tbCodeSuspensionContrat";
            this._tbCodeSuspensionContrat.Size = new System.Drawing.Size(419, 22);
            this._tbCodeSuspensionContrat.TabIndex = 2;
            this._tbCodeSuspensionContrat.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            //
            // _dpDateFinSuspensionContrat
            //
            this._dpDateFinSuspensionContrat.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            this._dpDateFinSuspensionContrat.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._dpDateFinSuspensionContrat.Location = new System.Drawing.Point(199, 36);
            this._dpDateFinSuspensionContrat.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this._dpDateFinSuspensionContrat.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this._dpDateFinSuspensionContrat.Name = "_dpDateFinSuspensionContrat";
            this._dpDateFinSuspensionContrat.NullButtonText = "Aucune";
            this._dpDateFinSuspensionContrat.Size = new System.Drawing.Size(84, 20);
            this._dpDateFinSuspensionContrat.TabIndex = 1;
            this._dpDateFinSuspensionContrat.TodayButtonText = "Aujourd\'hui";
            this._dpDateFinSuspensionContrat.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            //
            // _lbDateFinSuspensionContrat
            //
            this._lbDateFinSuspensionContrat.AutoSize = true;
            this._lbDateFinSuspensionContrat.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbDateFinSuspensionContrat.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbDateFinSuspensionContrat.Location = new System.Drawing.Point(15, 39);
            this._lbDateFinSuspensionContrat.Name = "_lbDateFinSuspensionContrat";
            this._lbDateFinSuspensionContrat.Size = new System.Drawing.Size(103, 14);
            this._lbDateFinSuspensionContrat.TabIndex = 34;
            this._lbDateFinSuspensionContrat.Text = "Fin de suspension";
            //
            // _dpDateDebutSuspensionContrat
            //
            this._dpDateDebutSuspensionContrat.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            this._dpDateDebutSuspensionContrat.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._dpDateDebutSuspensionContrat.Location = new System.Drawing.Point(199, 13);
            this._dpDateDebutSuspensionContrat.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this._dpDateDebutSuspensionContrat.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this._dpDateDebutSuspensionContrat.Name = "_dpDateDebutSuspensionContrat";
            this._dpDateDebutSuspensionContrat.NullButtonText = "Aucune";
            this._dpDateDebutSuspensionContrat.Size = new System.Drawing.Size(84, 20);
            this._dpDateDebutSuspensionContrat.TabIndex = 0;
            this._dpDateDebutSuspensionContrat.TodayButtonText = "Aujourd\'hui";
            this._dpDateDebutSuspensionContrat.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            //
            // _lbDateDebutSuspensionContrat
            //
            this._lbDateDebutSuspensionContrat.AutoSize = true;
            this._lbDateDebutSuspensionContrat.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbDateDebutSuspensionContrat.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbDateDebutSuspensionContrat.Location = new System.Drawing.Point(15, 16);
            this._lbDateDebutSuspensionContrat.Name = "_lbDateDebutSuspensionContrat";
            this._lbDateDebutSuspensionContrat.Size = new System.Drawing.Size(122, 14);
            this._lbDateDebutSuspensionContrat.TabIndex = 32;
            this._lbDateDebutSuspensionContrat.Text = "Début de suspension";
            //
            // FicheMSA_ChgtSituSuspension
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "FicheMSA_ChgtSituSuspension";
            this.Size = new System.Drawing.Size(699, 244);
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.PanelContenuFiche.ResumeLayout(false);
            this._pcSuspension.PnContenu.ResumeLayout(false);
            this._pcSuspension.PnContenu.PerformLayout();
            this._pcSuspension.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._cbCodeSuspensionContrat)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
