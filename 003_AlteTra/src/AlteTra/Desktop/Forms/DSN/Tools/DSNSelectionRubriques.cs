/*
 * Shows the groups of the DSN technical specification for one version as a hierarchical check
 * grid, and returns the rubric numbers the user leaves unchecked. AfficheModale builds the form
 * from a version and a prior list, and the constructor configures the grid through _design. OnLoad
 * reads the specification XML, filters the root groups and binds them, then checks rows from the
 * prior list. On OK, _getNouvelleListe walks the grid again to collect unchecked numbers. Input
 * and output both hold excluded Numero values, so passing the returned array back in restores the
 * same selection.
 */
namespace AlteTra.Desktop.Forms.DSN.Tools
{
	using CalculsDADSUCahier = AlteTra.CalculsDADSU.Cahier;
	using CalculsDADSUMainDSN = AlteTra.CalculsDADSU.Main.DSN;
	using CollectionsGenerics = System.Collections.Generic;
	using DeclarationDSNLienCalculsDSN = AlteTra.Model.DeclarationDSN.LienCalculsDSN;
	using DesktopFormsTools = AlteTra.Desktop.Forms.Tools;
	using DesktopFormsToolsControls = AlteTra.Desktop.Forms.Tools.Controls;
	using DesktopFormsToolsTemplates = AlteTra.Desktop.Forms.Tools.Templates;
	using Janus.Windows.GridEX;
	using MainDSN = AlteTra.CalculsDADSU.Main.DSN;
	using SystemConfiguration = System.Configuration;
	using SystemData = System.Data;
	using SystemDrawing = System.Drawing;
	using SystemWindowsForms = System.Windows.Forms;
	using CalculsDADSUMain = AlteTra.CalculsDADSU.Main;
	using System.Windows.Forms;

	internal partial class DSNSelectionRubriques : AlteTra.Desktop.Forms.Tools.Templates.PaieFicheModale
	{
		/// <summary>
		/// Read in OnLoad through .Value, so a version must be supplied, as AfficheModale does. The
		/// parameterless constructor leaves it null.
		/// </summary>
		private CalculsDADSUMainDSN.VersionDSN_Cahier? _versionDSN;
		/// <summary>
		/// Numero values to leave unchecked. When it is null, _checkRows checks nothing and every
		/// row starts unchecked.
		/// </summary>
		private readonly CollectionsGenerics.List<string> _listeOrigine;

		/// <summary>
		/// Default constructor
		/// </summary>
		private DSNSelectionRubriques() : this(null, null, null)
		{

		}

		private DSNSelectionRubriques(DesktopFormsToolsControls.PaieForm owner, CalculsDADSUMainDSN.VersionDSN_Cahier? versionDSN, CollectionsGenerics.List<string> liste) : base(AlteTra.Desktop.Forms.Tools.Templates.PaieFiche.TypeFiche.EnregistrerAnnuler, owner)
		{
			InitializeComponent();
			Text = "DSN";
			Titre = "Sélection des rubriques";

			_listeOrigine = liste;

			Height = DesktopFormsTools.CstDesign.InnerFormHeight;

			_versionDSN = versionDSN;

			// Runs after InitializeComponent so the designer-created grid exists before its table
			// and columns are set.
			_design();

		}

		private bool FiltreGroupeAReprendre(CalculsDADSUCahier.SxxGroupe groupe, CalculsDADSUCahier.ListesSxxGroupesCardinalites listeCardinalites)
		{
			// True for groups that GroupesDSNRepriseDonnees rejects, and FiltreListeRubriques
			// drops those groups.
			return !DeclarationDSNLienCalculsDSN.DSNPaieHelper.GroupesDSNRepriseDonnees(groupe);
		}


		private bool FiltreGroupe(CalculsDADSUCahier.SxxGroupe groupe, CalculsDADSUCahier.ListesSxxGroupesCardinalites listeCardinalites)
		{
			return FiltreGroupeAReprendre(groupe, listeCardinalites);
		}

		private CollectionsGenerics.List<CalculsDADSUCahier.SxxBase> FiltreListeRubriques(CollectionsGenerics.List<CalculsDADSUCahier.SxxBase> racines, CalculsDADSUCahier.ListesSxxGroupesCardinalites listeCardinalites)
		{
			CollectionsGenerics.List<CalculsDADSUCahier.SxxBase> liste = new CollectionsGenerics.List<CalculsDADSUCahier.SxxBase>();

			// The foreach casts each root to SxxGroupe, so racines must contain only groups.
			foreach (CalculsDADSUCahier.SxxGroupe r in racines)
			{
				// A root is kept only when GroupesDSNRepriseDonnees accepts it. Only its direct
				// child groups are filtered, and deeper levels are kept as they are.
				if(!FiltreGroupe (r, listeCardinalites))
				{
					liste.Add(r);
					for (int i = 0; i < r.Enfants.Count;)
					{
						if (r.Enfants[i] is CalculsDADSUCahier.SxxGroupe g)
						{
							if (FiltreGroupe(g, listeCardinalites))
							{
								// i is not advanced here. This assumes that clearing Parent
								// removes g from r.Enfants, which shifts the next child into slot
								// i.
								g.Parent = null;
							}
							else
							{
								i++;
							}
						}
						else
						{
							i++;
						}
					}
				}
			}

			return liste;

		}

		protected override void OnLoad(System.EventArgs e)
		{
			base.OnLoad(e);

			CalculsDADSUMain.CahierTechniqueDSNManager cahier = new CalculsDADSUMain.CahierTechniqueDSNManager(_versionDSN.Value);
			cahier.LectureXml();

			_grilleRubriques.DataSource = FiltreListeRubriques(CalculsDADSUMain.CahierTechniqueDSNManager.ListeGroupes(cahier), cahier.ListesGroupesCardinalites);

			_grilleRubriques.ExpandAllGroups();

			// Check states are applied only after the filtered tree is bound and expanded,
			// starting from the root rows.
			_checkRows(_grilleRubriques.GetRows());
		}

		private void _design()
		{
			_grilleRubriques.RootTable = new GridEXTable();
			_grilleRubriques.AddSelectorColumn();
			_grilleRubriques.SetSelectorForChildTables();

			GridEXColumn colonneEXPAND = DesktopFormsTools.PaieGrille.AjouteColonne(_grilleRubriques, new object[]{"Numero", "Numéro"}, new DesktopFormsTools.PaieGrille.ColProperty[]{DesktopFormsTools.PaieGrille.ColProperty.Nom, DesktopFormsTools.PaieGrille.ColProperty.Caption});
			DesktopFormsTools.PaieGrille.AjouteColonne(_grilleRubriques, new object[]{"Nom", "Libellé"}, new DesktopFormsTools.PaieGrille.ColProperty[]{DesktopFormsTools.PaieGrille.ColProperty.Nom, DesktopFormsTools.PaieGrille.ColProperty.Caption});

			_grilleRubriques.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.True;
			_grilleRubriques.GroupByBoxVisible = false;
			_grilleRubriques.Hierarchical = true;
			_grilleRubriques.RootTable.HierarchicalMode = Janus.Windows.GridEX.HierarchicalMode.FullExpansion;
			_grilleRubriques.RootTable.SelfReferencingSettings.ChildListMember = "Enfants";
			_grilleRubriques.RootTable.SelfReferencingSettings.ExpandColumn = colonneEXPAND;
			_grilleRubriques.SelectOnExpand = false;
			// Parent rows take their check state from their children, which is why _checkRows sets
			// only leaf rows.
			_grilleRubriques.RowCheckStateBehavior = Janus.Windows.GridEX.RowCheckStateBehavior.ChildrenCheckDriveParentState;
		}

		/// <summary>
		/// Rows whose Numero appears in the original list stay unchecked with their descendants,
		/// and every other row is checked, at every depth. A null list
		/// leaves everything unchecked.
		/// </summary>
		private void _checkRows(GridEXRow[] rows)
		{
			if (_listeOrigine == null)
			{
				return;
			}

			foreach (GridEXRow row in rows)
			{
				//Condition permettant de contourner le test de null de RowCheckStateBehavior.
				if (row.DataRow != null)
				{
					CalculsDADSUCahier.SxxBase r = row.DataRow as CalculsDADSUCahier.SxxBase;

					// The continue also skips the recursion, so the row's whole subtree stays
					// unchecked. Example: group A has leaves A1 and A2, and the list holds A1. A2
					// is checked, A1 is not, and A ends up partly checked.
					if (_listeOrigine.Contains(r.Numero))
					{
						continue;
					}

					// Only leaves are checked, and their parents follow through
					// RowCheckStateBehavior.
					if (row.GetChildRows().Length == 0)
					{
						row.IsChecked = true;
					}
				}

				// Rows without a DataRow still pass their children through.
				_checkRows(row.GetChildRows());
			}
		}

		private CollectionsGenerics.List<string> _remplitNouvelleListe(GridEXRow[] rows)
		{
			CollectionsGenerics.List<string> retour = new CollectionsGenerics.List<string>();

			foreach (GridEXRow row in rows)
			{
				//Condition permettant de contourner le test de null de RowCheckStateBehavior.
				if (row.CheckState == Janus.Windows.GridEX.RowCheckState.Unchecked
					&& row.DataRow != null)
				{
					CalculsDADSUCahier.SxxBase r = row.DataRow as CalculsDADSUCahier.SxxBase;
					retour.Add(r.Numero);
				}
				
				// The walk descends only into rows that are checked or partly checked. For a fully
				// unchecked group, only the group's own Numero is returned. Example: A partly
				// checked with A1 unchecked gives {A1}, and A fully unchecked gives {A} alone.
				if (row.CheckState != Janus.Windows.GridEX.RowCheckState.Unchecked)
				{
					retour.AddRange(_remplitNouvelleListe(row.GetChildRows()));
				}
			}

			return retour;
		}
		
		private string[] _getNouvelleListe()
		{
			CollectionsGenerics.List<string> liste = new CollectionsGenerics.List<string>();

			liste.AddRange(_remplitNouvelleListe(_grilleRubriques.GetRows()));

			// When every row is checked the result is null rather than an empty array.
			if (liste.Count > 0)
			{
				return liste.ToArray();
			}

			return null;
		}

		public static bool AfficheModale(CalculsDADSUMainDSN.VersionDSN_Cahier version, CollectionsGenerics.List<string> liste, out string[] nouvelleListe, DesktopFormsToolsControls.PaieForm owner)
		{
			nouvelleListe = null;

			using (DSNSelectionRubriques form = new DSNSelectionRubriques(owner, version, liste))
			{
				if (form == null || form.IsDisposed)
					return false;

				// OK returns true even when nouvelleListe is null. Any other dialog result returns
				// false with nouvelleListe left null.
				if (form.ShowDialog() == SystemWindowsForms.DialogResult.OK)
				{
					nouvelleListe = form._getNouvelleListe();

					return true;
				}

				return false;
			}
		}

	}
}
