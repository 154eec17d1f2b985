using AlteTra.Report.BindingObjects;
namespace AlteTra.Desktop.Forms.Choix.PlanPaie
{
	partial class ChoixRubriques
	{
		private System.ComponentModel.IContainer components = null;
		private AlteTra.Desktop.Forms.Tools.PaieGrille _grilleRubriques;
		private Valdera.Winforms.Binding.UbiBindingSource RubriqueBindingSource;
		private AlteTra.Desktop.Forms.Tools.PaiePanel _pnBoutons;
		private AlteTra.Desktop.Forms.Tools.PaieButton _btAnnuler;
		private AlteTra.Desktop.Forms.Tools.PaieButton _btOK;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChoixRubriques));
			Janus.Windows.GridEX.GridEXLayout _grilleRubriques_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			this._pnBoutons = new AlteTra.Desktop.Forms.Tools.PaiePanel();
			this._btAnnuler = new AlteTra.Desktop.Forms.Tools.PaieButton();
			this._btOK = new AlteTra.Desktop.Forms.Tools.PaieButton();
			this._grilleRubriques = new AlteTra.Desktop.Forms.Tools.PaieGrille();
			this.RubriqueBindingSource = new Valdera.Winforms.Binding.UbiBindingSource(this.components);
			this._pnBoutons.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._grilleRubriques)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.RubriqueBindingSource)).BeginInit();
			this.SuspendLayout();
			// 
			// _pnBoutons
			// 
			this._pnBoutons.BackColor = System.Drawing.Color.Transparent;
			this._pnBoutons.BorderColor = System.Drawing.Color.Transparent;
			this._pnBoutons.Controls.Add(this._btAnnuler);
			this._pnBoutons.Controls.Add(this._btOK);
			this._pnBoutons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this._pnBoutons.Edge = 0;
			this._pnBoutons.Id = new System.Guid("00000000-0000-0000-0000-000000000000");
			this._pnBoutons.Image = null;
			this._pnBoutons.Location = new System.Drawing.Point(0, 226);
			this._pnBoutons.Name = "_pnBoutons";
			this._pnBoutons.PanelAOuvrirFermer = null;
			this._pnBoutons.Selected = false;
			this._pnBoutons.Size = new System.Drawing.Size(475, 45);
			this._pnBoutons.TabIndex = 1;
			this._pnBoutons.Titre = null;
			// 
			// _btAnnuler
			// 
			this._btAnnuler.Action = AlteTra.Winforms.Controls.UbiUIRulesHelper.UIAction.Cancel;
			this._btAnnuler.AutoSize = true;
			this._btAnnuler.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieButton.PaieStyle.ImageAndLink;
			this._btAnnuler.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this._btAnnuler.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
			this._btAnnuler.ForeColor = System.Drawing.Color.SteelBlue;
			this._btAnnuler.Image = ((System.Drawing.Image)(resources.GetObject("_btAnnuler.Image")));
			this._btAnnuler.Location = new System.Drawing.Point(250, 10);
			this._btAnnuler.Name = "_btAnnuler";
			this._btAnnuler.Size = new System.Drawing.Size(86, 23);
			this._btAnnuler.TabIndex = 1;
			this._btAnnuler.Text = "Annuler";
			// 
			// _btOK
			// 
			this._btOK.Action = AlteTra.Winforms.Controls.UbiUIRulesHelper.UIAction.OK;
			this._btOK.AutoSize = true;
			this._btOK.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieButton.PaieStyle.ImageAndLink;
			this._btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this._btOK.Image = ((System.Drawing.Image)(resources.GetObject("_btOK.Image")));
			this._btOK.Location = new System.Drawing.Point(151, 10);
			this._btOK.Name = "_btOK";
			this._btOK.Size = new System.Drawing.Size(96, 23);
			this._btOK.TabIndex = 0;
			this._btOK.Text = "OK";
			// 
			// _grilleRubriques
			// 
			this._grilleRubriques.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
			this._grilleRubriques.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>Glissez ici la colonne que vous souhaitez regrouper.</GroupByBoxInfo></LocalizableData>";
			this._grilleRubriques.ColumnAutoResize = true;
			this._grilleRubriques.DataSource = this.RubriqueBindingSource;
			_grilleRubriques_DesignTimeLayout.LayoutString = resources.GetString("_grilleRubriques_DesignTimeLayout.LayoutString");
			this._grilleRubriques.DesignTimeLayout = _grilleRubriques_DesignTimeLayout;
			this._grilleRubriques.Dock = System.Windows.Forms.DockStyle.Fill;
			this._grilleRubriques.FilterMode = Janus.Windows.GridEX.FilterMode.Automatic;
			this._grilleRubriques.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._grilleRubriques.Location = new System.Drawing.Point(0, 0);
			this._grilleRubriques.Name = "_grilleRubriques";
			this._grilleRubriques.Size = new System.Drawing.Size(475, 271);
			this._grilleRubriques.TabIndex = 0;
			this._grilleRubriques.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
			// 
			// RubriqueBindingSource
			// 
			this.RubriqueBindingSource.AllowNew = true;
			this.RubriqueBindingSource.DataSource = typeof(RubriqueBindingObject);
			this.RubriqueBindingSource.DataSourceType = typeof(RubriqueBindingObject);
			// 
			// ChoixRubriques
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(475, 271);
			this.Controls.Add(this._pnBoutons);
			this.Controls.Add(this._grilleRubriques);
			this.Name = "DSIJChoixRubriques";
			this.Text = "Choisissez la ou les rubriques à ajouter";
			this._pnBoutons.ResumeLayout(false);
			this._pnBoutons.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._grilleRubriques)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.RubriqueBindingSource)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
