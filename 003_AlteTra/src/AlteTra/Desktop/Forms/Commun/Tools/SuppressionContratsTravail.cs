/*
 * A modal screen that lists work contracts in a grid and deletes the selected ones. When it has no
 * employee, it also offers deletion of every contract. Built with an employee, it shows only that
 * employee's contracts, hides the employee picker and the global-deletion panel, and fills the
 * grid at once. Without one, the user picks an employee and clicks the show button. Factory change
 * notifications reload the list on the UI thread unless reloading has been switched off.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Desktop.Forms.Tools.Templates;
using static AlteTra.Model.DeclarationDSN.DSNListeHelper;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.Salaries;
using Valdera.Kernel.Meta;
using AlteTra.Model.Bulletins;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.Desktop.Main;
using AlteTra.Report.BindingObjects;
using System.Collections.Generic;

namespace AlteTra.Desktop.Forms.Commun.Tools
{
	internal class SuppressionContratsTravail : PaieFiche
	{
		/// <summary>
		/// When false, factory notifications skip reloading. It is false during a deletion call, so
		/// the list is reloaded once by _activeRefresh after the call returns.
		/// </summary>
		private bool _canRefreshListe = true;

		protected override PaieGrille[] GrillesRegisteredForProxies
		{
			get
			{
				// Adds the bulletin entity to the grid's registered factories, then returns this
				// grid as the only proxied grid.
				_grilleContrats.FactoriesRegisteredForProxies.Add(CstBulletin.EntiteModel);
				return new[] { _grilleContrats };
			}
		}

		private void _activeRefresh()
		{
			_canRefreshListe = true;
			_remplitListe(Salarie);
		}

		private void _desactiveRefresh()
		{
			_canRefreshListe = false;
		}

		private void _refreshListe(bool bidon)
		{
			if (_canRefreshListe)
			{
				_remplitListe(Salarie);
			}
		}

		/// <summary>
		/// Off the UI thread, a delegate to _refreshListe is created once, cached and run
		/// synchronously through Invoke. _refreshListe ignores its bool argument.
		/// </summary>
		protected override void FactoryModifiedEventHandler(UbiBaseObject.Factory factory)
		{
			if (InvokeRequired)
			{
				if (_synchroProxy == null)
				{
                    _synchroProxy = _refreshListe;
				}

				Invoke(_synchroProxy, true);
				return;
			}

			_refreshListe(true);
		}

        private delegate void _synchroProxyDelegate(bool keepSelection);

        private _synchroProxyDelegate _synchroProxy;


		protected ISalarie Salarie { get; }

		private SuppressionContratsTravail() : this(null)
		{
		}

		private SuppressionContratsTravail(PaieForm owner, ISalarie salarie = null) : base(TypeFiche.Fermer, owner)
		{
			InitializeComponent();
			if (salarie == null)
			{
				Titre = "Suppression des contrats de travail";
			}
			else
			{
				Titre = $"Contrat(s) de travail du salarié : {salarie.Code} {salarie.Nom} {salarie.Prenom}";
			}
			
			Title = "Déclarations sociales";
			Salarie = salarie;
			// The picker and the global-deletion panel are visible only without an employee. This
			// limits a form opened for one employee to that employee's contracts.
			_pnSelectionSalarie.Visible = salarie == null;
			_pnSuppressionTousContrats.Visible = salarie == null;
			_initialiseGrille();
			if (salarie != null)
			{
				_remplitListe(salarie);
			}
		}

		private void _initialiseGrille()
		{
			_grilleContrats.AllowEdit = InheritableBoolean.True;

			if (Salarie != null)
			{
				_grilleContrats.Actions = PaieGrille.PaieAction.Filtre
										  | PaieGrille.PaieAction.Supprimer;
			}
			else
			{
				_grilleContrats.Actions = PaieGrille.PaieAction.Filtre
										  | PaieGrille.PaieAction.Supprimer;
			}
			_grilleContrats.GroupByBoxVisible = false;
			// Rows the user deletes from the grid are handed to _supprimerContratsTravail.
			_grilleContrats.SupprimerLignes = _supprimerContratsTravail;
			foreach (InfoColonne colonne in new ListeColonnesContratTravail(false))
			{
				_grilleContrats.ColumnAdd(colonne);
			}

			_grilleContrats.ConfirmDeleteRowsMessage =
			   "Confirmez-vous la suppression des {0} contrats de travail sélectionnés ?";
		}

		private void _cbSalarie_ValueChanged(object sender, EventArgs e)
		{
			// Clears the grid so the previous employee's contracts stay hidden until the button is
			// clicked again.
			_grilleContrats.DataSource = null;
			_cbSalarie.MajTextBoxAssociees();
		}

		/// <summary>
		/// Loads every contract view for the current manager's cahier version into BindingSource.
		/// The employee is the argument, or else the picker's selection. If an employee is found,
		/// only views whose CodeSalarie equals that employee's Code are bound to the grid. For
		/// example, with code "0042", views coded "0042" are kept and "0043" dropped. With no
		/// employee, the grid's data source is left unchanged.
		/// </summary>
		private void _remplitListe(ISalarie sal)
		{
			var version = DSNPaieHelper.GetVersionCahierFromPaieMainManager(CurrentPaieMainManager);

			var vuesContratTravail = ListeVuesContratTravail.RemplitListeContratsTravail(CurrentPaieMainManager, false, null, version);
			this.BindingSource.DataSource = vuesContratTravail;
			var salarie = sal;
			if (salarie == null)
			{
				var salarieBo = _cbSalarie.SelectedItem as SalarieBindingObject;
				if (salarieBo != null)
				{
					salarie = salarieBo.SalarieInstance;
				}
			}

			if (salarie != null)
			{
				List<VueContratTravail> vueFiltree = new List<VueContratTravail>();
				foreach (VueContratTravail contrat in vuesContratTravail)
				{
					if (contrat.CodeSalarie == salarie.Code)
					{
						vueFiltree.Add(contrat);
					}
				}
				_grilleContrats.DataSource = vueFiltree;
			}
		}
		private void _btAfficherContrats_Click(object sender, EventArgs e)
		{
			_remplitListe(Salarie);
		}

		private void _supprimerContratsTravail(System.Collections.Generic.List<GridEXRow> rows)
		{
			try
			{
				_desactiveRefresh();
                List<System.Guid> ids = new List<System.Guid>();
                foreach (var row in rows)
                {
                    // Each row's DataRow is read as a VueContratTravail to take its contract id.
                    ids.Add((row.DataRow as VueContratTravail).IdContrat);
                }
                // The deletion call is made only when at least one id was collected.
                if(ids.Count > 0)
                {
                    Desktop.Main.PaieAppelsMainManagerHelper.DSN.SupprimerContratsTravail(this, this.CurrentPaieMainManager, ids);
                }
			}
			finally
			{
				// Runs even if the deletion throws, so reloading is always restored and the grid
				// is reloaded.
				_activeRefresh();
			}
		}

        private void _btSupprimerTout_Click(object sender, EventArgs e)
		{
			var result = PaieMessageBoxHelper.PaieMessageBoxOkCancel(this,
						"Tous les contrats de travail non référencés dans une DSN Mensuelle ou Signalement Fin de contrat seront supprimés." +
						"\r\nConfirmez-vous la suppression ?" +
						"\r\n\r\nA la fin de ce traitement, vous devrez refaire un transfert des données depuis la paie pour retrouver les contrats à déclarer.");
			if (result == DialogResult.OK)
			{
				// A null id list, instead of selected ids, asks for deletion of every contract the
				// confirmation text describes.
				Desktop.Main.PaieAppelsMainManagerHelper.DSN.SupprimerContratsTravail(this, this.CurrentPaieMainManager, null);
			}
		}

		public static void AfficheModale(PaieForm owner, ISalarie salarie = null)
		{
			// The using block disposes the form once ShowDialog returns.
			using (SuppressionContratsTravail form = new SuppressionContratsTravail(owner, salarie))
			{
				if (form == null || form.IsDisposed)
				{
					return;
				}

				form.ShowDialog();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}



		private IContainer components;
		private PaiePanelNew _pnSelectionSalarie;
		private PaiePanelNew _pnListeContrats;
		private PaieLabelNew _lbSelectionSalarie;
		private PaieCBListe _cbSalarie;
		private PaieButton _btAfficherContrats;
		private PaieGrille _grilleContrats;
		private PaieTextBox _tbNomSalarie;
		private PaieCollapsiblePanel _pnSuppressionTousContrats;
		private PaieCollapsiblePanel _pnSuppressionSelection;
		private PaieButton _btSupprimerTout;

		/// <summary>
		/// The selection panel is docked at the top with the picker, a name box that shows the
		/// picker's Label, and the show button. The contract grid fills the space below it, and the
		/// global-deletion panel is docked at the bottom.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Janus.Windows.GridEX.GridEXLayout _cbSalarie_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SuppressionContratsTravail));
			Janus.Windows.GridEX.GridEXLayout _grilleContrats_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			this._pnSelectionSalarie = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
			this._tbNomSalarie = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
			this._cbSalarie = new AlteTra.Desktop.Forms.Tools.PaieCBListe();
			this._btAfficherContrats = new AlteTra.Desktop.Forms.Tools.PaieButton();
			this._lbSelectionSalarie = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
			this._pnListeContrats = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
			this._grilleContrats = new AlteTra.Desktop.Forms.Tools.PaieGrille();
			this._pnSuppressionSelection = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
			this._pnSuppressionTousContrats = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
			this._btSupprimerTout = new AlteTra.Desktop.Forms.Tools.PaieButton();
			this.PnFicheContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
			this.PnContenu.SuspendLayout();
			this.PnActions.SuspendLayout();
			this._pnSelectionSalarie.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._cbSalarie)).BeginInit();
			this._pnListeContrats.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._grilleContrats)).BeginInit();
			this._pnSuppressionSelection.PnContenu.SuspendLayout();
			this._pnSuppressionSelection.SuspendLayout();
			this._pnSuppressionTousContrats.PnContenu.SuspendLayout();
			this._pnSuppressionTousContrats.SuspendLayout();
			this.SuspendLayout();
			// 
			// PnFicheContainer
			// 
			this.PnFicheContainer.Controls.Add(this._pnSuppressionSelection);
			this.PnFicheContainer.Controls.Add(this._pnSuppressionTousContrats);
			this.PnFicheContainer.Size = new System.Drawing.Size(853, 449);
			// 
			// BtOK
			// 
			this.BtOK.StateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
			this.BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(10)))), ((int)(((byte)(10)))));
			this.BtOK.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.Black;
			this.BtOK.StateStyles.HotFormatStyle.ForeColor = System.Drawing.Color.White;
			this.BtOK.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(131)))), ((int)(((byte)(71)))));
			this.BtOK.StateStyles.SelectedFormatStyle.ForeColor = System.Drawing.Color.White;
			// 
			// PnContenu
			// 
			this.PnContenu.Size = new System.Drawing.Size(873, 449);
			// 
			// PnActions
			// 
			this.PnActions.Location = new System.Drawing.Point(0, 449);
			this.PnActions.Size = new System.Drawing.Size(873, 50);
			// 
			// _pnSelectionSalarie
			// 
			this._pnSelectionSalarie.Controls.Add(this._tbNomSalarie);
			this._pnSelectionSalarie.Controls.Add(this._btAfficherContrats);
			this._pnSelectionSalarie.Controls.Add(this._cbSalarie);
			this._pnSelectionSalarie.Controls.Add(this._lbSelectionSalarie);
			this._pnSelectionSalarie.Dock = System.Windows.Forms.DockStyle.Top;
			this._pnSelectionSalarie.Location = new System.Drawing.Point(0, 0);
			this._pnSelectionSalarie.Name = "_pnSelectionSalarie";
			this._pnSelectionSalarie.Size = new System.Drawing.Size(850, 90);
			this._pnSelectionSalarie.TabIndex = 0;
			// 
			// _tbNomSalarie
			// 
			this._tbNomSalarie.CbAssocie = this._cbSalarie;
			this._tbNomSalarie.DecimalKeepZero = false;
			this._tbNomSalarie.Font = new System.Drawing.Font("Tahoma", 9F);
			this._tbNomSalarie.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			this._tbNomSalarie.Location = new System.Drawing.Point(120, 33);
			this._tbNomSalarie.Name = "_tbNomSalarie";
			this._tbNomSalarie.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
			this._tbNomSalarie.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
			this._tbNomSalarie.ProprieteAssociee = "Label";
			this._tbNomSalarie.Size = new System.Drawing.Size(272, 22);
			this._tbNomSalarie.TabIndex = 3;
			this._tbNomSalarie.TbAssocie = null;
			this._tbNomSalarie.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _cbSalarie
			// 
			this._cbSalarie.Classe = AlteTra.Desktop.Forms.Tools.PaieCBListe.ClasseType.Salarie;
			this._cbSalarie.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCBListe.PaieStyle.None;
			this._cbSalarie.DataSourceExterne = null;
			_cbSalarie_DesignTimeLayout.LayoutString = resources.GetString("_cbSalarie_DesignTimeLayout.LayoutString");
			this._cbSalarie.DesignTimeLayout = _cbSalarie_DesignTimeLayout;
			this._cbSalarie.Font = new System.Drawing.Font("Tahoma", 9F);
			this._cbSalarie.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			this._cbSalarie.Location = new System.Drawing.Point(35, 33);
			this._cbSalarie.Name = "_cbSalarie";
			this._cbSalarie.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
			this._cbSalarie.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
			this._cbSalarie.SelectedIndex = -1;
			this._cbSalarie.SelectedItem = null;
			this._cbSalarie.Size = new System.Drawing.Size(84, 22);
			this._cbSalarie.TabIndex = 1;
			this._cbSalarie.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			this._cbSalarie.ValueChanged += new System.EventHandler(this._cbSalarie_ValueChanged);
			// 
			// _btAfficherContrats
			// 
			this._btAfficherContrats.ActionBindingSource = this.BindingSource;
			this._btAfficherContrats.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
			this._btAfficherContrats.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieButton.PaieStyle.Classic;
			this._btAfficherContrats.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(131)))), ((int)(((byte)(71)))));
			this._btAfficherContrats.Location = new System.Drawing.Point(35, 57);
			this._btAfficherContrats.Name = "_btAfficherContrats";
			this._btAfficherContrats.Size = new System.Drawing.Size(357, 23);
			this._btAfficherContrats.TabIndex = 2;
			this._btAfficherContrats.Text = "Afficher les contrats";
			this._btAfficherContrats.UseThemes = false;
			this._btAfficherContrats.Click += new System.EventHandler(this._btAfficherContrats_Click);
			// 
			// _lbSelectionSalarie
			// 
			this._lbSelectionSalarie.AutoEllipsis = true;
			this._lbSelectionSalarie.AutoSize = true;
			this._lbSelectionSalarie.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
			this._lbSelectionSalarie.Font = new System.Drawing.Font("Tahoma", 9F);
			this._lbSelectionSalarie.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			this._lbSelectionSalarie.Location = new System.Drawing.Point(17, 13);
			this._lbSelectionSalarie.Name = "_lbSelectionSalarie";
			this._lbSelectionSalarie.Size = new System.Drawing.Size(309, 14);
			this._lbSelectionSalarie.TabIndex = 0;
			this._lbSelectionSalarie.Text = "Choisissez un salarié pour afficher ses contrats de travail";
			// 
			// _pnListeContrats
			// 
			this._pnListeContrats.Controls.Add(this._grilleContrats);
			this._pnListeContrats.Dock = System.Windows.Forms.DockStyle.Fill;
			this._pnListeContrats.Location = new System.Drawing.Point(0, 90);
			this._pnListeContrats.Name = "_pnListeContrats";
			this._pnListeContrats.Size = new System.Drawing.Size(850, 226);
			this._pnListeContrats.TabIndex = 1;
			// 
			// _grilleContrats
			// 
			this._grilleContrats.AutoFit = true;
			this._grilleContrats.BuiltInTextsData = resources.GetString("_grilleContrats.BuiltInTextsData");
			this._grilleContrats.CellToolTip = Janus.Windows.GridEX.CellToolTip.Column;
			this._grilleContrats.ColumnAutoResize = true;
			_grilleContrats_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition /></RootTable></GridEXLayoutData>";
			this._grilleContrats.DesignTimeLayout = _grilleContrats_DesignTimeLayout;
			this._grilleContrats.Dock = System.Windows.Forms.DockStyle.Fill;
			this._grilleContrats.GroupByBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
			this._grilleContrats.GroupByForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			this._grilleContrats.Location = new System.Drawing.Point(0, 0);
			this._grilleContrats.Name = "_grilleContrats";
			this._grilleContrats.OnRowCheckChanged = null;
			this._grilleContrats.Size = new System.Drawing.Size(850, 226);
			this._grilleContrats.TabIndex = 0;
			// 
			// _pnSuppressionSelection
			// 
			this._pnSuppressionSelection.Collapsable = false;
			this._pnSuppressionSelection.Dock = System.Windows.Forms.DockStyle.Fill;
			this._pnSuppressionSelection.Location = new System.Drawing.Point(1, 1);
			this._pnSuppressionSelection.Name = "_pnSuppressionSelection";
			this._pnSuppressionSelection.PnContenu.Controls.Add(this._pnListeContrats);
			this._pnSuppressionSelection.PnContenu.Controls.Add(this._pnSelectionSalarie);
			this._pnSuppressionSelection.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
			this._pnSuppressionSelection.PnContenu.Location = new System.Drawing.Point(0, 30);
			this._pnSuppressionSelection.PnContenu.Name = "Contenu";
			this._pnSuppressionSelection.PnContenu.Size = new System.Drawing.Size(850, 316);
			this._pnSuppressionSelection.Size = new System.Drawing.Size(850, 346);
			this._pnSuppressionSelection.TabIndex = 2;
			this._pnSuppressionSelection.Titre = "Suppression salarié par salarié";
			// 
			// _pnSuppressionTousContrats
			// 
			this._pnSuppressionTousContrats.Collapsable = false;
			this._pnSuppressionTousContrats.Dock = System.Windows.Forms.DockStyle.Bottom;
			this._pnSuppressionTousContrats.Location = new System.Drawing.Point(1, 347);
			this._pnSuppressionTousContrats.Name = "_pnSuppressionTousContrats";
			this._pnSuppressionTousContrats.PnContenu.Controls.Add(this._btSupprimerTout);
			this._pnSuppressionTousContrats.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
			this._pnSuppressionTousContrats.PnContenu.Location = new System.Drawing.Point(0, 30);
			this._pnSuppressionTousContrats.PnContenu.Name = "Contenu";
			this._pnSuppressionTousContrats.PnContenu.Size = new System.Drawing.Size(850, 70);
			this._pnSuppressionTousContrats.Size = new System.Drawing.Size(850, 100);
			this._pnSuppressionTousContrats.TabIndex = 3;
			this._pnSuppressionTousContrats.Titre = "Suppression globale";
			// 
			// _btSupprimerTout
			// 
			this._btSupprimerTout.ActionBindingSource = this.BindingSource;
			this._btSupprimerTout.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
			this._btSupprimerTout.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieButton.PaieStyle.Classic;
			this._btSupprimerTout.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(131)))), ((int)(((byte)(71)))));
			this._btSupprimerTout.Location = new System.Drawing.Point(36, 24);
			this._btSupprimerTout.Name = "_btSupprimerTout";
			this._btSupprimerTout.Size = new System.Drawing.Size(357, 23);
			this._btSupprimerTout.TabIndex = 3;
			this._btSupprimerTout.Text = "Supprimer tous les contrats non déclarés dans une DSN";
			this._btSupprimerTout.UseThemes = false;
			this._btSupprimerTout.Click += new System.EventHandler(this._btSupprimerTout_Click);
			// 
			// SuppressionContratsTravail
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(873, 559);
			this.Name = "SuppressionContratsTravail";
			this.Text = "SuppressionContratsTravail";
			this.PnFicheContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
			this.PnContenu.ResumeLayout(false);
			this.PnActions.ResumeLayout(false);
			this._pnSelectionSalarie.ResumeLayout(false);
			this._pnSelectionSalarie.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._cbSalarie)).EndInit();
			this._pnListeContrats.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._grilleContrats)).EndInit();
			this._pnSuppressionSelection.PnContenu.ResumeLayout(false);
			this._pnSuppressionSelection.ResumeLayout(false);
			this._pnSuppressionTousContrats.PnContenu.ResumeLayout(false);
			this._pnSuppressionTousContrats.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}
