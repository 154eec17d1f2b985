using System.ComponentModel;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Templates;

namespace AlteTra.Desktop.Forms.DSN.Tools
{
	internal class DSNListeErreurs : PaieFicheModale
	{
		public const string UrlAideAvertissementsMetiers = "https://aide.example/staticpost/presentation-des-avertissements-metiers/";

		private readonly Model.DeclarationDSN.LienCalculsDSN.DSNPaieManager _dsnPaieManager;

		private readonly Pages.AssistantDSN _assistant;

		private IContainer components;

		private PaieGrille _listeErreurs;

		private ContextMenuStrip _contextMenuStrip;

		private ToolStripMenuItem _tsmCollapseAll;

		private ToolStripMenuItem _tsmExpandAll;

		private DSNListeErreurs()
			: this((Model.DeclarationDSN.LienCalculsDSN.DSNPaieManager)default, (Pages.AssistantDSN)default, (AlteTra.Desktop.Forms.Tools.Controls.PaieForm)default)
		{
		}

		public DSNListeErreurs(Model.DeclarationDSN.LienCalculsDSN.DSNPaieManager dsnPaieManager, Pages.AssistantDSN assistant, AlteTra.Desktop.Forms.Tools.Controls.PaieForm owner)
			: base(PaieFiche.TypeFiche.Fermer, owner)
		{
			this.InitializeComponent();
			base.Width = 960;
			base.Height = 700;
			base.Titre = "Erreurs";
			base.Text = "DSN";
			this._dsnPaieManager = dsnPaieManager;
			this._assistant = assistant;
			this._initialiseGrille();
			this._dataReload();
		}

		private void _dataReload()
		{
			Main.PaieAppelsMainManagerHelper.DSN.StructResult_Controler structResult_Controler = Main.PaieAppelsMainManagerHelper.DSN.Controler(this, this._dsnPaieManager);
			this._listeErreurs.DataSource = structResult_Controler.ListeRubriquesBases;
			if (structResult_Controler.NbErreurs == 0)
			{
				base.Titre = "Aucune erreur";
			}
			else if (structResult_Controler.NbErreurs == 1)
			{
				base.Titre = "1 erreur";
			}
			else
			{
				base.Titre = $"{structResult_Controler.NbErreurs} erreurs";
			}
			if (structResult_Controler.NbAvertissements == 0)
			{
				base.Titre += " - Aucun avertissement";
			}
			else if (structResult_Controler.NbAvertissements == 1)
			{
				base.Titre += " - 1 avertissement";
			}
			else
			{
				base.Titre += $" - {structResult_Controler.NbAvertissements} avertissements";
			}
			this._assistant.DsnStockee.AjouteAlerteAvertissement(false, new Valdera.Kernel.DateTime.UbiTimestamp(System.DateTime.Now), new Valdera.Kernel.DateTime.UbiTimestamp(System.DateTime.Now), structResult_Controler.NbErreurs, structResult_Controler.NbAvertissements, 0);
			this._listeErreurs.BindingContext = new BindingContext();
			this._listeErreurs.ExpandRecords();
		}

		private bool _ligneExportee(PaieGrille sender, object dataRow)
		{
			return !(dataRow is CalculsDADSU.Donnees.RubriqueBase rubriqueBase) || !string.IsNullOrEmpty(rubriqueBase.MessageErreur);
		}

		private bool _estColonneMemo(PaieGrille sender, GridEXColumn col)
		{
			return col.Key == "MessageErreur";
		}

		private void _initialiseGrille()
		{
			this._listeErreurs.Actions = PaieGrille.PaieAction.ExportExcel | PaieGrille.PaieAction.Filtre | PaieGrille.PaieAction.Actualiser;
			this._listeErreurs.DataReload = this._dataReload;
			this._listeErreurs.LigneExportee = this._ligneExportee;
			this._listeErreurs.ColumnAdd("Numero", "Numéro");
			this._listeErreurs.ColumnAdd("Label", "Libellé", 120);
			this._listeErreurs.ColumnAdd("Valeur", null, 80);
			this._listeErreurs.ColumnAdd("TypeErreur", "Type");
			GridEXColumn gridEXColumn = this._listeErreurs.ColumnAdd("MessageErreur", "Erreur", 300);
			gridEXColumn.WordWrap = true;
			gridEXColumn.MaxLines = 5;
			this._listeErreurs.ColonneMemo = this._estColonneMemo;
			this._listeErreurs.RowFormatStyle.LineAlignment = TextAlignment.Near;
			this._listeErreurs.ColumnAdd("CodeSalarie", "Code", 50);
			this._listeErreurs.ColumnAdd("NomSalarie", "Nom", 100);
			this._listeErreurs.ColumnAdd("PrenomSalarie", "Prénom", 100);
			this._listeErreurs.ColumnAdd("Periode", "Contrat", 100);
			this._listeErreurs.SetEmptyGridInfoText("Aucune erreur.");
			this._listeErreurs.RootTable.HierarchicalMode = HierarchicalMode.SelfReferencing;
			this._listeErreurs.RootTable.SelfReferencingSettings.ChildListMember = "EnfantsAffichage";
			this._listeErreurs.RootTable.SelfReferencingSettings.AutoSizeColumnOnExpand = true;
			this._listeErreurs.AutoFit = false;
			this._listeErreurs.AjouteActions = this._ajouteActions;
		}

		private System.Collections.Generic.List<PaieGrille.Action> _ajouteActions()
		{
			return new System.Collections.Generic.List<PaieGrille.Action>
			{
				new PaieGrille.Action("Aide sur les avertissements", null, "Accès à l'aide sur les avertissements", _btAideAvertissements_Click, 200)
			};
		}

		private void _listeErreurs_RowDoubleClick(object sender, RowActionEventArgs e)
		{
			CalculsDADSU.Donnees.RubriqueBase rubriqueBase = null;
			if (this._listeErreurs.CurrentRow != null && this._listeErreurs.CurrentRow.RowType == RowType.Record)
			{
				rubriqueBase = (this._listeErreurs.CurrentRow.DataRow as CalculsDADSU.Donnees.RubriqueBase);
			}
			if (rubriqueBase != null && base.Owner != null)
			{
				if (!(rubriqueBase is CalculsDADSU.Donnees.RubriqueGroupe rubriqueGroupe))
				{
					this._assistant.SynchroniseRubrique(rubriqueBase as Model.DeclarationDSN.LienCalculsDSN.Donnees.DSNRubriqueDonneePaie);
				}
				else if (rubriqueGroupe.DonneesEnfantsAffichage.Count > 0)
				{
					this._assistant.SynchroniseRubrique((rubriqueGroupe.DonneesEnfantsAffichage[0] as Model.DeclarationDSN.LienCalculsDSN.Donnees.DSNRubriqueDonneePaie));
				}
			}
		}

		private void _btAideAvertissements_Click(object sender, System.EventArgs e)
		{
			try
			{
				WebBrowserForm.AfficherUrl(UrlAideAvertissementsMetiers, HelperSystem.Model.HelperSystemConfig.IsDsOnline);
			}
			catch (System.Exception ex)
			{
				Valdera.Kernel.Core.UbiLog.Exception(ex);
				MessageBox.Show(ex.Message);
			}
		}

		private void _tsmCollapseAll_Click(object sender, System.EventArgs e)
		{
			this._expandCollapse(expandRow: false);
		}

		private void _tsmExpandAll_Click(object sender, System.EventArgs e)
		{
			this._expandCollapse(expandRow: true);
		}

		private void _contextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			this._tsmCollapseAll.Enabled = (this._listeErreurs.CurrentRow != null && this._listeErreurs.CurrentRow.Children > 0);
			this._tsmExpandAll.Enabled = (this._listeErreurs.CurrentRow != null && this._listeErreurs.CurrentRow.Children > 0);
		}

		private void _expandCollapse(bool expandRow)
		{
			GridEXRow[] lignes = this._listeErreurs.GetRows();
			if (this._listeErreurs.CurrentRow != null && this._listeErreurs.CurrentRow.DataRow != null)
			{
				this._listeErreurs.CurrentRow.Expanded = expandRow;
				lignes = this._listeErreurs.CurrentRow.GetChildRows();
			}
			foreach (GridEXRow gridEXRow in lignes)
			{
				gridEXRow.Expanded = expandRow;
			}
		}

		protected override void OnClosed(System.EventArgs e)
		{
			base.OnClosed(e);
			if (this._assistant.FormControlesInternes != null)
			{
				this._assistant.OnControlerClosed();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DSNListeErreurs));
			Janus.Windows.GridEX.GridEXLayout designTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			this._listeErreurs = new PaieGrille();
			this._contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this._tsmCollapseAll = new System.Windows.Forms.ToolStripMenuItem();
			this._tsmExpandAll = new System.Windows.Forms.ToolStripMenuItem();
			this.PnFicheContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.BindingSource).BeginInit();
			this.PnContenu.SuspendLayout();
			this.PnActions.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this._listeErreurs).BeginInit();
			this._contextMenuStrip.SuspendLayout();
			base.SuspendLayout();
			this.PnFicheContainer.Controls.Add(this._listeErreurs);
			this.PnFicheContainer.Size = new System.Drawing.Size(656, 236);
			this.BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(10, 10, 10);
			this.PnContenu.Size = new System.Drawing.Size(676, 236);
			this.PnActions.Location = new System.Drawing.Point(0, 236);
			this.PnActions.Size = new System.Drawing.Size(676, 50);
			this._listeErreurs.Actions = PaieGrille.PaieAction.Aucune;
			this._listeErreurs.AutoFit = true;
			this._listeErreurs.BuiltInTextsData = resources.GetString("_listeErreurs.BuiltInTextsData");
			this._listeErreurs.CellToolTip = Janus.Windows.GridEX.CellToolTip.ColumnValue;
			this._listeErreurs.ColumnAutoResize = true;
			this._listeErreurs.ContextMenuStrip = this._contextMenuStrip;
			designTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition /></RootTable></GridEXLayoutData>";
			this._listeErreurs.DesignTimeLayout = designTimeLayout;
			this._listeErreurs.Dock = System.Windows.Forms.DockStyle.Fill;
			this._listeErreurs.Location = new System.Drawing.Point(1, 1);
			this._listeErreurs.Name = "_listeErreurs";
			this._listeErreurs.Size = new System.Drawing.Size(653, 233);
			this._listeErreurs.TabIndex = 0;
			this._listeErreurs.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this._listeErreurs_RowDoubleClick);
			this._contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this._tsmCollapseAll, this._tsmExpandAll });
			this._contextMenuStrip.Name = "_contextMenuStrip";
			this._contextMenuStrip.Size = new System.Drawing.Size(153, 70);
			this._contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this._contextMenuStrip_Opening);
			this._tsmCollapseAll.Name = "_tsmCollapseAll";
			this._tsmCollapseAll.Size = new System.Drawing.Size(152, 22);
			this._tsmCollapseAll.Text = "Replier tout";
			this._tsmCollapseAll.Click += new System.EventHandler(this._tsmCollapseAll_Click);
			this._tsmExpandAll.Name = "_tsmExpandAll";
			this._tsmExpandAll.Size = new System.Drawing.Size(152, 22);
			this._tsmExpandAll.Text = "Déplier tout";
			this._tsmExpandAll.Click += new System.EventHandler(this._tsmExpandAll_Click);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(676, 346);
			base.Name = "DADSUListeErreurs";
			this.Text = "DADSUListeErreurs";
			this.PnFicheContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.BindingSource).EndInit();
			this.PnContenu.ResumeLayout(false);
			this.PnActions.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this._listeErreurs).EndInit();
			this._contextMenuStrip.ResumeLayout(false);
			base.ResumeLayout(false);
		}
	}
}
