namespace AlteTra.Desktop.Forms.DADSU.Tools
{
    partial class DADSUFicheControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this._btAide = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this._btRemplacer = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this._btReinitialiser = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this._btChoixRubriques = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this._btSwitchNumeroLibelle = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this._contextMenu = new DADSU_EditContextMenuStrip();
            this._btRechercher = new AlteTra.Desktop.Forms.Tools.PaieButton();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.PnTools.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnTools
            // 
            this.PnTools.Controls.Add(this._btRechercher);
            this.PnTools.Controls.Add(this._btSwitchNumeroLibelle);
            this.PnTools.Controls.Add(this._btChoixRubriques);
            this.PnTools.Controls.Add(this._btReinitialiser);
            this.PnTools.Controls.Add(this._btRemplacer);
            this.PnTools.Controls.Add(this._btAide);
            this.PnTools.Location = new System.Drawing.Point(0, 29);
            this.PnTools.Size = new System.Drawing.Size(535, 29);
            // 
            // PanelContenuFiche
            // 
            this.PanelContenuFiche.Size = new System.Drawing.Size(535, 92);
            // 
            // _btAide
            // 
            this._btAide.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieButton.PaieStyle.Toolbar_Aide;
            this._btAide.EnabledByBindingSource = false;
            this._btAide.Location = new System.Drawing.Point(457, 0);
            this._btAide.Name = "_btAide";
            this._btAide.Size = new System.Drawing.Size(75, 23);
            this._btAide.TabIndex = 0;
            this._btAide.Click += new System.EventHandler(this._btAide_Click);
            // 
            // _btRemplacer
            // 
            this._btRemplacer.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieButton.PaieStyle.Toolbar_Remplacer;
            this._btRemplacer.Location = new System.Drawing.Point(376, 0);
            this._btRemplacer.Name = "_btRemplacer";
            this._btRemplacer.Size = new System.Drawing.Size(75, 23);
            this._btRemplacer.TabIndex = 1;
            this._btRemplacer.Click += new System.EventHandler(this._btRemplacer_Click);
            // 
            // _btReinitialiser
            // 
            this._btReinitialiser.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieButton.PaieStyle.Toolbar_Reinitialiser;
            this._btReinitialiser.Location = new System.Drawing.Point(295, 0);
            this._btReinitialiser.Name = "_btReinitialiser";
            this._btReinitialiser.Size = new System.Drawing.Size(75, 23);
            this._btReinitialiser.TabIndex = 3;
            this._btReinitialiser.Click += new System.EventHandler(this._btReinitialiser_Click);
            // 
            // _btChoixRubriques
            // 
            this._btChoixRubriques.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieButton.PaieStyle.Toolbar;
            this._btChoixRubriques.EnabledByBindingSource = false;
            this._btChoixRubriques.Location = new System.Drawing.Point(214, 0);
            this._btChoixRubriques.Name = "_btChoixRubriques";
            this._btChoixRubriques.Size = new System.Drawing.Size(75, 23);
            this._btChoixRubriques.TabIndex = 4;
            this._btChoixRubriques.Click += new System.EventHandler(this._btChoixRubriques_Click);
            // 
            // _btSwitchNumeroLibelle
            // 
            this._btSwitchNumeroLibelle.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieButton.PaieStyle.Link;
            this._btSwitchNumeroLibelle.EnabledByBindingSource = false;
            this._btSwitchNumeroLibelle.Location = new System.Drawing.Point(4, 0);
            this._btSwitchNumeroLibelle.Name = "_btSwitchNumeroLibelle";
            this._btSwitchNumeroLibelle.Size = new System.Drawing.Size(118, 23);
            this._btSwitchNumeroLibelle.TabIndex = 5;
            this._btSwitchNumeroLibelle.Text = "Afficher les numéros";
            this._btSwitchNumeroLibelle.Click += new System.EventHandler(this._btSwitchNumeroLibelle_Click);
            // 
            // _contextMenu
            // 
            this._contextMenu.Name = "_contextMenu";
            this._contextMenu.Size = new System.Drawing.Size(213, 164);
            // 
            // _btRechercher
            // 
            this._btRechercher.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieButton.PaieStyle.Toolbar_Rechercher;
            this._btRechercher.EnabledByBindingSource = false;
            this._btRechercher.Location = new System.Drawing.Point(133, 0);
            this._btRechercher.Name = "_btRechercher";
            this._btRechercher.Size = new System.Drawing.Size(75, 23);
            this._btRechercher.TabIndex = 6;
            this._btRechercher.Text = "paieButton1";
            this._btRechercher.Click += new System.EventHandler(this._btRechercher_Click);
            // 
            // DADSUFicheControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "DADSUFicheControl";
            this.Size = new System.Drawing.Size(535, 150);
            this.Controls.SetChildIndex(this.PnTools, 0);
            this.Controls.SetChildIndex(this.PanelContenuFiche, 0);
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.PnTools.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private AlteTra.Desktop.Forms.Tools.PaieButton _btRemplacer;
        private AlteTra.Desktop.Forms.Tools.PaieButton _btAide;
        private AlteTra.Desktop.Forms.Tools.PaieButton _btReinitialiser;
        private AlteTra.Desktop.Forms.Tools.PaieButton _btChoixRubriques;
        private AlteTra.Desktop.Forms.Tools.PaieButton _btSwitchNumeroLibelle;
        private DADSU_EditContextMenuStrip _contextMenu;
        private AlteTra.Desktop.Forms.Tools.PaieButton _btRechercher;
    }
}
