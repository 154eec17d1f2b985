namespace AlteTra.Desktop.Forms.Orchestra.Pages
{
	partial class Dossiers_ReferencementSQL
	{
		private System.ComponentModel.IContainer components = null;
		private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbBaseDonnee;
		private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbBaseDonnee;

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
			this._lbBaseDonnee = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
			this._tbBaseDonnee = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
			this.PnFicheContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
			this.PnContenu.SuspendLayout();
			this.PnActions.SuspendLayout();
			this.SuspendLayout();
			// 
			// PnFicheContainer
			// 
			this.PnFicheContainer.Controls.Add(this._tbBaseDonnee);
			this.PnFicheContainer.Controls.Add(this._lbBaseDonnee);
			this.PnFicheContainer.Size = new System.Drawing.Size(305, 84);
			// 
			// BtOK
			// 
			this.BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(10, 10, 10);
			// 
			// PnContenu
			// 
			this.PnContenu.Size = new System.Drawing.Size(325, 84);
			// 
			// PnActions
			// 
			this.PnActions.Location = new System.Drawing.Point(0, 84);
			this.PnActions.Size = new System.Drawing.Size(325, 50);
			// 
			// _lbBaseDonnee
			// 
			this._lbBaseDonnee.AutoSize = true;
			this._lbBaseDonnee.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
			this._lbBaseDonnee.Font = new System.Drawing.Font("Tahoma", 9F);
			this._lbBaseDonnee.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._lbBaseDonnee.Location = new System.Drawing.Point(34, 32);
			this._lbBaseDonnee.Name = "_lbBaseDonnee";
			this._lbBaseDonnee.Size = new System.Drawing.Size(101, 14);
			this._lbBaseDonnee.TabIndex = 0;
			this._lbBaseDonnee.Text = "Base de données";
			// 
			// _tbBaseDonnee
			// 
			this._tbBaseDonnee.Font = new System.Drawing.Font("Tahoma", 9F);
			this._tbBaseDonnee.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._tbBaseDonnee.Location = new System.Drawing.Point(138, 27);
			this._tbBaseDonnee.Name = "_tbBaseDonnee";
			this._tbBaseDonnee.Size = new System.Drawing.Size(146, 22);
			this._tbBaseDonnee.TabIndex = 1;
			this._tbBaseDonnee.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
			// 
			// Dossiers_ReferencementSQL
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(325, 194);
			this.Name = "Dossiers_ReferencementSQL";
			this.Text = "Dossiers_ReferencementSQL";
			this.PnFicheContainer.ResumeLayout(false);
			this.PnFicheContainer.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
			this.PnContenu.ResumeLayout(false);
			this.PnActions.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
