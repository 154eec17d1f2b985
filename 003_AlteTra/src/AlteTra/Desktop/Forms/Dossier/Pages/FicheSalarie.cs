/*
 * Shows the record form for one salaried employee. The constructor builds the designer controls,
 * then ties three child binding sources to the SalariePoste, Adresse and SalarieBanquePrincipale
 * members of the main binding source. Overrides supply the left menu group, the see-also links and
 * a window title taken from the current record. Each change of the current record rebuilds the
 * history tree from the employee's own history entries and those of its single poste, with one
 * top-level node per end-of-validity date.
 */
using System.Collections.Generic;

using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Report.BindingObjects;

namespace AlteTra.Desktop.Forms.Dossier.Pages
{
	partial class FicheSalarie : FicheForm
	{
		#region Constructeurs
		private FicheSalarie() : this(null)
		{ }
		public FicheSalarie(PaieForm owner)
			: base(owner)
		{
			// InitializeComponent must run first because it creates the three linked binding
			// sources that the next lines attach.
			InitializeComponent();
			this.TitreFiche = Dossier.FicheSalarie_TitreFenetre;
			this.TitreGroupeFiche = "Salarié";
			this._linkedSalariePosteBindingSource.SetDataMember(this.FicheBindingSource, "SalariePoste");
			this._linkedSalarieAdresseBindingSource.SetDataMember(this.FicheBindingSource, "Adresse");
			this._linkedSalarieBanquePrincipaleBindingSource.SetDataMember(this.FicheBindingSource, "SalarieBanquePrincipale");
		}
		#endregion

		#region Menus
		protected override List<Janus.Windows.ExplorerBar.ExplorerBarGroup> AjouteGroupesMenuGauche()
		{
			List<Janus.Windows.ExplorerBar.ExplorerBarGroup> ebGroups = new List<Janus.Windows.ExplorerBar.ExplorerBarGroup>();
			Janus.Windows.ExplorerBar.ExplorerBarGroup ebGroup = new Janus.Windows.ExplorerBar.ExplorerBarGroup("Déclarations");
			ebGroup.Items.Add("DNA-AC");
			ebGroup.Items.Add("BTP");
			ebGroup.Items.Add("Prévoyance");
			ebGroup.Items.Add("Retraite");
			ebGroup.Items.Add("RAFP");
			ebGroups.Add(ebGroup);
			return ebGroups;
		}

		protected override List<Janus.Windows.ExplorerBar.ExplorerBarItem> AjouteItemsVoirAussi()
		{
			return new List<Janus.Windows.ExplorerBar.ExplorerBarItem>
			{
				new Janus.Windows.ExplorerBar.ExplorerBarItem(">> Nouvelle DSIJ", Janus.Windows.ExplorerBar.ItemType.Link),
				new Janus.Windows.ExplorerBar.ExplorerBarItem(">> Historiques DSIJ", Janus.Windows.ExplorerBar.ItemType.Link),
				new Janus.Windows.ExplorerBar.ExplorerBarItem("???", Janus.Windows.ExplorerBar.ItemType.Control),
				new Janus.Windows.ExplorerBar.ExplorerBarItem(">> Fiche établissement", Janus.Windows.ExplorerBar.ItemType.Link)
			};
		}
		#endregion

		#region MiseAJourTitre
		protected override void SetTitreFicheEnCours()
		{
			var current = (SalarieBindingObject)FicheBindingSource.Current;
			if (current != null)
			{
				TitreFicheEnCours = current.PrenomNom;
			}
		}
		#endregion

		#region Historique
		private void _getHistorique(HistoriqueBindingObject historique)
		{
			// The date text is both the node key and its label. Find with false searches only
			// top-level nodes, so two entries ending on the same day land under one parent node.
			string date = historique.DateFinValidite.Value.ToShortDateString();
			System.Windows.Forms.TreeNode[] aNoeuds = tvHistoriques.Nodes.Find(date, false);
			System.Windows.Forms.TreeNode noeudCourant = null;

			if (aNoeuds.Length == 0)
			{
				noeudCourant = tvHistoriques.Nodes.Add(date, date);
			}
			else
			{
				noeudCourant = aNoeuds[0];
			}

			noeudCourant.Nodes.Add(new System.Windows.Forms.TreeNode(string.Format("{0} : {1}", historique.LibellePropriete, historique.Valeur)));

		}

		private void FicheBindingSource_CurrentChanged(object sender, System.EventArgs e)
		{
			// Clearing first keeps the previous record's entries out of the tree. The placeholder
			// below is added when no node was built, including when Current is null.
			tvHistoriques.Nodes.Clear();
			var salarie = (SalarieBindingObject)FicheBindingSource.Current;
			if (salarie != null)
			{
				foreach (var histo in salarie.SalarieHistoriques)
				{
					_getHistorique(histo);
				}

				// Poste entries come after the employee's own and merge into the same date nodes.
				foreach (var histopost in salarie.SalariePoste.SingleItem.SalariePosteHistoriques)
				{
					_getHistorique(histopost);

				}
			}
			if (tvHistoriques.Nodes.Count == 0)
			{
				tvHistoriques.Nodes.Add("Pas d'historiques");
			}
		}

		#endregion
	}
}
