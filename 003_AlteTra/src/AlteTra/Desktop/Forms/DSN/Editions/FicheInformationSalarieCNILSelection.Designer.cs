using Janus.Windows.GridEX.EditControls;
using Janus.Windows.UI;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.Desktop.Forms.DADSU.Tools;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Model.Salaries;
using AlteTra.Report.ReportHelpers.DeclarationDADSU;
using System.ComponentModel;

namespace AlteTra.Desktop.Forms.DSN.Editions
{
	partial class FicheInformationSalarieCNILSelection
	{
		private IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Composants Windows Form

		#region Code généré par le Concepteur Composants

		/// <summary> 
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Janus.Windows.GridEX.GridEXLayout _cbSalariesA_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FicheInformationSalarieCNILSelection));
			Janus.Windows.GridEX.GridEXLayout _cbSalariesDe_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			this._cbSalariesA = new AlteTra.Desktop.Forms.Tools.PaieCBListe();
			this._cbSalariesDe = new AlteTra.Desktop.Forms.Tools.PaieCBListe();
			this._lbSalariesA = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
			this._lbSalariesDe = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
			this.PnChoixContainer.SuspendLayout();
			this.PnFicheContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.BindingSource).BeginInit();
			this.PnContenu.SuspendLayout();
			this.PnActions.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._cbSalariesA)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._cbSalariesDe)).BeginInit();
			this.SuspendLayout();
			// 
			// PnChoixContainer
			// 
			this.PnChoixContainer.Controls.Add(this._cbSalariesA);
			this.PnChoixContainer.Controls.Add(this._cbSalariesDe);
			this.PnChoixContainer.Controls.Add(this._lbSalariesA);
			this.PnChoixContainer.Controls.Add(this._lbSalariesDe);
			this.PnChoixContainer.Size = new System.Drawing.Size(373, 62);
			// 
			// PnFicheContainer
			// 
			this.PnFicheContainer.Size = new System.Drawing.Size(376, 183);
			// 
			// PnContenu
			// 
			this.PnContenu.Size = new System.Drawing.Size(396, 183);
			// 
			// PnActions
			// 
			this.PnActions.Location = new System.Drawing.Point(0, 183);
			this.PnActions.Size = new System.Drawing.Size(396, 50);
			// 
			// _cbSalariesA
			// 
			this._cbSalariesA.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCBListe.PaieStyle.None;
			this._cbSalariesA.DataSourceExterne = null;
			_cbSalariesA_DesignTimeLayout.LayoutString = resources.GetString("_cbSalariesA_DesignTimeLayout.LayoutString");
			this._cbSalariesA.DesignTimeLayout = _cbSalariesA_DesignTimeLayout;
			this._cbSalariesA.Font = new System.Drawing.Font("Tahoma", 9F);
			this._cbSalariesA.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._cbSalariesA.Location = new System.Drawing.Point(217, 36);
			this._cbSalariesA.Name = "_cbSalariesA";
			this._cbSalariesA.SelectedIndex = -1;
			this._cbSalariesA.SelectedItem = null;
			this._cbSalariesA.Size = new System.Drawing.Size(84, 22);
			this._cbSalariesA.TabIndex = 10;
			this._cbSalariesA.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _cbSalariesDe
			// 
			this._cbSalariesDe.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCBListe.PaieStyle.None;
			this._cbSalariesDe.DataSourceExterne = null;
			_cbSalariesDe_DesignTimeLayout.LayoutString = resources.GetString("_cbSalariesDe_DesignTimeLayout.LayoutString");
			this._cbSalariesDe.DesignTimeLayout = _cbSalariesDe_DesignTimeLayout;
			this._cbSalariesDe.Font = new System.Drawing.Font("Tahoma", 9F);
			this._cbSalariesDe.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._cbSalariesDe.Location = new System.Drawing.Point(108, 36);
			this._cbSalariesDe.Name = "_cbSalariesDe";
			this._cbSalariesDe.SelectedIndex = -1;
			this._cbSalariesDe.SelectedItem = null;
			this._cbSalariesDe.Size = new System.Drawing.Size(84, 22);
			this._cbSalariesDe.TabIndex = 8;
			this._cbSalariesDe.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _lbSalariesA
			// 
			this._lbSalariesA.AutoEllipsis = true;
			this._lbSalariesA.AutoSize = true;
			this._lbSalariesA.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
			this._lbSalariesA.Font = new System.Drawing.Font("Tahoma", 9F);
			this._lbSalariesA.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._lbSalariesA.Location = new System.Drawing.Point(198, 41);
			this._lbSalariesA.Name = "_lbSalariesA";
			this._lbSalariesA.Size = new System.Drawing.Size(13, 14);
			this._lbSalariesA.TabIndex = 9;
			this._lbSalariesA.Text = "à";
			// 
			// _lbSalariesDe
			// 
			this._lbSalariesDe.AutoEllipsis = true;
			this._lbSalariesDe.AutoSize = true;
			this._lbSalariesDe.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
			this._lbSalariesDe.Font = new System.Drawing.Font("Tahoma", 9F);
			this._lbSalariesDe.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._lbSalariesDe.Location = new System.Drawing.Point(34, 41);
			this._lbSalariesDe.Name = "_lbSalariesDe";
			this._lbSalariesDe.Size = new System.Drawing.Size(68, 14);
			this._lbSalariesDe.TabIndex = 7;
			this._lbSalariesDe.Text = "Salariés, de";
			// 
			// FicheInformationSalarieCNILSelection
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(396, 293);
			this.Name = "FicheInformationSalarieCNILSelection";
			this.Text = "FicheInformationSalarieCNILSelection";
			this.PnChoixContainer.ResumeLayout(false);
			this.PnChoixContainer.PerformLayout();
			this.PnFicheContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.BindingSource).EndInit();
			this.PnContenu.ResumeLayout(false);
			this.PnActions.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._cbSalariesA)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._cbSalariesDe)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		#endregion

		private PaieCBListe _cbSalariesA;
		private PaieCBListe _cbSalariesDe;
		private PaieLabelNew _lbSalariesA;
		private PaieLabelNew _lbSalariesDe;
	}
}
