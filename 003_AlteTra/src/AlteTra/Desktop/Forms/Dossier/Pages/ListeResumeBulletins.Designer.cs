namespace AlteTra.Desktop.Forms.Dossier.Pages
{
    partial class ListeResumeBulletins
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
            this.listeBulletins = new AlteTra.Desktop.Forms.Dossier.Pages.ListeBulletins();
            this.resumeBulletin = new AlteTra.Desktop.Forms.Dossier.Pages.ResumeBulletin();
            ((System.ComponentModel.ISupportInitialize)( this.ListeResumeBindingSource )).BeginInit();
            this.splitContainerListeFiche.Panel1.SuspendLayout();
            this.splitContainerListeFiche.Panel2.SuspendLayout();
            this.splitContainerListeFiche.SuspendLayout();
            this.SuspendLayout();
            // 
            // ListeResumeBindingSource
            // 
            this.ListeResumeBindingSource.DataSource = typeof(AlteTra.Report.BindingObjects.BulletinBindingObject);
            this.ListeResumeBindingSource.DataSourceType = typeof(AlteTra.Report.BindingObjects.BulletinBindingObject);
            // 
            // splitContainerListeFiche.Panel1
            // 
            this.splitContainerListeFiche.Panel1.Controls.Add(this.listeBulletins);
            // 
            // splitContainerListeFiche.Panel2
            // 
            this.splitContainerListeFiche.Panel2.Controls.Add(this.resumeBulletin);
            // 
            // listeBulletins
            // 
            this.listeBulletins.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)( 238 )))), ((int)(((byte)( 236 )))), ((int)(((byte)( 234 )))));
            this.listeBulletins.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listeBulletins.Location = new System.Drawing.Point(0, 0);
            this.listeBulletins.Name = "listeBulletins";
            this.listeBulletins.Size = new System.Drawing.Size(259, 420);
            this.listeBulletins.TabIndex = 0;
            // 
            // resumeBulletin
            // 
            this.resumeBulletin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.resumeBulletin.Location = new System.Drawing.Point(0, 0);
            this.resumeBulletin.Name = "resumeBulletin";
            this.resumeBulletin.Size = new System.Drawing.Size(518, 420);
            this.resumeBulletin.TabIndex = 0;
            // 
            // ListeResumeBulletins
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(779, 501);
            this.Name = "ListeResumeBulletins";
            this.Text = "ListeResumeBulletins";
            ((System.ComponentModel.ISupportInitialize)( this.ListeResumeBindingSource )).EndInit();
            this.splitContainerListeFiche.Panel1.ResumeLayout(false);
            this.splitContainerListeFiche.Panel2.ResumeLayout(false);
            this.splitContainerListeFiche.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private AlteTra.Desktop.Forms.Dossier.Pages.ListeBulletins listeBulletins;
        private AlteTra.Desktop.Forms.Dossier.Pages.ResumeBulletin resumeBulletin;
    }
}
