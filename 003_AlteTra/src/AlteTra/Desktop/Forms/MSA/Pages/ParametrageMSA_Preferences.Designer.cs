namespace AlteTra.Desktop.Forms.MSA.Pages
{
    partial class ParametrageMSA_Preferences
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
            this.components = new System.ComponentModel.Container();
            this._pnParametrageAvance = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._ckEntrepriseMoins20Salaries = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this._bindingSourcePagePreference = new Valdera.Winforms.Binding.UbiBindingSource(this.components);
            this._ckAvecSIRET_PE41 = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this._ckMSAModeLUCEA = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.PanelContenuFiche.SuspendLayout();
            this._pnParametrageAvance.PnContenu.SuspendLayout();
            this._pnParametrageAvance.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSourcePagePreference)).BeginInit();
            this.SuspendLayout();
            // 
            // PnTools
            // 
            this.PnTools.Size = new System.Drawing.Size(730, 29);
            // 
            // PanelContenuFiche
            // 
            this.PanelContenuFiche.Controls.Add(this._pnParametrageAvance);
            this.PanelContenuFiche.Size = new System.Drawing.Size(730, 440);
            // 
            // PnPages
            // 
            this.PnPages.Size = new System.Drawing.Size(730, 0);
            // 
            // _pnParametrageAvance
            // 
            this._pnParametrageAvance.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnParametrageAvance.Location = new System.Drawing.Point(0, 0);
            this._pnParametrageAvance.Name = "_pnParametrageAvance";
            // 
            // _pnParametrageAvance.PnContenu
            // 
            this._pnParametrageAvance.PnContenu.Controls.Add(this._ckEntrepriseMoins20Salaries);
            this._pnParametrageAvance.PnContenu.Controls.Add(this._ckAvecSIRET_PE41);
            this._pnParametrageAvance.PnContenu.Controls.Add(this._ckMSAModeLUCEA);
            this._pnParametrageAvance.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnParametrageAvance.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._pnParametrageAvance.PnContenu.Name = "Contenu";
            this._pnParametrageAvance.PnContenu.Size = new System.Drawing.Size(730, 162);
            this._pnParametrageAvance.Size = new System.Drawing.Size(730, 192);
            this._pnParametrageAvance.TabIndex = 0;
            this._pnParametrageAvance.Titre = "Paramétrage avancé";
            // 
            // _ckEntrepriseMoins20Salaries
            // 
            this._ckEntrepriseMoins20Salaries.AutoSize = true;
            this._ckEntrepriseMoins20Salaries.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._bindingSourcePagePreference, "MSAAvecPE32", true));
            this._ckEntrepriseMoins20Salaries.Font = new System.Drawing.Font("Tahoma", 9F);
            this._ckEntrepriseMoins20Salaries.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._ckEntrepriseMoins20Salaries.Location = new System.Drawing.Point(53, 75);
            this._ckEntrepriseMoins20Salaries.Name = "_ckEntrepriseMoins20Salaries";
            this._ckEntrepriseMoins20Salaries.Size = new System.Drawing.Size(264, 18);
            this._ckEntrepriseMoins20Salaries.TabIndex = 2;
            this._ckEntrepriseMoins20Salaries.Text = "Effectif de l\'entreprise inférieur à 20 salariés";
            this._ckEntrepriseMoins20Salaries.UseVisualStyleBackColor = true;
            // 
            // _bindingSourcePagePreference
            // 
            this._bindingSourcePagePreference.AllowNew = true;
            this._bindingSourcePagePreference.DataSource = typeof(AlteTra.Report.BindingObjects.SocieteBindingObject);
            this._bindingSourcePagePreference.DataSourceProfile = Valdera.Winforms.Binding.UbiBindingSource.DataSourceProfileEnum.Edition;
            this._bindingSourcePagePreference.DataSourceType = typeof(AlteTra.Report.BindingObjects.SocieteBindingObject);
            this._bindingSourcePagePreference.ParentContainer = this;
            // 
            // _ckAvecSIRET_PE41
            // 
            this._ckAvecSIRET_PE41.AutoSize = true;
            this._ckAvecSIRET_PE41.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._bindingSourcePagePreference, "MSASiretPE41", true));
            this._ckAvecSIRET_PE41.Font = new System.Drawing.Font("Tahoma", 9F);
            this._ckAvecSIRET_PE41.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._ckAvecSIRET_PE41.Location = new System.Drawing.Point(72, 45);
            this._ckAvecSIRET_PE41.Name = "_ckAvecSIRET_PE41";
            this._ckAvecSIRET_PE41.Size = new System.Drawing.Size(471, 18);
            this._ckAvecSIRET_PE41.TabIndex = 1;
            this._ckAvecSIRET_PE41.Text = "Ajout du SIRET dans l\'enregistrement déclaration des assiettes entreprise (PE41)";
            this._ckAvecSIRET_PE41.UseVisualStyleBackColor = true;
            // 
            // _ckMSAModeLUCEA
            // 
            this._ckMSAModeLUCEA.AutoSize = true;
            this._ckMSAModeLUCEA.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._bindingSourcePagePreference, "MSAModeLUCEA", true));
            this._ckMSAModeLUCEA.Font = new System.Drawing.Font("Tahoma", 9F);
            this._ckMSAModeLUCEA.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._ckMSAModeLUCEA.Location = new System.Drawing.Point(53, 21);
            this._ckMSAModeLUCEA.Name = "_ckMSAModeLUCEA";
            this._ckMSAModeLUCEA.Size = new System.Drawing.Size(216, 18);
            this._ckMSAModeLUCEA.TabIndex = 0;
            this._ckMSAModeLUCEA.Text = "Déclaration par entreprise (LUCEA)";
            this._ckMSAModeLUCEA.UseVisualStyleBackColor = true;
            this._ckMSAModeLUCEA.CheckedChanged += new System.EventHandler(this._ckMSAModeLUCEA_CheckedChanged);
            // 
            // ParametrageMSA_Preferences
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ParametrageMSA_Preferences";
            this.Size = new System.Drawing.Size(730, 498);
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.PanelContenuFiche.ResumeLayout(false);
            this._pnParametrageAvance.PnContenu.ResumeLayout(false);
            this._pnParametrageAvance.PnContenu.PerformLayout();
            this._pnParametrageAvance.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._bindingSourcePagePreference)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _pnParametrageAvance;
        private AlteTra.Desktop.Forms.Tools.PaieCheckBox _ckMSAModeLUCEA;
        private AlteTra.Desktop.Forms.Tools.PaieCheckBox _ckAvecSIRET_PE41;
        private Valdera.Winforms.Binding.UbiBindingSource _bindingSourcePagePreference;
        private AlteTra.Desktop.Forms.Tools.PaieCheckBox _ckEntrepriseMoins20Salaries;
    }
}
