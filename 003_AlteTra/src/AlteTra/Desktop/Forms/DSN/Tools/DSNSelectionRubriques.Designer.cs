namespace AlteTra.Desktop.Forms.DSN.Tools
{
	using AlteTra.Desktop.Forms.Tools;
	using AlteTra.Desktop.Forms.Tools.Controls;

	internal partial class DSNSelectionRubriques
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private AlteTra.Desktop.Forms.Tools.PaieGrille _grilleRubriques;
		private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnRubriques;


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
				this.components.Dispose();

			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DSNSelectionRubriques));
			this._pnRubriques = new PaiePanelNew();
			this._grilleRubriques = new PaieGrille();
			this.PnFicheContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
			this.PnContenu.SuspendLayout();
			this.PnActions.SuspendLayout();
			this._pnRubriques.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._grilleRubriques)).BeginInit();
			this.SuspendLayout();
			// 
			// PnFicheContainer
			// 
			this.PnFicheContainer.Controls.Add(this._pnRubriques);
			// 
			// BtOK
			// 
			this.BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(10)))), ((int)(((byte)(10)))));
			// 
			// _pnRubriques
			// 
			this._pnRubriques.Controls.Add(this._grilleRubriques);
			this._pnRubriques.Dock = System.Windows.Forms.DockStyle.Fill;
			this._pnRubriques.Location = new System.Drawing.Point(1, 1);
			this._pnRubriques.Name = "_pnRubriques";
			this._pnRubriques.Size = new System.Drawing.Size(651, 176);
			this._pnRubriques.TabIndex = 0;
			// 
			// _grilleRubriques
			// 
			this._grilleRubriques.Actions = AlteTra.Desktop.Forms.Tools.PaieGrille.PaieAction.Aucune;
			this._grilleRubriques.AutoFit = true;
			this._grilleRubriques.BuiltInTextsData = resources.GetString("_grilleRubriques.BuiltInTextsData");
			this._grilleRubriques.CellToolTip = Janus.Windows.GridEX.CellToolTip.ShowForVisibleCellsOnly;
			this._grilleRubriques.ColumnAutoResize = true;
			this._grilleRubriques.Dock = System.Windows.Forms.DockStyle.Fill;
			this._grilleRubriques.Location = new System.Drawing.Point(0, 0);
			this._grilleRubriques.Name = "_grilleRubriques";
			this._grilleRubriques.Size = new System.Drawing.Size(651, 176);
			this._grilleRubriques.TabIndex = 0;
			// 
			// DSNSelectionRubriques
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(674, 289);
			this.Name = "DSNSelectionRubriques";
			this.Text = "DSNSelectionRubriques";
			this.PnFicheContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
			this.PnContenu.ResumeLayout(false);
			this.PnActions.ResumeLayout(false);
			this._pnRubriques.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._grilleRubriques)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
