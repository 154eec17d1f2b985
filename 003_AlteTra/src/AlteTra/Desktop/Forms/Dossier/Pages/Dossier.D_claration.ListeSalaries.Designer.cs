namespace AlteTra.Desktop.Forms.Dossier.Pages
{
    internal class ListeSalaries : AlteTra.Desktop.Forms.Tools.ListeControl
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Constructeur

        /// <summary>
        /// Initialize a new instance of the ListeSalaries
        /// </summary>
        public ListeSalaries()
        {
            InitializeComponent();
            Titre = Dossier.ListeSalaries_Titre;
            Ecran = typeof(FicheSalarie);
        }

        #endregion

        #region Dispose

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

        #endregion

        #region Génération du composant

        #region Designer generated code

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            Janus.Windows.GridEX.GridEXLayout Liste_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.Common.Layouts.JanusLayoutReference Liste_DesignTimeLayout_Reference_0 = new Janus.Windows.Common.Layouts.JanusLayoutReference("GridEXLayoutData.RootTable.Columns.Column0.Image");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListeSalaries));
            ((System.ComponentModel.ISupportInitialize)(this.ListeBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Liste)).BeginInit();
            this.SuspendLayout();
            // 
            // ListeBindingSource
            // 
            this.ListeBindingSource.DataSource = typeof(AlteTra.Report.BindingObjects.SalarieBindingObject);
            // 
            // Liste_DesignTimeLayout
            // 
            Liste_DesignTimeLayout_Reference_0.Instance = resources.GetObject("Liste_DesignTimeLayout_Reference_0.Instance");
            Liste_DesignTimeLayout.LayoutReferences.AddRange(new Janus.Windows.Common.Layouts.JanusLayoutReference[] {
            Liste_DesignTimeLayout_Reference_0});
            Liste_DesignTimeLayout.LayoutString = resources.GetString("Liste_DesignTimeLayout.LayoutString");
            this.Liste.DesignTimeLayout = Liste_DesignTimeLayout;
            // 
            // ListeSalaries
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ListeSalaries";
            ((System.ComponentModel.ISupportInitialize)(this.ListeBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Liste)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
