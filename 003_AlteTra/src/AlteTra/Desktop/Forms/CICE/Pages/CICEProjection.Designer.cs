using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Templates;

namespace AlteTra.Desktop.Forms.CICE.Pages
{
	partial class CICEProjection
	{
		/// <summary> 
		/// Variable nécessaire au concepteur.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CICEProjection));
            this._lbMoisReference = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._dpMoisReferenceProjection = new AlteTra.Desktop.Forms.Tools.PaieCBDate();
            this._pnSaisieSpecifiqueSalaries = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._pnGrilleMoisReferenceSalaries = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._grilleSalaries = new AlteTra.Desktop.Forms.CICE.Tools.CICESalarieGrille();
            this._pnMoisReferenceProjection = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this.PnFicheContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.PnContenu.SuspendLayout();
            this.PnActions.SuspendLayout();
            this._pnSaisieSpecifiqueSalaries.PnContenu.SuspendLayout();
            this._pnSaisieSpecifiqueSalaries.SuspendLayout();
            this._pnGrilleMoisReferenceSalaries.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._grilleSalaries)).BeginInit();
            this._pnMoisReferenceProjection.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnFicheContainer
            // 
            this.PnFicheContainer.Controls.Add(this._pnSaisieSpecifiqueSalaries);
            this.PnFicheContainer.Controls.Add(this._pnMoisReferenceProjection);
            this.PnFicheContainer.Size = new System.Drawing.Size(713, 299);
            // 
            // BindingSource
            // 
            this.BindingSource.DataSource = typeof(AlteTra.Model.DeclarationCICE.Rapport.RapportCICE);
            this.BindingSource.DataSourceType = typeof(AlteTra.Model.DeclarationCICE.Rapport.RapportCICE);
            // 
            // BtOK
            // 
            this.BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(10)))), ((int)(((byte)(10)))));
            // 
            // PnContenu
            // 
            this.PnContenu.Size = new System.Drawing.Size(733, 299);
            // 
            // PnActions
            // 
            this.PnActions.Location = new System.Drawing.Point(0, 299);
            this.PnActions.Size = new System.Drawing.Size(733, 50);
            // 
            // _lbMoisReference
            // 
            this._lbMoisReference.AutoSize = true;
            this._lbMoisReference.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbMoisReference.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbMoisReference.Location = new System.Drawing.Point(22, 18);
            this._lbMoisReference.Name = "_lbMoisReference";
            this._lbMoisReference.Size = new System.Drawing.Size(205, 14);
            this._lbMoisReference.TabIndex = 0;
            this._lbMoisReference.Text = "Mois de référence pour la projection";
            // 
            // _dpMoisReferenceProjection
            // 
            // 
            // 
            // 
            this._dpMoisReferenceProjection.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            this._dpMoisReferenceProjection.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._dpMoisReferenceProjection.Location = new System.Drawing.Point(243, 15);
            this._dpMoisReferenceProjection.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this._dpMoisReferenceProjection.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this._dpMoisReferenceProjection.Name = "_dpMoisReferenceProjection";
            this._dpMoisReferenceProjection.NullButtonText = "Aucune";
            this._dpMoisReferenceProjection.PickerStyle = AlteTra.Desktop.Forms.Tools.PaieCBDate.PaiePickerStyle.MoisAnnee;
            this._dpMoisReferenceProjection.Size = new System.Drawing.Size(84, 20);
            this._dpMoisReferenceProjection.TabIndex = 1;
            this._dpMoisReferenceProjection.TodayButtonText = "Aujourd\'hui";
            this._dpMoisReferenceProjection.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            this._dpMoisReferenceProjection.ValueChanged += new System.EventHandler(this._dpMoisReferenceProjection_ValueChanged);
            // 
            // _pnSaisieSpecifiqueSalaries
            // 
            this._pnSaisieSpecifiqueSalaries.Collapsable = false;
            this._pnSaisieSpecifiqueSalaries.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnSaisieSpecifiqueSalaries.Location = new System.Drawing.Point(1, 65);
            this._pnSaisieSpecifiqueSalaries.Name = "_pnSaisieSpecifiqueSalaries";
            // 
            // _pnSaisieSpecifiqueSalaries.PnContenu
            // 
            this._pnSaisieSpecifiqueSalaries.PnContenu.Controls.Add(this._pnGrilleMoisReferenceSalaries);
            this._pnSaisieSpecifiqueSalaries.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnSaisieSpecifiqueSalaries.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._pnSaisieSpecifiqueSalaries.PnContenu.Name = "Contenu";
            this._pnSaisieSpecifiqueSalaries.PnContenu.Padding = new System.Windows.Forms.Padding(10);
            this._pnSaisieSpecifiqueSalaries.PnContenu.Size = new System.Drawing.Size(710, 202);
            this._pnSaisieSpecifiqueSalaries.Size = new System.Drawing.Size(710, 232);
            this._pnSaisieSpecifiqueSalaries.TabIndex = 3;
            this._pnSaisieSpecifiqueSalaries.Titre = "Salariés avec mois de référence différent";
            // 
            // _pnGrilleMoisReferenceSalaries
            // 
            this._pnGrilleMoisReferenceSalaries.Controls.Add(this._grilleSalaries);
            this._pnGrilleMoisReferenceSalaries.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnGrilleMoisReferenceSalaries.Location = new System.Drawing.Point(10, 10);
            this._pnGrilleMoisReferenceSalaries.Name = "_pnGrilleMoisReferenceSalaries";
            this._pnGrilleMoisReferenceSalaries.Size = new System.Drawing.Size(690, 182);
            this._pnGrilleMoisReferenceSalaries.TabIndex = 3;
            // 
            // _grilleSalaries
            // 
            this._grilleSalaries.Actions = AlteTra.Desktop.Forms.Tools.PaieGrille.PaieAction.Aucune;
            this._grilleSalaries.AutoFit = true;
            this._grilleSalaries.BuiltInTextsData = resources.GetString("_grilleSalaries.BuiltInTextsData");
            this._grilleSalaries.CellToolTip = Janus.Windows.GridEX.CellToolTip.InfoToolTip;
            this._grilleSalaries.ColumnAutoResize = true;
            this._grilleSalaries.Dock = System.Windows.Forms.DockStyle.Fill;
            this._grilleSalaries.Location = new System.Drawing.Point(0, 0);
            this._grilleSalaries.Name = "_grilleSalaries";
            this._grilleSalaries.Size = new System.Drawing.Size(690, 182);
            this._grilleSalaries.TabIndex = 0;
            // 
            // _pnMoisReferenceProjection
            // 
            this._pnMoisReferenceProjection.Controls.Add(this._dpMoisReferenceProjection);
            this._pnMoisReferenceProjection.Controls.Add(this._lbMoisReference);
            this._pnMoisReferenceProjection.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnMoisReferenceProjection.Location = new System.Drawing.Point(1, 1);
            this._pnMoisReferenceProjection.Name = "_pnMoisReferenceProjection";
            this._pnMoisReferenceProjection.Size = new System.Drawing.Size(710, 64);
            this._pnMoisReferenceProjection.TabIndex = 4;
            // 
            // CICEProjection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(733, 409);
            this.Name = "CICEProjection";
            this.Text = "CICEProjection";
            this.PnFicheContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.PnContenu.ResumeLayout(false);
            this.PnActions.ResumeLayout(false);
            this._pnSaisieSpecifiqueSalaries.PnContenu.ResumeLayout(false);
            this._pnSaisieSpecifiqueSalaries.ResumeLayout(false);
            this._pnGrilleMoisReferenceSalaries.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._grilleSalaries)).EndInit();
            this._pnMoisReferenceProjection.ResumeLayout(false);
            this._pnMoisReferenceProjection.PerformLayout();
            this.ResumeLayout(false);

        }

		#endregion

        private PaieLabel _lbMoisReference;
        private PaieCBDate _dpMoisReferenceProjection;
        private PaiePanelNew _pnMoisReferenceProjection;
        private PaieCollapsiblePanel _pnSaisieSpecifiqueSalaries;
        private PaiePanelNew _pnGrilleMoisReferenceSalaries;
        private AlteTra.Desktop.Forms.CICE.Tools.CICESalarieGrille _grilleSalaries;
    }
}
