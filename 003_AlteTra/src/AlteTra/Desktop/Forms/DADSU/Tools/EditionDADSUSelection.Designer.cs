namespace AlteTra.Desktop.Forms.DADSU.Tools
{
	/// <summary>
	///   Boîte de dialogue permettant de choisir le type d'édition ou d'export.
	/// </summary>
	internal partial class EditionDADSUSelection
	{
		/// <summary>
		/// Variable nécessaire au concepteur.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		///   Objet panel.
		/// </summary>
		protected internal AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew PnChoixContainer;

		private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _pnTypeEdition;
		private AlteTra.Desktop.Forms.Tools.PaieRadioButton _rbExportCsv;
		private AlteTra.Desktop.Forms.Tools.PaieRadioButton _rbExportPdf;
		private AlteTra.Desktop.Forms.Tools.PaieRadioButton _rbApercu;
		private AlteTra.Desktop.Forms.Tools.PaieRadioButton _rbExportXls;
		private AlteTra.Desktop.Forms.Tools.PaiePanel _panelRadioButton;
		public AlteTra.Desktop.Forms.Tools.PaieRadioButton RbGrille;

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

		#region Code généré par le Concepteur Windows Form

		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
			this.PnChoixContainer = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
			this._pnTypeEdition = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
			this._panelRadioButton = new AlteTra.Desktop.Forms.Tools.PaiePanel();
			this._rbExportXls = new AlteTra.Desktop.Forms.Tools.PaieRadioButton();
			this._rbExportCsv = new AlteTra.Desktop.Forms.Tools.PaieRadioButton();
			this._rbExportPdf = new AlteTra.Desktop.Forms.Tools.PaieRadioButton();
			this._rbApercu = new AlteTra.Desktop.Forms.Tools.PaieRadioButton();
			this.RbGrille = new AlteTra.Desktop.Forms.Tools.PaieRadioButton();
			this.PnFicheContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
			this.PnContenu.SuspendLayout();
			this.PnActions.SuspendLayout();
			this._pnTypeEdition.PnContenu.SuspendLayout();
			this._pnTypeEdition.SuspendLayout();
			this._panelRadioButton.SuspendLayout();
			this.SuspendLayout();
			// 
			// PnFicheContainer
			// 
			this.PnFicheContainer.Controls.Add(this.PnChoixContainer);
			this.PnFicheContainer.Controls.Add(this._pnTypeEdition);
			this.PnFicheContainer.Size = new System.Drawing.Size(463, 350);
			// 
			// BtOK
			// 
			this.BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(10, 10, 10);
			// 
			// PnContenu
			// 
			this.PnContenu.Size = new System.Drawing.Size(483, 350);
			// 
			// PnActions
			// 
			this.PnActions.Location = new System.Drawing.Point(0, 350);
			this.PnActions.Size = new System.Drawing.Size(483, 50);
			// 
			// PnChoixContainer
			// 
			this.PnChoixContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PnChoixContainer.Location = new System.Drawing.Point(1, 1);
			this.PnChoixContainer.Name = "PnChoixContainer";
			this.PnChoixContainer.Size = new System.Drawing.Size(460, 211);
			this.PnChoixContainer.TabIndex = 1;
			// 
			// PaieCollapsiblePanel
			// 
			this._pnTypeEdition.Collapsable = false;
			this._pnTypeEdition.Dock = System.Windows.Forms.DockStyle.Bottom;
			this._pnTypeEdition.Location = new System.Drawing.Point(1, 212);
			this._pnTypeEdition.Name = "_pnTypeEdition";
			// 
			// PaieCollapsiblePanel.Contenu
			// 
			this._pnTypeEdition.PnContenu.Controls.Add(this._panelRadioButton);
			this._pnTypeEdition.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
			this._pnTypeEdition.PnContenu.Location = new System.Drawing.Point(0, 30);
			this._pnTypeEdition.PnContenu.Name = "Contenu";
			this._pnTypeEdition.PnContenu.Size = new System.Drawing.Size(460, 106);
			this._pnTypeEdition.Size = new System.Drawing.Size(460, 136);
			this._pnTypeEdition.TabIndex = 2;
			this._pnTypeEdition.Titre = "Impression";
			// 
			// _panelRadioButton
			// 
			this._panelRadioButton.BackColor = System.Drawing.Color.Transparent;
			this._panelRadioButton.BorderColor = System.Drawing.Color.Transparent;
			this._panelRadioButton.Controls.Add(this._rbExportXls);
			this._panelRadioButton.Controls.Add(this._rbExportCsv);
			this._panelRadioButton.Controls.Add(this._rbExportPdf);
			this._panelRadioButton.Controls.Add(this._rbApercu);
			this._panelRadioButton.Controls.Add(this.RbGrille);
			this._panelRadioButton.Edge = 0;
			this._panelRadioButton.Id = new System.Guid("00000000-0000-0000-0000-000000000000");
			this._panelRadioButton.Image = null;
			this._panelRadioButton.Location = new System.Drawing.Point(70, 8);
			this._panelRadioButton.Name = "_panelRadioButton";
			this._panelRadioButton.PanelAOuvrirFermer = null;
			this._panelRadioButton.Selected = false;
			this._panelRadioButton.Size = new System.Drawing.Size(160, 92);
			this._panelRadioButton.TabIndex = 4;
			this._panelRadioButton.Titre = null;
			// 
			// _rbExportXls
			// 
			this._rbExportXls.AutoSize = true;
			this._rbExportXls.Dock = System.Windows.Forms.DockStyle.Top;
			this._rbExportXls.Font = new System.Drawing.Font("Tahoma", 9F);
			this._rbExportXls.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			this._rbExportXls.Location = new System.Drawing.Point(0, 54);
			this._rbExportXls.Name = "_rbExportXls";
			this._rbExportXls.Size = new System.Drawing.Size(160, 18);
			this._rbExportXls.TabIndex = 4;
			this._rbExportXls.TabStop = true;
			this._rbExportXls.Text = "Export XLS";
			this._rbExportXls.UseVisualStyleBackColor = true;
			// 
			// _rbExportCsv
			// 
			this._rbExportCsv.AutoSize = true;
			this._rbExportCsv.Dock = System.Windows.Forms.DockStyle.Top;
			this._rbExportCsv.Font = new System.Drawing.Font("Tahoma", 9F);
			this._rbExportCsv.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			this._rbExportCsv.Location = new System.Drawing.Point(0, 36);
			this._rbExportCsv.Name = "_rbExportCsv";
			this._rbExportCsv.Size = new System.Drawing.Size(160, 18);
			this._rbExportCsv.TabIndex = 3;
			this._rbExportCsv.TabStop = true;
			this._rbExportCsv.Text = "Export CSV";
			this._rbExportCsv.UseVisualStyleBackColor = true;
			// 
			// _rbExportPdf
			// 
			this._rbExportPdf.AutoSize = true;
			this._rbExportPdf.Dock = System.Windows.Forms.DockStyle.Top;
			this._rbExportPdf.Font = new System.Drawing.Font("Tahoma", 9F);
			this._rbExportPdf.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			this._rbExportPdf.Location = new System.Drawing.Point(0, 18);
			this._rbExportPdf.Name = "_rbExportPdf";
			this._rbExportPdf.Size = new System.Drawing.Size(160, 18);
			this._rbExportPdf.TabIndex = 2;
			this._rbExportPdf.TabStop = true;
			this._rbExportPdf.Text = "Export PDF";
			this._rbExportPdf.UseVisualStyleBackColor = true;
			// 
			// _rbApercu
			// 
			this._rbApercu.AutoSize = true;
			this._rbApercu.Dock = System.Windows.Forms.DockStyle.Top;
			this._rbApercu.Font = new System.Drawing.Font("Tahoma", 9F);
			this._rbApercu.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			this._rbApercu.Location = new System.Drawing.Point(0, 0);
			this._rbApercu.Name = "_rbApercu";
			this._rbApercu.Size = new System.Drawing.Size(160, 18);
			this._rbApercu.TabIndex = 1;
			this._rbApercu.TabStop = true;
			this._rbApercu.Text = "Aperçu";
			this._rbApercu.UseVisualStyleBackColor = true;
			// 
			// RbGrille
			// 
			this.RbGrille.AutoSize = true;
			this.RbGrille.Dock = System.Windows.Forms.DockStyle.Top;
			this.RbGrille.Font = new System.Drawing.Font("Tahoma", 9F);
			this.RbGrille.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			this.RbGrille.Location = new System.Drawing.Point(0, 72);
			this.RbGrille.Name = "_rbGrille";
			this.RbGrille.Size = new System.Drawing.Size(160, 18);
			this.RbGrille.TabIndex = 0;
			this.RbGrille.TabStop = true;
			this.RbGrille.Text = "Grille";
			this.RbGrille.UseVisualStyleBackColor = true;
			// 
			// EditionDADSUSelection
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(483, 460);
			this.Name = "EditionDADSUSelection";
			this.Text = "";
			this.Title = "";
			this.Titre = "Edition globale";
			this.PnFicheContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
			this.PnContenu.ResumeLayout(false);
			this.PnActions.ResumeLayout(false);
			this._pnTypeEdition.PnContenu.ResumeLayout(false);
			this._pnTypeEdition.ResumeLayout(false);
			this._panelRadioButton.ResumeLayout(false);
			this._panelRadioButton.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
