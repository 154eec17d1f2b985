using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Report.BindingObjects;

namespace AlteTra.Desktop.Forms.DADSU.Pages
{
    class ListeResumeDADSUs : ListeResumeForm
    {
        #region Constructeurs / Destructeurs
        /// <summary>
        /// Constructeur
        /// </summary>
        private ListeResumeDADSUs() : this(owner : null) { }
        public ListeResumeDADSUs(PaieForm owner)
            : base(owner)
        {
            InitializeComponent();
            
            this.Titre = DADSU.ListeResume_DADSU_Titre;
            this.Texte = DADSU.ListeResume_DADSU_Texte;
            this.Image = DADSU.ListeResume_DADSU_Logo;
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
            this.listeDADSUs = new ListeDADSUs();
            this.resumeDADSU = new ResumeDADSU();
            ((System.ComponentModel.ISupportInitialize)(this.ListeResumeBindingSource)).BeginInit();
            this.splitContainerListeFiche.Panel1.SuspendLayout();
            this.splitContainerListeFiche.Panel2.SuspendLayout();
            this.splitContainerListeFiche.SuspendLayout();
            this.SuspendLayout();
            // 
            // ListeResumeBindingSource
            // 
            this.ListeResumeBindingSource.DataSource = typeof(DADSUBindingObject);
            // 
            // splitContainerListeFiche.Panel1
            // 
            this.splitContainerListeFiche.Panel1.Controls.Add(this.listeDADSUs);
            // 
            // splitContainerListeFiche.Panel2
            // 
            this.splitContainerListeFiche.Panel2.Controls.Add(this.resumeDADSU);
            // 
            // listeDADSUs
            // 
            this.listeDADSUs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listeDADSUs.Location = new System.Drawing.Point(0, 0);
            this.listeDADSUs.Name = "listeDADSUs";
            this.listeDADSUs.Size = new System.Drawing.Size(180, 401);
            this.listeDADSUs.TabIndex = 1;
            // 
            // resumeDADSU
            // 
            this.resumeDADSU.Dock = System.Windows.Forms.DockStyle.Fill;
            this.resumeDADSU.Location = new System.Drawing.Point(0, 0);
            this.resumeDADSU.Name = "resumeDADSU";
            this.resumeDADSU.Size = new System.Drawing.Size(359, 401);
            this.resumeDADSU.TabIndex = 1;
            // 
            // ListeResumeDADSUs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(779, 501);
            this.Name = "ListeResumeDADSUs";
            this.Text = "ListeResumeDADSUs";
            ((System.ComponentModel.ISupportInitialize)(this.ListeResumeBindingSource)).EndInit();
            this.splitContainerListeFiche.Panel1.ResumeLayout(false);
            this.splitContainerListeFiche.Panel2.ResumeLayout(false);
            this.splitContainerListeFiche.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion


        #region Composants

        private System.ComponentModel.IContainer components;
        private ListeDADSUs listeDADSUs;
        private ResumeDADSU resumeDADSU;

        #endregion
    }
}
