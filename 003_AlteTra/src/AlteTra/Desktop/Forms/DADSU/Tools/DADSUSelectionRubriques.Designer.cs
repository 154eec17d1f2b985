namespace AlteTra.Desktop.Forms.DADSU.Tools
{
    partial class DADSUSelectionRubriques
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DADSUSelectionRubriques));
            _pnRubriques = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            _grilleRubriques = new AlteTra.Desktop.Forms.Tools.PaieGrille();
            PnFicheContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(BindingSource)).BeginInit();
            PnContenu.SuspendLayout();
            PnActions.SuspendLayout();
            _pnRubriques.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(_grilleRubriques)).BeginInit();
            SuspendLayout();
            // 
            // PnFicheContainer
            // 
            PnFicheContainer.Controls.Add(_pnRubriques);
            // 
            // BtOK
            // 
            BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(10, 10, 10);
            // 
            // _pnRubriques
            // 
            _pnRubriques.Controls.Add(_grilleRubriques);
            _pnRubriques.Dock = System.Windows.Forms.DockStyle.Fill;
            _pnRubriques.Location = new System.Drawing.Point(1, 1);
            _pnRubriques.Name = "_pnRubriques";
            _pnRubriques.Size = new System.Drawing.Size(651, 176);
            _pnRubriques.TabIndex = 0;
            // 
            // _grilleRubriques
            // 
            _grilleRubriques.Actions = AlteTra.Desktop.Forms.Tools.PaieGrille.PaieAction.Aucune;
            _grilleRubriques.AutoFit = true;
            _grilleRubriques.BuiltInTextsData = resources.GetString("_grilleRubriques.BuiltInTextsData");
            _grilleRubriques.CellToolTip = Janus.Windows.GridEX.CellToolTip.Inherit;
            _grilleRubriques.ColumnAutoResize = true;
            _grilleRubriques.Dock = System.Windows.Forms.DockStyle.Fill;
            _grilleRubriques.Location = new System.Drawing.Point(0, 0);
            _grilleRubriques.Name = "_grilleRubriques";
            _grilleRubriques.Size = new System.Drawing.Size(651, 176);
            _grilleRubriques.TabIndex = 0;
            // 
            // DADSUSelectionRubriques
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(674, 289);
            Name = "DADSUSelectionRubriques";
            Text = "DADSUSelectionRubriques";
            PnFicheContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(BindingSource)).EndInit();
            PnContenu.ResumeLayout(false);
            PnActions.ResumeLayout(false);
            _pnRubriques.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(_grilleRubriques)).EndInit();
            ResumeLayout(false);

        }

        #endregion

        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnRubriques;
        private AlteTra.Desktop.Forms.Tools.PaieGrille _grilleRubriques;
    }
}
