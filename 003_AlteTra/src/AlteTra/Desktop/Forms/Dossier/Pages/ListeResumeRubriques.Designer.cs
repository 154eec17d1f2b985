namespace AlteTra.Desktop.Forms.Dossier.Pages
{
    partial class ListeResumeRubriques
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
            this.listeRubriques = new AlteTra.Desktop.Forms.Dossier.Pages.ListeRubriques();
            this.resumeRubrique = new AlteTra.Desktop.Forms.Dossier.Pages.ResumeRubrique();
            ((System.ComponentModel.ISupportInitialize)( this.ListeResumeBindingSource )).BeginInit();
            this.splitContainerListeFiche.Panel1.SuspendLayout();
            this.splitContainerListeFiche.Panel2.SuspendLayout();
            this.splitContainerListeFiche.SuspendLayout();
            this.SuspendLayout();
            // 
            // ListeResumeBindingSource
            // 
            this.ListeResumeBindingSource.DataSource = typeof(AlteTra.Report.BindingObjects.RubriqueBindingObject);
            this.ListeResumeBindingSource.DataSourceType = typeof(AlteTra.Report.BindingObjects.RubriqueBindingObject);
            // 
            // splitContainerListeFiche.Panel1
            // 
            this.splitContainerListeFiche.Panel1.Controls.Add(this.listeRubriques);
            // 
            // splitContainerListeFiche.Panel2
            // 
            this.splitContainerListeFiche.Panel2.Controls.Add(this.resumeRubrique);
            // 
            // listeRubriques
            // 
            this.listeRubriques.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)( 238 )))), ((int)(((byte)( 236 )))), ((int)(((byte)( 234 )))));
            this.listeRubriques.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listeRubriques.Location = new System.Drawing.Point(0, 0);
            this.listeRubriques.Name = "listeRubriques";
            this.listeRubriques.Size = new System.Drawing.Size(259, 420);
            this.listeRubriques.TabIndex = 0;
            // 
            // resumeRubrique
            // 
            this.resumeRubrique.Dock = System.Windows.Forms.DockStyle.Fill;
            this.resumeRubrique.Location = new System.Drawing.Point(0, 0);
            this.resumeRubrique.Name = "resumeRubrique";
            this.resumeRubrique.Size = new System.Drawing.Size(518, 420);
            this.resumeRubrique.TabIndex = 0;
            // 
            // ListeResumeRubriques
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(779, 501);
            this.Name = "ListeResumeRubriques";
            this.Text = "ListeResumeRubriques";
            ((System.ComponentModel.ISupportInitialize)( this.ListeResumeBindingSource )).EndInit();
            this.splitContainerListeFiche.Panel1.ResumeLayout(false);
            this.splitContainerListeFiche.Panel2.ResumeLayout(false);
            this.splitContainerListeFiche.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private AlteTra.Desktop.Forms.Dossier.Pages.ListeRubriques listeRubriques;
        private AlteTra.Desktop.Forms.Dossier.Pages.ResumeRubrique resumeRubrique;
    }
}
