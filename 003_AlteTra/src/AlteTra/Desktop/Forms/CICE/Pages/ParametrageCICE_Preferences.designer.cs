using AlteTra.Report.BindingObjects;
namespace AlteTra.Desktop.Forms.CICE.Pages
{
    partial class ParametrageCICE_Preferences
    {
        /// <summary> 
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer? components = null;

        private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _pnParametrageSMIC;
        private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel pnParametrageBTP;
        private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _pnParametrageCICE;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnGrilleSMICHoraire;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnGrilleTauxBTP;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnGrilleTauxCICE;
        private AlteTra.Desktop.Forms.Tools.PaieGrille _grilleSMICHoraire;
        private AlteTra.Desktop.Forms.Tools.PaieGrille _grilleTauxCICE;
        private AlteTra.Desktop.Forms.Tools.PaieGrille _grilleTauxBTP;
        private AlteTra.Desktop.Forms.Tools.PaieCheckBox _ckDecalageSMIC;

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

        #region Code généré par le Concepteur de composants

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ParametrageCICE_Preferences));
            _pnParametrageSMIC = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            _ckDecalageSMIC = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            _pnGrilleSMICHoraire = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            _grilleSMICHoraire = new AlteTra.Desktop.Forms.Tools.PaieGrille();
            _pnParametrageCICE = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            _pnGrilleTauxCICE = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            _grilleTauxCICE = new AlteTra.Desktop.Forms.Tools.PaieGrille();
            pnParametrageBTP = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            _pnGrilleTauxBTP = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            _grilleTauxBTP = new AlteTra.Desktop.Forms.Tools.PaieGrille();
            ((System.ComponentModel.ISupportInitialize)BindingSource).BeginInit();
            PanelContenuFiche.SuspendLayout();
            _pnParametrageSMIC.PnContenu.SuspendLayout();
            _pnParametrageSMIC.SuspendLayout();
            _pnGrilleSMICHoraire.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)_grilleSMICHoraire).BeginInit();
            _pnParametrageCICE.PnContenu.SuspendLayout();
            _pnParametrageCICE.SuspendLayout();
            _pnGrilleTauxCICE.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)_grilleTauxCICE).BeginInit();
            pnParametrageBTP.PnContenu.SuspendLayout();
            pnParametrageBTP.SuspendLayout();
            _pnGrilleTauxBTP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)_grilleTauxBTP).BeginInit();
            SuspendLayout();
            // 
            // BindingSource
            // 
            BindingSource.DataSource = typeof(SocieteBindingObject);
            BindingSource.DataSourceType = typeof(SocieteBindingObject);
            BindingSource.DataSourceProfile = Valdera.Winforms.Binding.UbiBindingSource.DataSourceProfileEnum.SimpleElement;
            // 
            // PnTools
            // 
            PnTools.Size = new System.Drawing.Size(730, 29);
            // 
            // PanelContenuFiche
            // 
            PanelContenuFiche.Controls.Add(pnParametrageBTP);
            PanelContenuFiche.Controls.Add(_pnParametrageCICE);
            PanelContenuFiche.Controls.Add(_pnParametrageSMIC);
            PanelContenuFiche.Size = new System.Drawing.Size(730, 515);
            // 
            // PnPages
            // 
            PnPages.Size = new System.Drawing.Size(730, 0);
            // 
            // _pnParametrageSMIC
            // 
            _pnParametrageSMIC.Collapsable = false;
            _pnParametrageSMIC.Dock = System.Windows.Forms.DockStyle.Top;
            _pnParametrageSMIC.Location = new System.Drawing.Point(0, 0);
            _pnParametrageSMIC.Name = "_pnParametrageSMIC";
            // 
            // _pnParametrageSMIC.Contenu
            // 
            _pnParametrageSMIC.PnContenu.Controls.Add(_ckDecalageSMIC);
            _pnParametrageSMIC.PnContenu.Controls.Add(_pnGrilleSMICHoraire);
            _pnParametrageSMIC.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            _pnParametrageSMIC.PnContenu.Location = new System.Drawing.Point(0, 30);
            _pnParametrageSMIC.PnContenu.Name = "Contenu";
            _pnParametrageSMIC.PnContenu.Size = new System.Drawing.Size(713, 194);
            _pnParametrageSMIC.Size = new System.Drawing.Size(713, 224);
            _pnParametrageSMIC.TabIndex = 0;
            _pnParametrageSMIC.Titre = "Valeurs du SMIC Horaire";
            // 
            // _ckDecalageSMIC
            // 
            _ckDecalageSMIC.AutoSize = true;
            _ckDecalageSMIC.DataBindings.Add(new System.Windows.Forms.Binding("Checked", BindingSource, "CICEDecalageSMIC", true));
            _ckDecalageSMIC.Font = new System.Drawing.Font("Tahoma", 9F);
            _ckDecalageSMIC.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            _ckDecalageSMIC.Location = new System.Drawing.Point(135, 171);
            _ckDecalageSMIC.Name = "_ckDecalageSMIC";
            _ckDecalageSMIC.Size = new System.Drawing.Size(419, 18);
            _ckDecalageSMIC.TabIndex = 2;
            _ckDecalageSMIC.Text = "Ne pas appliquer le décalage de paie à la valeur du SMIC utilisée pour les calculs";
            _ckDecalageSMIC.UseVisualStyleBackColor = true;
            // 
            // _pnGrilleSMICHoraire
            // 
            _pnGrilleSMICHoraire.Controls.Add(_grilleSMICHoraire);
            _pnGrilleSMICHoraire.Location = new System.Drawing.Point(135, 15);
            _pnGrilleSMICHoraire.Name = "_pnGrilleSMICHoraire";
            _pnGrilleSMICHoraire.Size = new System.Drawing.Size(400, 128);
            _pnGrilleSMICHoraire.TabIndex = 1;
            // 
            // _grilleSMICHoraire
            // 
            _grilleSMICHoraire.AutoFit = true;
            _grilleSMICHoraire.BuiltInTextsData = resources.GetString("_grilleSMICHoraire.BuiltInTextsData");
            _grilleSMICHoraire.CellToolTip = Janus.Windows.GridEX.CellToolTip.SystemTooltip;
            _grilleSMICHoraire.ColumnAutoResize = true;
            _grilleSMICHoraire.Dock = System.Windows.Forms.DockStyle.Fill;
            _grilleSMICHoraire.GroupByBackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            _grilleSMICHoraire.GroupByForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            _grilleSMICHoraire.Location = new System.Drawing.Point(0, 0);
            _grilleSMICHoraire.Name = "_grilleSMICHoraire";
            _grilleSMICHoraire.Size = new System.Drawing.Size(400, 128);
            _grilleSMICHoraire.TabIndex = 1;
            // 
            // _pnParametrageCICE
            // 
            _pnParametrageCICE.Collapsable = false;
            _pnParametrageCICE.Dock = System.Windows.Forms.DockStyle.Top;
            _pnParametrageCICE.Location = new System.Drawing.Point(0, 224);
            _pnParametrageCICE.Name = "_pnParametrageCICE";
            // 
            // _pnParametrageCICE.Contenu
            // 
            _pnParametrageCICE.PnContenu.Controls.Add(_pnGrilleTauxCICE);
            _pnParametrageCICE.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            _pnParametrageCICE.PnContenu.Location = new System.Drawing.Point(0, 30);
            _pnParametrageCICE.PnContenu.Name = "Contenu";
            _pnParametrageCICE.PnContenu.Size = new System.Drawing.Size(713, 130);
            _pnParametrageCICE.Size = new System.Drawing.Size(713, 160);
            _pnParametrageCICE.TabIndex = 1;
            _pnParametrageCICE.Titre = "Taux du crédit d'impôt";
            // 
            // _pnGrilleTauxCICE
            // 
            _pnGrilleTauxCICE.Controls.Add(_grilleTauxCICE);
            _pnGrilleTauxCICE.Location = new System.Drawing.Point(135, 15);
            _pnGrilleTauxCICE.Name = "_pnGrilleTauxCICE";
            _pnGrilleTauxCICE.Size = new System.Drawing.Size(400, 105);
            _pnGrilleTauxCICE.TabIndex = 2;
            // 
            // _grilleTauxCICE
            // 
            _grilleTauxCICE.AutoFit = true;
            _grilleTauxCICE.BuiltInTextsData = resources.GetString("_grilleTauxCICE.BuiltInTextsData");
            _grilleTauxCICE.CellToolTip = Janus.Windows.GridEX.CellToolTip.SystemTooltip;
            _grilleTauxCICE.ColumnAutoResize = true;
            _grilleTauxCICE.Dock = System.Windows.Forms.DockStyle.Fill;
            _grilleTauxCICE.GroupByBackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            _grilleTauxCICE.GroupByForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            _grilleTauxCICE.Location = new System.Drawing.Point(0, 0);
            _grilleTauxCICE.Name = "_grilleTauxCICE";
            _grilleTauxCICE.Size = new System.Drawing.Size(400, 105);
            _grilleTauxCICE.TabIndex = 2;
            // 
            // pnParametrageBTP
            // 
            pnParametrageBTP.Collapsable = false;
            pnParametrageBTP.Dock = System.Windows.Forms.DockStyle.Top;
            pnParametrageBTP.Location = new System.Drawing.Point(0, 384);
            pnParametrageBTP.Name = "pnParametrageBTP";
            // 
            // pnParametrageBTP.Contenu
            // 
            pnParametrageBTP.PnContenu.Controls.Add(_pnGrilleTauxBTP);
            pnParametrageBTP.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            pnParametrageBTP.PnContenu.Location = new System.Drawing.Point(0, 30);
            pnParametrageBTP.PnContenu.Name = "Contenu";
            pnParametrageBTP.PnContenu.Size = new System.Drawing.Size(713, 130);
            pnParametrageBTP.Size = new System.Drawing.Size(713, 160);
            pnParametrageBTP.TabIndex = 2;
            pnParametrageBTP.Titre = "Réduction supplémentaire BTP";
            // 
            // _pnGrilleTauxBTP
            // 
            _pnGrilleTauxBTP.Controls.Add(_grilleTauxBTP);
            _pnGrilleTauxBTP.Location = new System.Drawing.Point(135, 15);
            _pnGrilleTauxBTP.Name = "_pnGrilleTauxBTP";
            _pnGrilleTauxBTP.Size = new System.Drawing.Size(400, 100);
            _pnGrilleTauxBTP.TabIndex = 2;
            // 
            // _grilleTauxBTP
            // 
            _grilleTauxBTP.AutoFit = true;
            _grilleTauxBTP.BuiltInTextsData = resources.GetString("_grilleTauxBTP.BuiltInTextsData");
            _grilleTauxBTP.CellToolTip = Janus.Windows.GridEX.CellToolTip.SystemTooltip;
            _grilleTauxBTP.ColumnAutoResize = true;
            _grilleTauxBTP.Dock = System.Windows.Forms.DockStyle.Fill;
            _grilleTauxBTP.GroupByBackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            _grilleTauxBTP.GroupByForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            _grilleTauxBTP.Location = new System.Drawing.Point(0, 0);
            _grilleTauxBTP.Name = "_grilleTauxBTP";
            _grilleTauxBTP.Size = new System.Drawing.Size(400, 100);
            _grilleTauxBTP.TabIndex = 2;
            // 
            // ParametrageCICE_Preferences
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Name = "ParametrageCICE_Preferences";
            Size = new System.Drawing.Size(730, 573);
            ((System.ComponentModel.ISupportInitialize)BindingSource).EndInit();
            PanelContenuFiche.ResumeLayout(false);
            _pnParametrageSMIC.PnContenu.ResumeLayout(false);
            _pnParametrageSMIC.PnContenu.PerformLayout();
            _pnParametrageSMIC.ResumeLayout(false);
            _pnGrilleSMICHoraire.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)_grilleSMICHoraire).EndInit();
            _pnParametrageCICE.PnContenu.ResumeLayout(false);
            _pnParametrageCICE.ResumeLayout(false);
            _pnGrilleTauxCICE.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)_grilleTauxCICE).EndInit();
            pnParametrageBTP.PnContenu.ResumeLayout(false);
            pnParametrageBTP.ResumeLayout(false);
            _pnGrilleTauxBTP.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)_grilleTauxBTP).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion
    }
}
