using Janus.Windows.GridEX;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Report.BindingObjects;

namespace AlteTra.Desktop.Forms.DADSU.Pages
{
    class ListeDADSUs : ListeControl
    {
        #region Constructeurs / Destructeurs
        /// <summary>
        /// Constructeur
        /// </summary>
        public ListeDADSUs()
        {
            InitializeComponent();
            this.Titre = DADSU.ListeDADSU_Titre;
        }


        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être disposées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            Janus.Windows.GridEX.GridEXLayout gridEXLayoutListe = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListeDADSUs));
            ((System.ComponentModel.ISupportInitialize)(this.ListeBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Liste)).BeginInit();
            this.SuspendLayout();
            // 
            // ListeBindingSource
            // 
            this.ListeBindingSource.DataSource = typeof(DADSUBindingObject);
            // 
            // Liste
            // 
            gridEXLayoutListe.LayoutString = resources.GetString("Liste_DesignTimeLayout.LayoutString");
            this.Liste.DesignTimeLayout = gridEXLayoutListe;
            // 
            // ListeDADSUs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ListeDADSUs";
            ((System.ComponentModel.ISupportInitialize)(this.ListeBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Liste)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion


        #region Composants

        private System.ComponentModel.IContainer components;

        #endregion
    }
}
