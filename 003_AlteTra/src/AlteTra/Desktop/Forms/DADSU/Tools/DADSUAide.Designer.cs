namespace AlteTra.Desktop.Forms.DADSU.Tools
{
	partial class DADSUAide
	{
		private System.ComponentModel.IContainer components;
		private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _pnAidePaie;
		private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _pnErreur;
		private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnAidePaieRtf;
		private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnErreurRtf;
		private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbTextePaieDescription;
		private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbTitrePaieDescription;
		private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnErreursInner;
		private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbTexteErreur;
		private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbTitreDescription;
		private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbTexteDescription;
		private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnAideRtf;
		private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _pnAide;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this._pnErreur = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
			this._pnErreurRtf = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
			this._pnErreursInner = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
			this._tbTexteErreur = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
			this._pnAidePaie = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
			this._pnAidePaieRtf = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
			this._tbTextePaieDescription = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
			this._tbTitrePaieDescription = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
			this._pnAide = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
			this._pnAideRtf = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
			this._tbTexteDescription = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
			this._tbTitreDescription = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
			this.PnFicheContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
			this.PnContenu.SuspendLayout();
			this.PnActions.SuspendLayout();
			this._pnErreur.PnContenu.SuspendLayout();
			this._pnErreur.SuspendLayout();
			this._pnErreurRtf.SuspendLayout();
			this._pnErreursInner.SuspendLayout();
			this._pnAidePaie.PnContenu.SuspendLayout();
			this._pnAidePaie.SuspendLayout();
			this._pnAidePaieRtf.SuspendLayout();
			this._pnAide.PnContenu.SuspendLayout();
			this._pnAide.SuspendLayout();
			this._pnAideRtf.SuspendLayout();
			this.SuspendLayout();
			// 
			// PnFicheContainer
			// 
			this.PnFicheContainer.Controls.Add(this._pnAide);
			this.PnFicheContainer.Controls.Add(this._pnAidePaie);
			this.PnFicheContainer.Controls.Add(this._pnErreur);
			this.PnFicheContainer.Size = new System.Drawing.Size(537, 475);
			// 
			// BtOK
			// 
			this.BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(10, 10, 10);
			// 
			// PnContenu
			// 
			this.PnContenu.Size = new System.Drawing.Size(557, 475);
			// 
			// PnActions
			// 
			this.PnActions.Location = new System.Drawing.Point(0, 475);
			this.PnActions.Size = new System.Drawing.Size(557, 50);
			// 
			// _pnErreur
			// 
			this._pnErreur.Dock = System.Windows.Forms.DockStyle.Top;
			this._pnErreur.Location = new System.Drawing.Point(1, 1);
			this._pnErreur.Name = "_pnErreur";
			// 
			// _pnErreur.Contenu
			// 
			this._pnErreur.PnContenu.Controls.Add(this._pnErreurRtf);
			this._pnErreur.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
			this._pnErreur.PnContenu.Location = new System.Drawing.Point(0, 30);
			this._pnErreur.PnContenu.Name = "Contenu";
			this._pnErreur.PnContenu.Size = new System.Drawing.Size(534, 126);
			this._pnErreur.Size = new System.Drawing.Size(534, 156);
			this._pnErreur.TabIndex = 1;
			this._pnErreur.Titre = "Erreur";
			// 
			// _pnErreurRtf
			// 
			this._pnErreurRtf.Controls.Add(this._pnErreursInner);
			this._pnErreurRtf.Dock = System.Windows.Forms.DockStyle.Fill;
			this._pnErreurRtf.Location = new System.Drawing.Point(0, 0);
			this._pnErreurRtf.Name = "_pnErreurRtf";
			this._pnErreurRtf.Size = new System.Drawing.Size(534, 126);
			this._pnErreurRtf.TabIndex = 1;
			// 
			// _pnErreursInner
			// 
			this._pnErreursInner.Controls.Add(this._tbTexteErreur);
			this._pnErreursInner.Dock = System.Windows.Forms.DockStyle.Fill;
			this._pnErreursInner.Location = new System.Drawing.Point(0, 0);
			this._pnErreursInner.Name = "_pnErreursInner";
			this._pnErreursInner.Size = new System.Drawing.Size(534, 126);
			this._pnErreursInner.TabIndex = 2;
			// 
			// _tbTexteErreur
			// 
			this._tbTexteErreur.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieTextBox.PaieStyle.ReadOnlyMemo;
			this._tbTexteErreur.Dock = System.Windows.Forms.DockStyle.Fill;
			this._tbTexteErreur.Font = new System.Drawing.Font("Tahoma", 9F);
			this._tbTexteErreur.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._tbTexteErreur.Location = new System.Drawing.Point(0, 0);
			this._tbTexteErreur.Multiline = true;
			this._tbTexteErreur.Name = "_tbTexteErreur";
			this._tbTexteErreur.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
			this._tbTexteErreur.Office2007CustomColor = System.Drawing.Color.FromArgb(213, 213, 213);
			this._tbTexteErreur.Size = new System.Drawing.Size(534, 126);
			this._tbTexteErreur.TabIndex = 3;
			this._tbTexteErreur.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
			// 
			// _pnAidePaie
			// 
			this._pnAidePaie.Dock = System.Windows.Forms.DockStyle.Top;
			this._pnAidePaie.Location = new System.Drawing.Point(1, 157);
			this._pnAidePaie.Name = "_pnAidePaie";
			// 
			// _pnAidePaie.Contenu
			// 
			this._pnAidePaie.PnContenu.Controls.Add(this._pnAidePaieRtf);
			this._pnAidePaie.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
			this._pnAidePaie.PnContenu.Location = new System.Drawing.Point(0, 30);
			this._pnAidePaie.PnContenu.Name = "Contenu";
			this._pnAidePaie.PnContenu.Size = new System.Drawing.Size(534, 139);
			this._pnAidePaie.Size = new System.Drawing.Size(534, 169);
			this._pnAidePaie.TabIndex = 2;
			this._pnAidePaie.Titre = "Information Paie";
			// 
			// _pnAidePaieRtf
			// 
			this._pnAidePaieRtf.Controls.Add(this._tbTextePaieDescription);
			this._pnAidePaieRtf.Controls.Add(this._tbTitrePaieDescription);
			this._pnAidePaieRtf.Dock = System.Windows.Forms.DockStyle.Fill;
			this._pnAidePaieRtf.Location = new System.Drawing.Point(0, 0);
			this._pnAidePaieRtf.Name = "_pnAidePaieRtf";
			this._pnAidePaieRtf.Size = new System.Drawing.Size(534, 139);
			this._pnAidePaieRtf.TabIndex = 1;
			// 
			// _tbTextePaieDescription
			// 
			this._tbTextePaieDescription.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieTextBox.PaieStyle.ReadOnlyMemo;
			this._tbTextePaieDescription.Dock = System.Windows.Forms.DockStyle.Fill;
			this._tbTextePaieDescription.Font = new System.Drawing.Font("Tahoma", 9F);
			this._tbTextePaieDescription.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._tbTextePaieDescription.Location = new System.Drawing.Point(0, 22);
			this._tbTextePaieDescription.Multiline = true;
			this._tbTextePaieDescription.Name = "_tbTextePaieDescription";
			this._tbTextePaieDescription.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
			this._tbTextePaieDescription.Office2007CustomColor = System.Drawing.Color.FromArgb(213, 213, 213);
			this._tbTextePaieDescription.Size = new System.Drawing.Size(534, 117);
			this._tbTextePaieDescription.TabIndex = 1;
			this._tbTextePaieDescription.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
			// 
			// _tbTitrePaieDescription
			// 
			this._tbTitrePaieDescription.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieTextBox.PaieStyle.Label;
			this._tbTitrePaieDescription.Dock = System.Windows.Forms.DockStyle.Top;
			this._tbTitrePaieDescription.Font = new System.Drawing.Font("Tahoma", 9F);
			this._tbTitrePaieDescription.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._tbTitrePaieDescription.Location = new System.Drawing.Point(0, 0);
			this._tbTitrePaieDescription.Multiline = true;
			this._tbTitrePaieDescription.Name = "_tbTitrePaieDescription";
			this._tbTitrePaieDescription.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
			this._tbTitrePaieDescription.Office2007CustomColor = System.Drawing.Color.FromArgb(213, 213, 213);
			this._tbTitrePaieDescription.Size = new System.Drawing.Size(534, 22);
			this._tbTitrePaieDescription.TabIndex = 0;
			this._tbTitrePaieDescription.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
			// 
			// _pnAide
			// 
			this._pnAide.Collapsable = false;
			this._pnAide.Dock = System.Windows.Forms.DockStyle.Fill;
			this._pnAide.Location = new System.Drawing.Point(1, 326);
			this._pnAide.Name = "_pnAide";
			// 
			// _pnAide.Contenu
			// 
			this._pnAide.PnContenu.Controls.Add(this._pnAideRtf);
			this._pnAide.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
			this._pnAide.PnContenu.Location = new System.Drawing.Point(0, 30);
			this._pnAide.PnContenu.Name = "Contenu";
			this._pnAide.PnContenu.Size = new System.Drawing.Size(534, 117);
			this._pnAide.Size = new System.Drawing.Size(534, 147);
			this._pnAide.TabIndex = 3;
			this._pnAide.Titre = "Aide";
			// 
			// _pnAideRtf
			// 
			this._pnAideRtf.Controls.Add(this._tbTexteDescription);
			this._pnAideRtf.Controls.Add(this._tbTitreDescription);
			this._pnAideRtf.Dock = System.Windows.Forms.DockStyle.Fill;
			this._pnAideRtf.Location = new System.Drawing.Point(0, 0);
			this._pnAideRtf.Name = "_pnAideRtf";
			this._pnAideRtf.Size = new System.Drawing.Size(534, 117);
			this._pnAideRtf.TabIndex = 1;
			// 
			// _tbTexteDescription
			// 
			this._tbTexteDescription.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieTextBox.PaieStyle.ReadOnlyMemo;
			this._tbTexteDescription.Dock = System.Windows.Forms.DockStyle.Fill;
			this._tbTexteDescription.Font = new System.Drawing.Font("Tahoma", 9F);
			this._tbTexteDescription.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._tbTexteDescription.Location = new System.Drawing.Point(0, 22);
			this._tbTexteDescription.Multiline = true;
			this._tbTexteDescription.Name = "_tbTexteDescription";
			this._tbTexteDescription.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
			this._tbTexteDescription.Office2007CustomColor = System.Drawing.Color.FromArgb(213, 213, 213);
			this._tbTexteDescription.Size = new System.Drawing.Size(534, 95);
			this._tbTexteDescription.TabIndex = 1;
			this._tbTexteDescription.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
			// 
			// _tbTitreDescription
			// 
			this._tbTitreDescription.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieTextBox.PaieStyle.Label;
			this._tbTitreDescription.Dock = System.Windows.Forms.DockStyle.Top;
			this._tbTitreDescription.Font = new System.Drawing.Font("Tahoma", 9F);
			this._tbTitreDescription.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._tbTitreDescription.Location = new System.Drawing.Point(0, 0);
			this._tbTitreDescription.Multiline = true;
			this._tbTitreDescription.Name = "_tbTitreDescription";
			this._tbTitreDescription.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
			this._tbTitreDescription.Office2007CustomColor = System.Drawing.Color.FromArgb(213, 213, 213);
			this._tbTitreDescription.Size = new System.Drawing.Size(534, 22);
			this._tbTitreDescription.TabIndex = 0;
			this._tbTitreDescription.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
			// 
			// DADSUAide
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(557, 585);
			this.Name = "DADSUAide";
			this.Text = "DADSUAide";
			this.PnFicheContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
			this.PnContenu.ResumeLayout(false);
			this.PnActions.ResumeLayout(false);
			this._pnErreur.PnContenu.ResumeLayout(false);
			this._pnErreur.ResumeLayout(false);
			this._pnErreurRtf.ResumeLayout(false);
			this._pnErreursInner.ResumeLayout(false);
			this._pnErreursInner.PerformLayout();
			this._pnAidePaie.PnContenu.ResumeLayout(false);
			this._pnAidePaie.ResumeLayout(false);
			this._pnAidePaieRtf.ResumeLayout(false);
			this._pnAidePaieRtf.PerformLayout();
			this._pnAide.PnContenu.ResumeLayout(false);
			this._pnAide.ResumeLayout(false);
			this._pnAideRtf.ResumeLayout(false);
			this._pnAideRtf.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
