namespace AlteTra.Desktop.Forms.DADSU.Pages
{
	using System.Diagnostics.CodeAnalysis;
	using System.Drawing;
	using System.Windows.Forms;
	using Janus.Windows.EditControls;
	using Janus.Windows.UI;
	using AlteTra.Desktop.Forms.Tools;
	using AlteTra.Desktop.Forms.Tools.Controls;
	using AlteTra.Winforms.Controls;
	using DSN_EnteteSelectionListeFiltrePeriode = AlteTra.Desktop.Forms.DSN.Pages.EnteteSelectionListeFiltrePeriode;

	[SuppressMessage(
		"StyleCop.CSharp.DocumentationRules",
		"SA1651:DoNotUsePlaceholderElements",
		Justification = "Reviewed. Suppression is OK here.")]
	internal partial class ListeRegularisations
	{
		#region Méthodes

		/// <summary>
		/// Disposes resources used by the control.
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

		public override PaieGrille[] GrillesRegisteredForSaveLayout => new PaieGrille[] { Liste };

        #endregion

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			Janus.Windows.GridEX.GridEXLayout layouttempo = new Janus.Windows.GridEX.GridEXLayout();
			System.ComponentModel.ComponentResourceManager manager = new System.ComponentModel.ComponentResourceManager(typeof(ListeRegularisations));
			enteteSelectionListeFiltrePeriode = new DSN_EnteteSelectionListeFiltrePeriode();
			_labelMessageSynchro1 = new PaieLabelNew();
			_labelMessageSynchro2 = new PaieLabelNew();
			_pnFiltre = new PaiePanelNew();
			_cbFiltre = new PaieCBEnum();
			PnFicheContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(BindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(Liste)).BeginInit();
			PnContenu.SuspendLayout();
			_pnFiltre.SuspendLayout();
			SuspendLayout();
			// 
			// PnFicheContainer
			// 
			PnFicheContainer.Location = new System.Drawing.Point(10, 26);
			PnFicheContainer.Size = new System.Drawing.Size(754, 216);
			// 
			// Liste
			// 
			layouttempo.LayoutString = manager.GetString("Liste_DesignTimeLayout.LayoutString");
			Liste.DesignTimeLayout = layouttempo;
			Liste.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			Liste.Size = new System.Drawing.Size(751, 176);
			Liste.TabIndex = 2;
			// 
			// PnFiltres
			// 
			PnFiltres.Location = new Point(1, 1);
			PnFiltres.Size = new Size(751, 37);
			// 
			// PnContenu
			// 
			PnContenu.Controls.Add(_pnFiltre);
			PnContenu.Size = new System.Drawing.Size(774, 242);
			PnContenu.Controls.SetChildIndex(_pnFiltre, 0);
			PnContenu.Controls.SetChildIndex(PnFicheContainer, 0);
			// 
			// PnActions
			// 
			PnActions.Controls.Add(_labelMessageSynchro1);
			PnActions.Controls.Add(_labelMessageSynchro2);
			PnActions.Location = new System.Drawing.Point(0, 242);
			PnActions.Size = new System.Drawing.Size(774, 50);
			// 
			// enteteSelectionListeFiltrePeriode
			// 
			enteteSelectionListeFiltrePeriode.Dock = System.Windows.Forms.DockStyle.Fill;
			enteteSelectionListeFiltrePeriode.Location = new System.Drawing.Point(0, 0);
			enteteSelectionListeFiltrePeriode.Name = "enteteSelectionListeFiltrePeriode";
			enteteSelectionListeFiltrePeriode.Size = new System.Drawing.Size(754, 26);
			enteteSelectionListeFiltrePeriode.TabIndex = 0;
			// 
			// _labelMessageSynchro1
			// 
			_labelMessageSynchro1.AutoEllipsis = true;
			_labelMessageSynchro1.AutoSize = true;
			_labelMessageSynchro1.CustomStyle = PaieLabelNew.PaieStyle.None;
			_labelMessageSynchro1.Font = new System.Drawing.Font("Tahoma", 9F);
			_labelMessageSynchro1.ForeColor = System.Drawing.Color.Red;
			_labelMessageSynchro1.Location = new System.Drawing.Point(271, 6);
			_labelMessageSynchro1.Name = "_labelMessageSynchro";
			_labelMessageSynchro1.Size = new System.Drawing.Size(0, 14);
			_labelMessageSynchro1.TabIndex = 2;
			// 
			// _labelMessageSynchro2
			// 
			_labelMessageSynchro2.AutoEllipsis = true;
			_labelMessageSynchro2.AutoSize = true;
			_labelMessageSynchro2.CustomStyle = PaieLabelNew.PaieStyle.None;
			_labelMessageSynchro2.Font = new System.Drawing.Font("Tahoma", 9F);
			_labelMessageSynchro2.ForeColor = System.Drawing.Color.Red;
			_labelMessageSynchro2.Location = new System.Drawing.Point(271, 6);
			_labelMessageSynchro2.Name = "_labelMessageSynchro2";
			_labelMessageSynchro2.Size = new System.Drawing.Size(0, 14);
			_labelMessageSynchro2.TabIndex = 2;
			// 
			// _pnFiltre
			// 
			_pnFiltre.Controls.Add(enteteSelectionListeFiltrePeriode);
			_pnFiltre.Dock = System.Windows.Forms.DockStyle.Top;
			_pnFiltre.Location = new System.Drawing.Point(10, 0);
			_pnFiltre.Name = "_pnFiltre";
			_pnFiltre.Size = new System.Drawing.Size(754, 26);
			_pnFiltre.TabIndex = 1;
			// 
			// _cbFiltre
			// 
			_cbFiltre.ComboStyle = ComboStyle.DropDownList;
			_cbFiltre.EnumDatasource = null;
			_cbFiltre.FilterEnumDataSource = null;
			_cbFiltre.Font = new System.Drawing.Font("Tahoma", 9F);
			_cbFiltre.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			_cbFiltre.Location = new System.Drawing.Point(3, 2);
			_cbFiltre.Name = "_cbFiltre";
			_cbFiltre.Office2007ColorScheme = Office2007ColorScheme.Custom;
			_cbFiltre.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
			_cbFiltre.SelectInDataSource = true;
			_cbFiltre.Size = new System.Drawing.Size(292, 22);
			_cbFiltre.TabIndex = 1;
			_cbFiltre.Text = "...";
			_cbFiltre.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			// 
			// ListeRegularisations
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(774, 352);
			Name = "ListeRegularisations";
			SaveFormSize = true;
			Text = "";
			Titre = "Liste des Régularisations";
			PnFicheContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(BindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(Liste)).EndInit();
			PnContenu.ResumeLayout(false);
			_pnFiltre.ResumeLayout(false);
			_pnFiltre.PerformLayout();
			ResumeLayout(false);
		}

		#endregion

		#region Déclarations

		private System.ComponentModel.IContainer components;
		private PaiePanelNew _pnFiltre;
		private PaieCBEnum _cbFiltre;
		private PaieLabelNew _labelMessageSynchro1;
		private PaieLabelNew _labelMessageSynchro2;
		private DSN_EnteteSelectionListeFiltrePeriode enteteSelectionListeFiltrePeriode;

		#endregion
	}
}
