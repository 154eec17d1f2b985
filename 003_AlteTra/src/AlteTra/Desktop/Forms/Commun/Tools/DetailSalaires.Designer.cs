namespace AlteTra.Desktop.Forms.Commun.Tools
{
    internal partial class DetailSalaires
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Janus.Windows.GridEX.GridEXLayout _grilleSalaires_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DetailSalaires));
            this._grilleSalaires = new AlteTra.Desktop.Forms.Tools.PaieGrille();
            this.PnFicheContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.PnContenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._grilleSalaires)).BeginInit();
            this.SuspendLayout();
            // 
            // PnFicheContainer
            // 
            this.PnFicheContainer.Controls.Add(this._grilleSalaires);
            // 
            // _grilleSalaires
            // 
            this._grilleSalaires.Actions = ((AlteTra.Desktop.Forms.Tools.PaieGrille.PaieAction)((AlteTra.Desktop.Forms.Tools.PaieGrille.PaieAction.ExportExcel | AlteTra.Desktop.Forms.Tools.PaieGrille.PaieAction.Filtre)));
            this._grilleSalaires.BuiltInTextsData = resources.GetString("_grilleSalaires.BuiltInTextsData");
            this._grilleSalaires.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieGrille.PaieStyle.Suivi;
            this._grilleSalaires.DataSource = this.BindingSource;
            _grilleSalaires_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition /></RootTable></GridEXLayoutData>";
            this._grilleSalaires.DesignTimeLayout = _grilleSalaires_DesignTimeLayout;
            this._grilleSalaires.Dock = System.Windows.Forms.DockStyle.Fill;
            this._grilleSalaires.Location = new System.Drawing.Point(1, 1);
            this._grilleSalaires.Name = "_grilleSalaires";
            this._grilleSalaires.Size = new System.Drawing.Size(651, 176);
            this._grilleSalaires.TabIndex = 0;
            // 
            // DetailSalaires
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(674, 289);
            this.Name = "DetailSalaires";
            this.Text = "Salaires";
            this.PnFicheContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.PnContenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._grilleSalaires)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Desktop.Forms.Tools.PaieGrille _grilleSalaires;
    }
}
