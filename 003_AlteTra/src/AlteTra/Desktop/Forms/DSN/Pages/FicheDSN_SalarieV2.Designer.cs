namespace AlteTra.Desktop.Forms.DSN.Pages
{
	internal partial class FicheDSN_SalarieV2
    {
		/// <summary>
		/// Variable nécessaire au concepteur.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.FlowLayoutPanel _flPnPages;
		internal AlteTra.Desktop.Forms.Tools.PaieButton BtPageSalarie;
		private AlteTra.Desktop.Forms.Tools.PaieButton _btPageContrats;
		internal AlteTra.Desktop.Forms.Tools.PaieButton BtPageArretsTravail;
		private AlteTra.Desktop.Forms.Tools.PaieButton _btPageChomagesPartiels;
		internal AlteTra.Desktop.Forms.Tools.PaieButton BtPageFinsContrat;
		internal AlteTra.Desktop.Forms.Tools.PaieButton BtPageAutresSuspensions;
		private Janus.Windows.UI.CommandBars.UICommandManager uiCommandManager1;
		private Janus.Windows.UI.CommandBars.UIRebar BottomRebar1;
		private Janus.Windows.UI.CommandBars.UIRebar LeftRebar1;
		private Janus.Windows.UI.CommandBars.UIRebar RightRebar1;
		private Janus.Windows.UI.CommandBars.UIRebar TopRebar1;
		private Janus.Windows.UI.CommandBars.UIContextMenu _contextMenuContrats;
		private Janus.Windows.UI.CommandBars.UIContextMenu _contextMenuAutresSuspensions;
		private Janus.Windows.UI.CommandBars.UIContextMenu _contextMenuPaies;
		private Janus.Windows.UI.CommandBars.UIContextMenu _contextMenuCotisations;
		private Janus.Windows.UI.CommandBars.UIContextMenu _contextMenuArretsTravail;
		private Janus.Windows.UI.CommandBars.UIContextMenu _contextMenuChomagesPartiels;
		private Janus.Windows.UI.CommandBars.UIContextMenu _contextMenuFinsContrat;
		private AlteTra.Desktop.Forms.Tools.PaieButton _btPagePaies;
		private AlteTra.Desktop.Forms.Tools.PaieButton _btPageCotisations;
		private AlteTra.Desktop.Forms.Tools.PaieCheckBox _ckNePasEnvoyer;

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
		/// Méthode requise pour le support du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this._flPnPages = new System.Windows.Forms.FlowLayoutPanel();
			this.BtPageSalarie = new AlteTra.Desktop.Forms.Tools.PaieButton();
			this._btPageContrats = new AlteTra.Desktop.Forms.Tools.PaieButton();
			this._btPagePaies = new AlteTra.Desktop.Forms.Tools.PaieButton();
			this._btPageCotisations = new AlteTra.Desktop.Forms.Tools.PaieButton();
			this.BtPageArretsTravail = new AlteTra.Desktop.Forms.Tools.PaieButton();
			this._btPageChomagesPartiels = new AlteTra.Desktop.Forms.Tools.PaieButton();
			this.BtPageFinsContrat = new AlteTra.Desktop.Forms.Tools.PaieButton();
			this.BtPageAutresSuspensions = new AlteTra.Desktop.Forms.Tools.PaieButton();
			this.uiCommandManager1 = new Janus.Windows.UI.CommandBars.UICommandManager(this.components);
			this.BottomRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
			this._contextMenuContrats = new Janus.Windows.UI.CommandBars.UIContextMenu();
			this._contextMenuPaies = new Janus.Windows.UI.CommandBars.UIContextMenu();
			this._contextMenuCotisations = new Janus.Windows.UI.CommandBars.UIContextMenu();
			this._contextMenuArretsTravail = new Janus.Windows.UI.CommandBars.UIContextMenu();
			this._contextMenuChomagesPartiels = new Janus.Windows.UI.CommandBars.UIContextMenu();
			this._contextMenuFinsContrat = new Janus.Windows.UI.CommandBars.UIContextMenu();
			this._contextMenuAutresSuspensions = new Janus.Windows.UI.CommandBars.UIContextMenu();
			this.LeftRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
			this.RightRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
			this.TopRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
			this._ckNePasEnvoyer = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
			((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
			this.PnTools.SuspendLayout();
			this.PnPages.SuspendLayout();
			this._flPnPages.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uiCommandManager1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._contextMenuContrats)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._contextMenuPaies)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._contextMenuCotisations)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._contextMenuArretsTravail)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._contextMenuChomagesPartiels)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._contextMenuFinsContrat)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._contextMenuAutresSuspensions)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).BeginInit();
			this.SuspendLayout();
			// 
			// PnTools
			// 
			this.PnTools.Controls.Add(this._ckNePasEnvoyer);
			this.PnTools.Location = new System.Drawing.Point(0, 61);
			this.PnTools.Size = new System.Drawing.Size(535, 31);
			this.PnTools.Controls.SetChildIndex(this._ckNePasEnvoyer, 0);
			// 
			// PanelContenuFiche
			// 
			this.PanelContenuFiche.Location = new System.Drawing.Point(0, 92);
			this.PanelContenuFiche.Size = new System.Drawing.Size(535, 58);
			// 
			// PnPages
			// 
			this.PnPages.Controls.Add(this._flPnPages);
			// 
			// _flPnPages
			// 
			this._flPnPages.Controls.Add(this.BtPageSalarie);
			this._flPnPages.Controls.Add(this._btPageContrats);
			this._flPnPages.Controls.Add(this._btPagePaies);
			this._flPnPages.Controls.Add(this._btPageCotisations);
			this._flPnPages.Controls.Add(this.BtPageArretsTravail);
			this._flPnPages.Controls.Add(this._btPageChomagesPartiels);
			this._flPnPages.Controls.Add(this.BtPageFinsContrat);
			this._flPnPages.Controls.Add(this.BtPageAutresSuspensions);
			this._flPnPages.Dock = System.Windows.Forms.DockStyle.Top;
			this._flPnPages.Location = new System.Drawing.Point(1, 1);
			this._flPnPages.Name = "_flPnPages";
			this._flPnPages.Size = new System.Drawing.Size(533, 29);
			this._flPnPages.TabIndex = 0;
			// 
			// BtPageSalarie
			// 
			this.BtPageSalarie.Location = new System.Drawing.Point(1, 1);
			this.BtPageSalarie.Margin = new System.Windows.Forms.Padding(1, 1, 0, 1);
			this.BtPageSalarie.Name = "BtPageSalarie";
			this.BtPageSalarie.Size = new System.Drawing.Size(80, 23);
			this.BtPageSalarie.TabIndex = 0;
			this.BtPageSalarie.Text = "Salarié";
			this.BtPageSalarie.Click += new System.EventHandler(this._btPageSalarie_Click);
			// 
			// _btPageContrats
			// 
			this._btPageContrats.Location = new System.Drawing.Point(82, 1);
			this._btPageContrats.Margin = new System.Windows.Forms.Padding(1, 1, 0, 1);
			this._btPageContrats.Name = "_btPageContrats";
			this._btPageContrats.Size = new System.Drawing.Size(66, 23);
			this._btPageContrats.TabIndex = 1;
			this._btPageContrats.Text = "Contrats";
			this._btPageContrats.Click += new System.EventHandler(this._btPageContrats_Click);
			// 
			// _btPagePaies
			// 
			this._btPagePaies.Location = new System.Drawing.Point(149, 1);
			this._btPagePaies.Margin = new System.Windows.Forms.Padding(1, 1, 0, 1);
			this._btPagePaies.Name = "_btPagePaies";
			this._btPagePaies.Size = new System.Drawing.Size(61, 23);
			this._btPagePaies.TabIndex = 2;
			this._btPagePaies.Text = "Paies";
			this._btPagePaies.Click += new System.EventHandler(this._btPagePaies_Click);
			// 
			// _btPageCotisations
			// 
			this._btPageCotisations.Location = new System.Drawing.Point(211, 1);
			this._btPageCotisations.Margin = new System.Windows.Forms.Padding(1, 1, 0, 1);
			this._btPageCotisations.Name = "_btPageCotisations";
			this._btPageCotisations.Size = new System.Drawing.Size(80, 23);
			this._btPageCotisations.TabIndex = 3;
			this._btPageCotisations.Text = "Cotisations";
			this._btPageCotisations.Click += new System.EventHandler(this._btPageCotisations_Click);
			// 
			// BtPageArretsTravail
			// 
			this.BtPageArretsTravail.Location = new System.Drawing.Point(292, 1);
			this.BtPageArretsTravail.Margin = new System.Windows.Forms.Padding(1, 1, 0, 1);
			this.BtPageArretsTravail.Name = "BtPageArretsTravail";
			this.BtPageArretsTravail.Size = new System.Drawing.Size(100, 23);
			this.BtPageArretsTravail.TabIndex = 4;
			this.BtPageArretsTravail.Text = "Arrêts de travail";
			this.BtPageArretsTravail.Click += new System.EventHandler(this._btPageArretsTravail_Click);
			// 
			// _btPageChomagesPartiels
			// 
			this._btPageChomagesPartiels.Location = new System.Drawing.Point(393, 1);
			this._btPageChomagesPartiels.Margin = new System.Windows.Forms.Padding(1, 1, 0, 1);
			this._btPageChomagesPartiels.Name = "_btPageChomagesPartiels";
			this._btPageChomagesPartiels.Size = new System.Drawing.Size(120, 23);
			this._btPageChomagesPartiels.TabIndex = 5;
			this._btPageChomagesPartiels.Text = "Chômage partiel";
			this._btPageChomagesPartiels.Click += new System.EventHandler(this._btPageChomagesPartiels_Click);
			// 
			// BtPageFinsContrat
			// 
			this.BtPageFinsContrat.Location = new System.Drawing.Point(1, 26);
			this.BtPageFinsContrat.Margin = new System.Windows.Forms.Padding(1, 1, 0, 1);
			this.BtPageFinsContrat.Name = "BtPageFinsContrat";
			this.BtPageFinsContrat.Size = new System.Drawing.Size(120, 23);
			this.BtPageFinsContrat.TabIndex = 4;
			this.BtPageFinsContrat.Text = "Fin de contrat";
			this.BtPageFinsContrat.Click += new System.EventHandler(this._btPageFinsContrat_Click);
			// 
			// BtPageAutresSuspensions
			// 
			this.BtPageAutresSuspensions.Location = new System.Drawing.Point(122, 26);
			this.BtPageAutresSuspensions.Margin = new System.Windows.Forms.Padding(1, 1, 0, 1);
			this.BtPageAutresSuspensions.Name = "BtPageAutresSuspensions";
			this.BtPageAutresSuspensions.Size = new System.Drawing.Size(120, 23);
			this.BtPageAutresSuspensions.TabIndex = 4;
			this.BtPageAutresSuspensions.Text = "Absence";
			this.BtPageAutresSuspensions.Click += new System.EventHandler(this._btPageAutresSuspensions_Click);
			// 
			// uiCommandManager1
			// 
			this.uiCommandManager1.BottomRebar = this.BottomRebar1;
			this.uiCommandManager1.ContainerControl = this;
			this.uiCommandManager1.ContextMenus.AddRange(new Janus.Windows.UI.CommandBars.UIContextMenu[] {
            this._contextMenuContrats,
            this._contextMenuPaies,
            this._contextMenuCotisations,
            this._contextMenuArretsTravail,
            this._contextMenuChomagesPartiels,
            this._contextMenuFinsContrat,
            this._contextMenuAutresSuspensions});
			this.uiCommandManager1.Id = new System.Guid("a016f4c2-454a-4ac0-b4d9-9c02f879d754");
			this.uiCommandManager1.LeftRebar = this.LeftRebar1;
			this.uiCommandManager1.RightRebar = this.RightRebar1;
			this.uiCommandManager1.TopRebar = this.TopRebar1;
			// 
			// BottomRebar1
			// 
			this.BottomRebar1.CommandManager = this.uiCommandManager1;
			this.BottomRebar1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.BottomRebar1.Location = new System.Drawing.Point(0, 150);
			this.BottomRebar1.Name = "BottomRebar1";
			this.BottomRebar1.Size = new System.Drawing.Size(535, 0);
			// 
			// _contextMenuContrats
			// 
			this._contextMenuContrats.CommandManager = this.uiCommandManager1;
			this._contextMenuContrats.Key = "ContextMenuContrats";
			this._contextMenuContrats.CommandClick += new Janus.Windows.UI.CommandBars.CommandEventHandler(this._contextMenuContrats_CommandClick);
			// 
			// _contextMenuPaies
			// 
			this._contextMenuPaies.CommandManager = this.uiCommandManager1;
			this._contextMenuPaies.Key = "ContextMenuPaies";
			this._contextMenuPaies.CommandClick += new Janus.Windows.UI.CommandBars.CommandEventHandler(this._contextMenuPaies_CommandClick);
			// 
			// _contextMenuCotisations
			// 
			this._contextMenuCotisations.CommandManager = this.uiCommandManager1;
			this._contextMenuCotisations.Key = "ContextMenuCotisations";
			this._contextMenuCotisations.CommandClick += new Janus.Windows.UI.CommandBars.CommandEventHandler(this._contextMenuCotisations_CommandClick);
			// 
			// _contextMenuArretsTravail
			// 
			this._contextMenuArretsTravail.CommandManager = this.uiCommandManager1;
			this._contextMenuArretsTravail.Key = "ContextMenuArretsTravail";
			this._contextMenuArretsTravail.CommandClick += new Janus.Windows.UI.CommandBars.CommandEventHandler(this._contextMenuArretsTravail_CommandClick);
			// 
			// _contextMenuChomagesPartiels
			// 
			this._contextMenuChomagesPartiels.CommandManager = this.uiCommandManager1;
			this._contextMenuChomagesPartiels.Key = "ContextMenuChomagesPartiels";
			this._contextMenuChomagesPartiels.CommandClick += new Janus.Windows.UI.CommandBars.CommandEventHandler(this._contextMenuChomagesPartiels_CommandClick);
			// 
			// _contextMenuFinsContrat
			// 
			this._contextMenuFinsContrat.CommandManager = this.uiCommandManager1;
			this._contextMenuFinsContrat.Key = "ContextMenuFinsContrat";
			this._contextMenuFinsContrat.CommandClick += new Janus.Windows.UI.CommandBars.CommandEventHandler(this._contextMenuFinsContrat_CommandClick);
			// 
			// _contextMenuAutresSuspensions
			// 
			this._contextMenuAutresSuspensions.CommandManager = this.uiCommandManager1;
			this._contextMenuAutresSuspensions.Key = "_contextMenuAutresSuspensions";
			this._contextMenuAutresSuspensions.CommandClick += new Janus.Windows.UI.CommandBars.CommandEventHandler(this._contextMenuAutresSuspensions_CommandClick);
			// 
			// LeftRebar1
			// 
			this.LeftRebar1.CommandManager = this.uiCommandManager1;
			this.LeftRebar1.Dock = System.Windows.Forms.DockStyle.Left;
			this.LeftRebar1.Location = new System.Drawing.Point(0, 29);
			this.LeftRebar1.Name = "LeftRebar1";
			this.LeftRebar1.Size = new System.Drawing.Size(0, 121);
			// 
			// RightRebar1
			// 
			this.RightRebar1.CommandManager = this.uiCommandManager1;
			this.RightRebar1.Dock = System.Windows.Forms.DockStyle.Right;
			this.RightRebar1.Location = new System.Drawing.Point(535, 29);
			this.RightRebar1.Name = "RightRebar1";
			this.RightRebar1.Size = new System.Drawing.Size(0, 121);
			// 
			// TopRebar1
			// 
			this.TopRebar1.CommandManager = this.uiCommandManager1;
			this.TopRebar1.Dock = System.Windows.Forms.DockStyle.Top;
			this.TopRebar1.Location = new System.Drawing.Point(0, 29);
			this.TopRebar1.Name = "TopRebar1";
			this.TopRebar1.Size = new System.Drawing.Size(535, 0);
			// 
			// _ckNePasEnvoyer
			// 
			this._ckNePasEnvoyer.AutoSize = true;
			this._ckNePasEnvoyer.Font = new System.Drawing.Font("Tahoma", 9F);
			this._ckNePasEnvoyer.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			this._ckNePasEnvoyer.Location = new System.Drawing.Point(128, 3);
			this._ckNePasEnvoyer.Name = "_ckNePasEnvoyer";
			this._ckNePasEnvoyer.Size = new System.Drawing.Size(224, 18);
			this._ckNePasEnvoyer.TabIndex = 8;
			this._ckNePasEnvoyer.Text = "Ne pas envoyer les données individu";
			this._ckNePasEnvoyer.UseVisualStyleBackColor = true;
			this._ckNePasEnvoyer.CheckedChanged += new System.EventHandler(this._ckNePasEnvoyer_CheckedChanged);
			// 
			// FicheDSN_SalarieV2
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.LeftRebar1);
			this.Controls.Add(this.RightRebar1);
			this.Controls.Add(this.TopRebar1);
			this.Controls.Add(this.BottomRebar1);
			this.Name = "FicheDSN_SalarieV2";
			this.Controls.SetChildIndex(this.BottomRebar1, 0);
			this.Controls.SetChildIndex(this.TopRebar1, 0);
			this.Controls.SetChildIndex(this.RightRebar1, 0);
			this.Controls.SetChildIndex(this.LeftRebar1, 0);
			this.Controls.SetChildIndex(this.PnPages, 0);
			this.Controls.SetChildIndex(this.PnTools, 0);
			this.Controls.SetChildIndex(this.PanelContenuFiche, 0);
			((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
			this.PnTools.ResumeLayout(false);
			this.PnTools.PerformLayout();
			this.PnPages.ResumeLayout(false);
			this._flPnPages.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uiCommandManager1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._contextMenuContrats)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._contextMenuPaies)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._contextMenuCotisations)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._contextMenuArretsTravail)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._contextMenuChomagesPartiels)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._contextMenuFinsContrat)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._contextMenuAutresSuspensions)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).EndInit();
			this.ResumeLayout(false);

        }
		#endregion
	}
}
