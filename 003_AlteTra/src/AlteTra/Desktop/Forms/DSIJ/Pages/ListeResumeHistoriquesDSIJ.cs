/*
 * Builds the DSIJ history page on the inherited list-and-summary form. A list control is docked in
 * the left panel of the split container and a summary control in the right. The binding source is
 * typed to the report DSIJBindingObject. The public constructor creates these controls, then sets
 * the title, text and image from the DSIJ resources.
 */
using System.Windows.Forms;
using Janus.Windows.GridEX;

using Valdera.Kernel.Collections;
using Valdera.Kernel.Domains;

using Valdera.Kernel.Meta;

using Valdera.Winforms;
using Valdera.Winforms.Controls;

using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;

using AlteTra.Model.DeclarationDSIJ;

namespace AlteTra.Desktop.Forms.DSIJ.Pages
{
    internal class ListeResumeHistoriquesDSIJ : ListeResumeForm
    {
        #region Contructeurs
        /// <summary>
        /// Chains to the public constructor with a null owner.
        /// </summary>
        private ListeResumeHistoriquesDSIJ()
            : this(null)
        {
        }
        public ListeResumeHistoriquesDSIJ(PaieForm owner)
            : base(owner)
        {
            // Controls and the binding source are set up first; the page's title, text and logo
            // are assigned afterwards from the DSIJ resource class.
            InitializeComponent();
            Titre = DSIJ.ListeResume_Historiques_Titre;
            Texte = DSIJ.ListeResume_Historiques_Texte;

            Image = DSIJ.MenuItem_DSIJ_Logo;
        }
        #endregion

        #region Membres

        /// <summary>
        /// conteneur des composants
        /// </summary>
        private System.ComponentModel.IContainer components;

        private AlteTra.Desktop.Forms.DSIJ.Pages.ListeHistoriquesDSIJ listeHistoriquesDSIJ;
        private AlteTra.Desktop.Forms.DSIJ.Pages.ResumeHistoriqueDSIJ resumeHistoriqueDSIJ;
        #endregion

        /// <summary>
        /// Nettoyage des ressources
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when it exists and disposal is explicit. base.Dispose
            // runs in every case so the inherited form releases its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.listeHistoriquesDSIJ = new AlteTra.Desktop.Forms.DSIJ.Pages.ListeHistoriquesDSIJ();
            this.resumeHistoriqueDSIJ = new AlteTra.Desktop.Forms.DSIJ.Pages.ResumeHistoriqueDSIJ();
            ((System.ComponentModel.ISupportInitialize)(this.ListeResumeBindingSource)).BeginInit();
            this.splitContainerListeFiche.Panel1.SuspendLayout();
            this.splitContainerListeFiche.Panel2.SuspendLayout();
            this.splitContainerListeFiche.SuspendLayout();
            this.SuspendLayout();
            // 
            // ListeResumBindingSource
            // 
            this.ListeResumeBindingSource.DataSource = typeof(AlteTra.Report.BindingObjects.DSIJBindingObject);
            this.ListeResumeBindingSource.DataSourceType = typeof(AlteTra.Report.BindingObjects.DSIJBindingObject);
            // 
            // splitContainerListeFiche
            // 
            // 
            // splitContainerListeFiche.Panel1
            // 
            this.splitContainerListeFiche.Panel1.Controls.Add(this.listeHistoriquesDSIJ);
            // 
            // splitContainerListeFiche.Panel2
            // 
            this.splitContainerListeFiche.Panel2.Controls.Add(this.resumeHistoriqueDSIJ);
            // 
            // listeHistoriquesDSIJ
            // 
            this.listeHistoriquesDSIJ.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(236)))), ((int)(((byte)(234)))));
            this.listeHistoriquesDSIJ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listeHistoriquesDSIJ.Location = new System.Drawing.Point(0, 0);
            this.listeHistoriquesDSIJ.Name = "listeHistoriquesDSIJ";
            this.listeHistoriquesDSIJ.Size = new System.Drawing.Size(259, 420);
            this.listeHistoriquesDSIJ.TabIndex = 0;
            // 
            // resumeHistoriqueDSIJ
            // 
            this.resumeHistoriqueDSIJ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.resumeHistoriqueDSIJ.Location = new System.Drawing.Point(0, 0);
            this.resumeHistoriqueDSIJ.Name = "resumeHistoriqueDSIJ";
            this.resumeHistoriqueDSIJ.Size = new System.Drawing.Size(518, 420);
            this.resumeHistoriqueDSIJ.TabIndex = 0;
            // 
            // ListeResumeHistoriquesDSIJ
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(779, 501);
            this.Name = "ListeResumeHistoriquesDSIJ";
            this.Text = "ListeResumeHistoriquesDSIJ";
            ((System.ComponentModel.ISupportInitialize)(this.ListeResumeBindingSource)).EndInit();
            this.splitContainerListeFiche.Panel1.ResumeLayout(false);
            this.splitContainerListeFiche.Panel2.ResumeLayout(false);
            this.splitContainerListeFiche.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
