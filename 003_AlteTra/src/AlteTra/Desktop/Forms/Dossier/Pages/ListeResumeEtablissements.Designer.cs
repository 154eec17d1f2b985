namespace AlteTra.Desktop.Forms.Dossier.Pages
{
    partial class ListeResumeEtablissements
    {
        /// <summary> 
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Code généré par le Concepteur de composants

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.listeEtablissements = new AlteTra.Desktop.Forms.Dossier.Pages.ListeEtablissements();
            this.resumeEtablissement = new AlteTra.Desktop.Forms.Dossier.Pages.ResumeEtablissement();
            ((System.ComponentModel.ISupportInitialize)( this.ListeResumeBindingSource )).BeginInit();
            this.splitContainerListeFiche.Panel1.SuspendLayout();
            this.splitContainerListeFiche.Panel2.SuspendLayout();
            this.splitContainerListeFiche.SuspendLayout();
            this.SuspendLayout();
            // 
            // ListeResumeBindingSource
            // 
            this.ListeResumeBindingSource.DataSource = typeof(AlteTra.Report.BindingObjects.EtablissementBindingObject);
            this.ListeResumeBindingSource.DataSourceType = typeof(AlteTra.Report.BindingObjects.EtablissementBindingObject);
            // 
            // splitContainerListeFiche.Panel1
            // 
            this.splitContainerListeFiche.Panel1.Controls.Add(this.listeEtablissements);
            // 
            // splitContainerListeFiche.Panel2
            // 
            this.splitContainerListeFiche.Panel2.Controls.Add(this.resumeEtablissement);
            // 
            // listeEtablissements
            // 
            this.listeEtablissements.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)( 238 )))), ((int)(((byte)( 236 )))), ((int)(((byte)( 234 )))));
            this.listeEtablissements.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listeEtablissements.Location = new System.Drawing.Point(0, 0);
            this.listeEtablissements.Name = "listeEtablissements";
            this.listeEtablissements.Size = new System.Drawing.Size(259, 420);
            this.listeEtablissements.TabIndex = 0;
            // 
            // resumeEtablissement
            // 
            this.resumeEtablissement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.resumeEtablissement.Location = new System.Drawing.Point(0, 0);
            this.resumeEtablissement.Name = "resumeEtablissement";
            this.resumeEtablissement.Size = new System.Drawing.Size(518, 420);
            this.resumeEtablissement.TabIndex = 0;
            // 
            // ListeResumeEtablissements
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(779, 501);
            this.Name = "ListeResumeEtablissements";
            this.Text = "ListeResumeEtablissements";
            ((System.ComponentModel.ISupportInitialize)( this.ListeResumeBindingSource )).EndInit();
            this.splitContainerListeFiche.Panel1.ResumeLayout(false);
            this.splitContainerListeFiche.Panel2.ResumeLayout(false);
            this.splitContainerListeFiche.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private AlteTra.Desktop.Forms.Dossier.Pages.ListeEtablissements listeEtablissements;
        private AlteTra.Desktop.Forms.Dossier.Pages.ResumeEtablissement resumeEtablissement;
    }
}
