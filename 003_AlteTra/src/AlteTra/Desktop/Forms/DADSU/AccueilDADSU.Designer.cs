using System;
using System.Drawing;
using System.Windows.Forms;
using AlteTra.Desktop.Forms.DADSU.MenuItems;
using AlteTra.Desktop.Forms.DSN.MenuItems;
using AlteTra.Desktop.Forms.Dossier.MenuItems;

namespace AlteTra.Desktop.Forms.DADSU
{
	class AccueilDADSU : AlteTra.Desktop.Forms.Tools.MenuForm
	{
		/// <summary>
		/// Variable nécessaire au concepteur.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        private HistoriquesDADSU_MenuItem menuItemHistoriquesDADSU;
        private ParametrageDADSU_MenuItem menuItemParametrageDADSU;
        private Dossier_MenuItem menuItemDossierDADSU;
        private EditeurDADSU_MenuItem menuItemEditeurDADSU;
        private SuiviDADSU_MenuItem _menuItemSuiviDADSU;
        private SuiviAE_MenuItem _menuItemSuiviAE;
        private SuiviDSN_MenuItem _menuItemSuiviDSN;

		private AccueilDADSU() : this(null)
		{
		}

		public AccueilDADSU(AlteTra.Desktop.Forms.Tools.Controls.PaieForm owner): base(owner)
		{
			InitializeComponent();
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			
			menuItemDossierDADSU.Visible = Desktop.Main.PaieSettings.Declaration == Desktop.Main.PaieSettings.TypeDeclaration.DADSU;

			TitreMenuForm = "DADSU";
		}

		/// <summary>
		/// Nettoyage des ressources utilisées.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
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
            this.menuItemDossierDADSU = new AlteTra.Desktop.Forms.Dossier.MenuItems.Dossier_MenuItem();
            this.menuItemParametrageDADSU = new AlteTra.Desktop.Forms.DADSU.MenuItems.ParametrageDADSU_MenuItem();
            this.menuItemHistoriquesDADSU = new AlteTra.Desktop.Forms.DADSU.MenuItems.HistoriquesDADSU_MenuItem();
            this.menuItemEditeurDADSU = new AlteTra.Desktop.Forms.DADSU.MenuItems.EditeurDADSU_MenuItem();
            this._menuItemSuiviDADSU = new AlteTra.Desktop.Forms.DADSU.MenuItems.SuiviDADSU_MenuItem();
            this._menuItemSuiviAE = new AlteTra.Desktop.Forms.DADSU.MenuItems.SuiviAE_MenuItem();
            this._menuItemSuiviDSN = new AlteTra.Desktop.Forms.DSN.MenuItems.SuiviDSN_MenuItem();
            this.SuspendLayout();
            // 
            // menuItemDossierDADSU
            // 
            this.menuItemDossierDADSU.AutoSize = true;
            this.menuItemDossierDADSU.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.menuItemDossierDADSU.Location = new System.Drawing.Point( 583, 331 );
            this.menuItemDossierDADSU.Name = "menuItemDossierDADSU";
            this.menuItemDossierDADSU.Padding = new System.Windows.Forms.Padding( 5 );
            this.menuItemDossierDADSU.Size = new System.Drawing.Size( 292, 164 );
            this.menuItemDossierDADSU.TabIndex = 10;
            // 
            // menuItemParametrageDADSU
            // 
            this.menuItemParametrageDADSU.AutoSize = true;
            this.menuItemParametrageDADSU.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.menuItemParametrageDADSU.Location = new System.Drawing.Point( 583, 211 );
            this.menuItemParametrageDADSU.Name = "menuItemParametrageDADSU";
            this.menuItemParametrageDADSU.Padding = new System.Windows.Forms.Padding( 5 );
            this.menuItemParametrageDADSU.Size = new System.Drawing.Size( 298, 103 );
            this.menuItemParametrageDADSU.TabIndex = 9;
            // 
            // menuItemHistoriquesDADSU
            // 
            this.menuItemHistoriquesDADSU.AutoSize = true;
            this.menuItemHistoriquesDADSU.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.menuItemHistoriquesDADSU.Location = new System.Drawing.Point( 583, 91 );
            this.menuItemHistoriquesDADSU.Name = "menuItemHistoriquesDADSU";
            this.menuItemHistoriquesDADSU.Padding = new System.Windows.Forms.Padding( 5 );
            this.menuItemHistoriquesDADSU.Size = new System.Drawing.Size( 292, 85 );
            this.menuItemHistoriquesDADSU.TabIndex = 2;
            // 
            // menuItemEditeurDADSU
            // 
            this.menuItemEditeurDADSU.AutoSize = true;
            this.menuItemEditeurDADSU.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.menuItemEditeurDADSU.Location = new System.Drawing.Point( 215, 91 );
            this.menuItemEditeurDADSU.Name = "menuItemEditeurDADSU";
            this.menuItemEditeurDADSU.Padding = new System.Windows.Forms.Padding( 5 );
            this.menuItemEditeurDADSU.Size = new System.Drawing.Size( 340, 85 );
            this.menuItemEditeurDADSU.TabIndex = 0;
            // 
            // _menuItemSuiviDADSU
            // 
            this._menuItemSuiviDADSU.AutoSize = true;
            this._menuItemSuiviDADSU.Location = new System.Drawing.Point( 215, 211 );
            this._menuItemSuiviDADSU.Name = "_menuItemSuiviDADSU";
            this._menuItemSuiviDADSU.Size = new System.Drawing.Size( 340, 103 );
            this._menuItemSuiviDADSU.TabIndex = 11;
            // 
            // _menuItemSuiviAE
            // 
            this._menuItemSuiviAE.AutoSize = true;
            this._menuItemSuiviAE.Location = new System.Drawing.Point( 215, 331 );
            this._menuItemSuiviAE.Name = "_menuItemSuiviAE";
            this._menuItemSuiviAE.Size = new System.Drawing.Size( 340, 111 );
            this._menuItemSuiviAE.TabIndex = 12;
            // 
            // _menuItemSuiviDSN
            // 
            this._menuItemSuiviDSN.AutoSize = true;
            this._menuItemSuiviDSN.Location = new System.Drawing.Point( 215, 464 );
            this._menuItemSuiviDSN.Name = "_menuItemSuiviDSN";
            this._menuItemSuiviDSN.Size = new System.Drawing.Size( 340, 111 );
            this._menuItemSuiviDSN.TabIndex = 13;
            // 
            // AccueilDADSU
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 960, 575 );
            this.Controls.Add( this._menuItemSuiviDSN );
            this.Controls.Add( this._menuItemSuiviAE );
            this.Controls.Add( this._menuItemSuiviDADSU );
            this.Controls.Add( this.menuItemEditeurDADSU );
            this.Controls.Add( this.menuItemDossierDADSU );
            this.Controls.Add( this.menuItemParametrageDADSU );
            this.Controls.Add( this.menuItemHistoriquesDADSU );
            this.Name = "AccueilDADSU";
            this.Text = "Accueil";
            this.Controls.SetChildIndex( this.menuItemHistoriquesDADSU, 0 );
            this.Controls.SetChildIndex( this.menuItemParametrageDADSU, 0 );
            this.Controls.SetChildIndex( this.menuItemDossierDADSU, 0 );
            this.Controls.SetChildIndex( this.menuItemEditeurDADSU, 0 );
            this.Controls.SetChildIndex( this._menuItemSuiviDADSU, 0 );
            this.Controls.SetChildIndex( this._menuItemSuiviAE, 0 );
            this.Controls.SetChildIndex( this._menuItemSuiviDSN, 0 );
            this.ResumeLayout( false );
            this.PerformLayout();

        }
        #endregion
    }
}
