namespace AlteTra.Desktop.Forms.Dossier.Pages
{
    partial class ListeRubriques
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
            if (disposing && ( components != null ))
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
            Janus.Windows.GridEX.GridEXLayout Liste_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListeRubriques));
            ((System.ComponentModel.ISupportInitialize)( this.ListeBindingSource )).BeginInit();
            ((System.ComponentModel.ISupportInitialize)( this.Liste )).BeginInit();
            this.SuspendLayout();
            // 
            // ListeBindingSource
            // 
            this.ListeBindingSource.DataSource = typeof(AlteTra.Report.BindingObjects.RubriqueBindingObject);
            this.ListeBindingSource.DataSourceType = typeof(AlteTra.Report.BindingObjects.RubriqueBindingObject);
            // 
            // Liste
            // 
            Liste_DesignTimeLayout.LayoutString = resources.GetString("Liste_DesignTimeLayout.LayoutString");
            this.Liste.DesignTimeLayout = Liste_DesignTimeLayout;
            this.Liste.RowFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)( 238 )))), ((int)(((byte)( 236 )))), ((int)(((byte)( 234 )))));
            // 
            // ListeRubriques
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ListeRubriques";
            ((System.ComponentModel.ISupportInitialize)( this.ListeBindingSource )).EndInit();
            ((System.ComponentModel.ISupportInitialize)( this.Liste )).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
