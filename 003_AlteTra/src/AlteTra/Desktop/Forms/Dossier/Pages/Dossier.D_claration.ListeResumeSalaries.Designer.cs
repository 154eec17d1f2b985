namespace AlteTra.Desktop.Forms.Dossier.Pages
{
    internal class ListeResumeSalaries : AlteTra.Desktop.Forms.Tools.ListeResumeForm
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private ResumeSalarie resumeSalarie;
        private ListeSalaries listeSalaries;


        #region Constructeur

        /// <summary>
        /// Générer le constructeur vide de la page afin de bloquer le concepteur.
        /// La liaison n'étant réalisée qu'avec un ScreenIdentificator il faut un contructeur 'non vide' pour ne pas empêcher le concepteur.
        /// </summary>
        private ListeResumeSalaries()
            : this(null)
        {
        }

        /// <summary>
        /// Initialize a new instance of the ListeResumeSalaries
        /// </summary>
        public ListeResumeSalaries(AlteTra.Desktop.Forms.Tools.Controls.PaieForm owner)
            : base(owner)
        {
            InitializeComponent();
            Titre = Dossier.ListeResume_Salaries_Titre;
            Texte = Dossier.ListeResume_Salaries_Texte;
            Image = Dossier.ListeResume_Salaries_Logo;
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
            this.resumeSalarie = new AlteTra.Desktop.Forms.Dossier.Pages.ResumeSalarie();
            this.listeSalaries = new AlteTra.Desktop.Forms.Dossier.Pages.ListeSalaries();
            ((System.ComponentModel.ISupportInitialize)(this.ListeResumeBindingSource)).BeginInit();
            this.splitContainerListeFiche.Panel1.SuspendLayout();
            this.splitContainerListeFiche.Panel2.SuspendLayout();
            this.splitContainerListeFiche.SuspendLayout();
            this.SuspendLayout();
            // 
            // ListeResumeBindingSource
            // 
            this.ListeResumeBindingSource.DataSource = typeof(AlteTra.Report.BindingObjects.SalarieBindingObject);
            // 
            // splitContainerListeFiche
            // 
            this.splitContainerListeFiche.IsSplitterFixed = true;
            // 
            // splitContainerListeFiche.Panel1
            // 
            this.splitContainerListeFiche.Panel1.Controls.Add(this.listeSalaries);
            // 
            // splitContainerListeFiche.Panel2
            // 
            this.splitContainerListeFiche.Panel2.Controls.Add(this.resumeSalarie);
            this.splitContainerListeFiche.SplitterDistance = 200;
            // 
            // resumeSalarie
            // 
            this.resumeSalarie.Dock = System.Windows.Forms.DockStyle.Fill;
            this.resumeSalarie.Location = new System.Drawing.Point(0, 0);
            this.resumeSalarie.Name = "resumeSalarie";
            this.resumeSalarie.Size = new System.Drawing.Size(339, 401);
            this.resumeSalarie.TabIndex = 0;
            // 
            // listeSalaries
            // 
            this.listeSalaries.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listeSalaries.Location = new System.Drawing.Point(0, 0);
            this.listeSalaries.Name = "listeSalaries";
            this.listeSalaries.Size = new System.Drawing.Size(200, 401);
            this.listeSalaries.TabIndex = 0;
            // 
            // ListeResumeSalaries
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(779, 501);
            this.Name = "ListeResumeSalaries";
            this.Text = "ListeResumeSalaries";
            ((System.ComponentModel.ISupportInitialize)(this.ListeResumeBindingSource)).EndInit();
            this.splitContainerListeFiche.Panel1.ResumeLayout(false);
            this.splitContainerListeFiche.Panel2.ResumeLayout(false);
            this.splitContainerListeFiche.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
