using AlteTra.Desktop.Forms.Tools;
using AlteTra.Report.BindingObjects;

namespace AlteTra.Desktop.Forms.DADSU.Pages
{
    class ResumeDADSU : ResumeControl
    {
        #region Constructeurs / Destructeurs
        /// <summary>
        /// Constructeur
        /// </summary>
        public ResumeDADSU()
        {
            InitializeComponent();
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
            this.lbLibelleDateDebut = new AlteTra.Winforms.Controls.UbiLabel();
            this.lbContenuDateDebut = new AlteTra.Winforms.Controls.UbiLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ResumeBindingSource)).BeginInit();
            this.panelContenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // ResumeBindingSource
            // 
            this.ResumeBindingSource.DataSource = typeof(DADSUBindingObject);
            // 
            // labelTitre
            // 
            this.labelTitre.Size = new System.Drawing.Size(200, 22);
            this.labelTitre.Text = "Aucune donnée à afficher";
            // 
            // panelContenu
            // 
            this.panelContenu.Controls.Add(this.lbContenuDateDebut);
            this.panelContenu.Controls.Add(this.lbLibelleDateDebut);
            // 
            // lbLibelleDateDebut
            // 
            this.lbLibelleDateDebut.AutoSize = true;
            this.lbLibelleDateDebut.IsMandatory = false;
            this.lbLibelleDateDebut.Location = new System.Drawing.Point(30, 29);
            this.lbLibelleDateDebut.Name = "lbLibelleDateDebut";
            this.lbLibelleDateDebut.Size = new System.Drawing.Size(60, 13);
            this.lbLibelleDateDebut.TabIndex = 0;
            this.lbLibelleDateDebut.Text = "Date début";
            // 
            // lbContenuDateDebut
            // 
            this.lbContenuDateDebut.AutoSize = true;
            this.lbContenuDateDebut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ResumeBindingSource, "DateDebut", true));
            this.lbContenuDateDebut.IsMandatory = false;
            this.lbContenuDateDebut.Location = new System.Drawing.Point(108, 29);
            this.lbContenuDateDebut.Name = "lbContenuDateDebut";
            this.lbContenuDateDebut.Size = new System.Drawing.Size(53, 13);
            this.lbContenuDateDebut.TabIndex = 1;
            this.lbContenuDateDebut.Text = "ubiLabel1";
            // 
            // ResumeDADSU
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ResumeDADSU";
            ((System.ComponentModel.ISupportInitialize)(this.ResumeBindingSource)).EndInit();
            this.panelContenu.ResumeLayout(false);
            this.panelContenu.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #region Composants

        private System.ComponentModel.IContainer components;
        private AlteTra.Winforms.Controls.UbiLabel lbContenuDateDebut;
        private AlteTra.Winforms.Controls.UbiLabel lbLibelleDateDebut;
        #endregion
    }
}
