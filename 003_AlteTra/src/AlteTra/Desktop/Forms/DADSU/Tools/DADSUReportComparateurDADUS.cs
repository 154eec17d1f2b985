/*
 * Collects the options of the DADS-U comparison report into a ComparateurDadsuParametres object.
 * Most check boxes are data-bound to its properties. The salary and establishment drop-downs and
 * the "other values" grid are filled from it. While the grid is filled, each predefined group gets
 * its own memo text, and only rubriques that no group claims are shown in the grid. The read-only
 * memo is rebuilt whenever a predefined box or a grid row check changes. BtOK_Click validates the
 * choice, then writes the code ranges and the checked grid rubriques back into Parametres.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Model.DeclarationDADSU.Edition;
using AlteTra.Report.ReportHelpers.DeclarationDADSU;

namespace AlteTra.Desktop.Forms.DADSU.Tools
{
	internal partial class DADSUReportComparateurDADUS : EditionDADSUSelection
	{
		#region Variables

		/// <summary>
		/// Maximum number of grid rubriques that reach the report. It is passed to the memo helper,
		/// and it caps the loop in BtOK_Click, where rows checked beyond it are dropped after a
		/// warning.
		/// </summary>
		private const int _nbColonnePAMax = 10;
		/// <summary>
		/// One builder per predefined group, each starting with a tab-indented heading and
		/// collecting one line per rubrique of that group. They are null until
		/// _getAllRubriquesAvecCalculDadsu_SansRubriquesPredefinies runs, and
		/// _addListRubriquesPredefinies reads them.
		/// </summary>
		System.Text.StringBuilder _sbBasesSecuFormate;
		System.Text.StringBuilder _sbBasesImpotsFormate;
		System.Text.StringBuilder _sbReductionFillonFormate;
		System.Text.StringBuilder _sbReductionCICEFormate;
		System.Text.StringBuilder _sbExonerationTepaFormate;
		System.Text.StringBuilder _sbHeuresFormate;

		#endregion Variables

		public ComparateurDadsuParametres Parametres { get; set; }

		#region Constructeurs

		private DADSUReportComparateurDADUS() : this(null,null)
		{
		}

		public DADSUReportComparateurDADUS(PaieForm owner, ComparateurDadsuParametres parametres) : base(owner, EditionDADSUHelper.TypeExport.Tout)
		{
			// Controls must exist before the init methods below add bindings and columns to them,
			// and Parametres must be set first because every init step binds to it or calls it.
			InitializeComponent();

			Parametres = parametres;
			Titre = "Comparateur DADS-U";
			Height = CstDesign.InnerFormHeight;

			_initPanelFiltres();
			// This runs the grid fill, which creates the memo builders, before the first memo
			// rebuild, so later check-change handlers find them initialised.
			_initPanelValeurs();
			_InitPanelEcart();
		}

		#endregion Constructeurs

		#region Initialisation

		private void _initPanelFiltres()
		{
			_initCBListeSalaries(_cbSalariesDe);
			_initCBListeSalaries(_cbSalariesA);
			_initCBListeEtablissements(_cbEtablissementsDe);
			_initCBListeEtablissements(_cbEtablissementsA);

			// These bindings copy each box's Checked state to and from the named Parametres
			// property, so the report options live in Parametres and not only in the controls.
			_cbDetailPeriodes.DataBindings.Add(new Binding("Checked", Parametres, "DetailPeriodesActivites"));
			_cbChangePageParValeurs.DataBindings.Add(new Binding("Checked", Parametres, "ChangePageParValeur"));
			_cbAvecNumeroRubrique.DataBindings.Add(new Binding("Checked", Parametres, "AvecNumeroRubrique"));
		}

		private void _initCBListeSalaries(PaieCBListe cb)
		{
			// The drop-down's Text is used as a bound of the salary range in BtOK_Click. Code is
			// the value, with Nom and Prénom shown alongside it.
			cb.DataSource = Parametres.GetAllSalaries();
			cb.ValueMember = "Code";
			cb.DropDownList.Columns.Add("Code");
			cb.DropDownList.Columns["Code"].Width = 50;
			cb.DropDownList.Columns.Add("Nom");
			cb.DropDownList.Columns["Nom"].Width = 300;
			cb.DropDownList.Columns.Add("Prenom");
			cb.DropDownList.Columns["Prenom"].Caption = "Prénom";
			cb.DropDownList.Columns["Prenom"].Width = 300;
		}

		private void _initCBListeEtablissements(PaieCBListe cb)
		{
			// Establishments are identified by NIC, and that text becomes a bound of the
			// establishment range in BtOK_Click.
			cb.DataSource = Parametres.GetAllEtablissements();
			cb.ValueMember = "NIC";
			cb.DropDownList.Columns.Add("NIC");
			cb.DropDownList.Columns["NIC"].Width = 50;
			cb.DropDownList.Columns.Add("RaisonSociale");
			cb.DropDownList.Columns["RaisonSociale"].Caption = "Raison sociale";
			cb.DropDownList.Columns["RaisonSociale"].Width = 300;
		}

		#endregion Initialisation

		#region Evenements filtres Salariés et Etablissements

		private void _cbSalariesDe_ValueChanged(object sender, EventArgs e)
		{
			_initSalarieSelectionChanged();
		}

		private void _cbSalariesA_ValueChanged(object sender, EventArgs e)
		{
			_initSalarieSelectionChanged();
		}

		/// <summary>
		/// A salary range and an establishment range are exclusive. If either salary bound has
		/// text, both establishment bounds are emptied and disabled; they are enabled again only
		/// when both salary bounds are empty. Example: De "0010", A empty clears and locks both
		/// establishment boxes.
		/// </summary>
		private void _initSalarieSelectionChanged()
		{
			if (!string.IsNullOrEmpty(_cbSalariesDe.Text) || !string.IsNullOrEmpty(_cbSalariesA.Text))
			{
				_cbEtablissementsDe.Text = "";
				_cbEtablissementsA.Text = "";
			}
			_cbEtablissementsDe.Enabled = string.IsNullOrEmpty(_cbSalariesDe.Text) && string.IsNullOrEmpty(_cbSalariesA.Text);
			_cbEtablissementsA.Enabled = string.IsNullOrEmpty(_cbSalariesDe.Text) && string.IsNullOrEmpty(_cbSalariesA.Text);
		}

		#endregion Evenements filtres Salariés et Etablissements

		#region "Autres" valeurs

		private void _initMemoRubriquesSelectionnees()
		{
			// Rebuilds the whole memo: the predefined section resets the Text, then the "Autres
			// valeurs" heading is appended, then the helper lists the grid rows, receiving the
			// same cap as the OK check.
			_addListRubriquesPredefinies();
			_tbListeRubriquesSelectionnees.Text += string.Format("\t{0} {1}", "Autres valeurs : ", Environment.NewLine);
			DADSUReportSynthese.UpdateListRubriquesSelectionnees(_tbListeRubriquesSelectionnees, _grilleAutresValeurs.GetRows(), _nbColonnePAMax, false, false);
		}

		/// <summary>
		/// Met à jour le comentaire du groupe des rubriques préfinies sélectionnés (Example : Bases Sécurité Sociale)
		/// </summary>
		private bool _majMemo (System.Text.StringBuilder sb, List<string> rubriquesPredefinies, SxxBase rubrique)
		{
			// A true result means the rubrique belongs to this group. Its line is then added to
			// the group's memo, and the caller keeps it out of the grid.
			if (rubriquesPredefinies.Contains(rubrique.Numero))
			{
				sb.AppendLine(DADSUReportSynthese.FormatLigneMemoRubriquesSelectionnees(rubrique.Numero, rubrique.Nom));
				return true;
			}
			return false;
		}

		/// <summary>
		///  Retourne la liste des rubriques restantes
		/// </summary>
		private List<SxxBase> _getAllRubriquesAvecCalculDadsu_SansRubriquesPredefinies ()
		{
			var rubriques = Parametres.GetAllRubriquesAvecCalculDadsu();
			var resultat = new List<SxxBase>();

			// The builders are recreated on every call, so calling this again does not repeat
			// lines in the memo.
			_sbBasesSecuFormate = new System.Text.StringBuilder();
			_sbBasesSecuFormate.AppendLine(string.Format("\t{0}", "Base Sécurité Sociale :"));
			_sbBasesImpotsFormate = new System.Text.StringBuilder();
			_sbBasesImpotsFormate.AppendLine(string.Format("\t{0}", "Bases Impôts :")); 
			_sbReductionFillonFormate = new System.Text.StringBuilder();
			_sbReductionFillonFormate.AppendLine(string.Format("\t{0}", "Réduction Fillon :"));
			_sbReductionCICEFormate = new System.Text.StringBuilder();
			_sbReductionCICEFormate.AppendLine(string.Format("\t{0}", "Crédit d'impôt pour la compétitivité et l'emploi :"));
			_sbExonerationTepaFormate = new System.Text.StringBuilder();
			_sbExonerationTepaFormate.AppendLine(string.Format("\t{0}", "Exonérations TEPA :"));
			_sbHeuresFormate = new System.Text.StringBuilder();
			_sbHeuresFormate.AppendLine(string.Format("\t{0}", "Heures :"));

			// Some group lists depend on the DADS-U version taken from Parametres; the tax-base
			// and hours lists take no version.
			var rubriquesBaseSecu = EditionComparateurDadsu.GetListeRubriquesBasesSecu(Parametres.GetVersionDadsu());
			var rubriquesBasesImpots = EditionComparateurDadsu.GetListeRubriquesBasesImpots();
			var rubriquesReductionFillon = EditionComparateurDadsu.GetListeRubriquesReductionFillon(Parametres.GetVersionDadsu());
			var rubriquesreductionCICE = EditionComparateurDadsu.GetListeRubriquesreductionCICE(Parametres.GetVersionDadsu());
			var rubriquesExonerationTepa = EditionComparateurDadsu.GetListeRubriquesExonerationTepa(Parametres.GetVersionDadsu());
			var listeRubriquesHeures = EditionComparateurDadsu.GetListeRubriquesHeures();
			// The && chain stops at the first group whose list holds the number, in the order
			// Sécu, Impôts, Fillon, CICE, Heures, TEPA. A rubrique found in two lists is therefore
			// written only under the first, and a rubrique is added to the grid only if no list
			// holds it.
			foreach (var rubrique in rubriques)
			{
				// Test pour ne pas intégrer dans la grille les rubriques liées aux valeurs prédéfinies
				if (!_majMemo(_sbBasesSecuFormate, rubriquesBaseSecu, rubrique) &&
							!_majMemo(_sbBasesImpotsFormate, rubriquesBasesImpots, rubrique) &&
							!_majMemo(_sbReductionFillonFormate, rubriquesReductionFillon, rubrique) &&
							!_majMemo(_sbReductionCICEFormate, rubriquesreductionCICE, rubrique) &&
							!_majMemo(_sbHeuresFormate, listeRubriquesHeures, rubrique) &&
							!_majMemo(_sbExonerationTepaFormate, rubriquesExonerationTepa, rubrique))
				{
					resultat.Add(rubrique);
				}
			}
			return resultat;
		}
		/// <summary>
		/// Commentaires automatiques sur les rubriques prédéfinies
		/// </summary>
		private void _addListRubriquesPredefinies()
		{
			// Assigning rather than appending clears the previous memo. Each checked group then
			// adds its prepared block, so an unchecked group's rubriques vanish from the text.
			_tbListeRubriquesSelectionnees.Text = string.Format("{0}{1}", "Rubriques sélectionnées :" ,Environment.NewLine);
			
			if (_cbBasesSecu.Checked)
			{
				_tbListeRubriquesSelectionnees.Text += _sbBasesSecuFormate.ToString();
			}
			if (_cbBasesImpots.Checked)
			{
				_tbListeRubriquesSelectionnees.Text += _sbBasesImpotsFormate.ToString();
			}
			if (_cbReductionFillon.Checked)
			{
				_tbListeRubriquesSelectionnees.Text += _sbReductionFillonFormate.ToString();
			}
			if (_cbReductionCICE.Checked)
			{
				_tbListeRubriquesSelectionnees.Text += _sbReductionCICEFormate.ToString();
			}
			if (_cbHeures.Checked)
			{
				_tbListeRubriquesSelectionnees.Text += _sbHeuresFormate.ToString();
			}
			if (_cbExonerationTEPA.Checked)
			{
				_tbListeRubriquesSelectionnees.Text += _sbExonerationTepaFormate.ToString();
			}
		}

		#endregion "Autres" valeurs

		#region Edition

		#region Cadre Choix des données

		private void _initPanelValeurs()
		{
			// These boxes are also wired in the designer to _cbPredefinie_CheckedChanged, so
			// toggling one both updates Parametres and rebuilds the memo.
			_cbBasesSecu.DataBindings.Add(new Binding("Checked", Parametres, "ImprimeBasesSecu"));
			_cbBasesImpots.DataBindings.Add(new Binding("Checked", Parametres, "ImprimeBasesImpots"));
			_cbReductionFillon.DataBindings.Add(new Binding("Checked", Parametres, "ImprimeReductionFillon"));
			_cbReductionCICE.DataBindings.Add(new Binding("Checked", Parametres, "ImprimeReductionCICE"));
			_cbExonerationTEPA.DataBindings.Add(new Binding("Checked", Parametres, "ImprimeExonerationTepa"));
			_cbHeures.DataBindings.Add(new Binding("Checked", Parametres, "ImprimeHeures"));

			// The grid gets only the rubriques left after the predefined groups are removed. It
			// must be loaded before _initMemoRubriquesSelectionnees reads its rows.
			_grilleAutresValeurs.DataSource = _getAllRubriquesAvecCalculDadsu_SansRubriquesPredefinies();
			_grilleAutresValeurs.Load();

			_initMemoRubriquesSelectionnees();
		}

		#endregion Cadre Choix des données

		#region Cadre Ecarts

		private void _InitPanelEcart()
		{
			_cbEcartSeulement.DataBindings.Add(new Binding("Checked", Parametres, "ImprimeSeulementEcarts"));

			_tbEcart.TextAlignment = TextAlignment.Far;
			// The pattern accepts digits, at most one comma or dot, then up to two decimals, and
			// every part is optional. For example "12,5", "3." and an empty entry pass, while
			// "1.234" does not.
			_tbEcart.RegularExpression = @"^([0-9]{0,})([\,,.]{0,1})([0-9]{0,2})$";
			_tbEcart.DataBindings.Add(new Binding("Text", Parametres, "EcartString"));
		}

		#endregion Cadre Ecarts

		private void BtOK_Click(object sender, System.EventArgs e)
		{
			// Aucune case à cocher... message d'erreur
			if (!_cbBasesSecu.Checked && 
				!_cbBasesImpots.Checked && 
				!_cbReductionFillon.Checked && 
				!_cbReductionCICE.Checked &&
				!_cbExonerationTEPA.Checked &&
				!_cbHeures.Checked &&
				!_grilleAutresValeurs.HasCheckedRows )
			{
				PaieMessageBoxHelper.PaieMessageBox(this, "Veuillez sélectionner au moins une valeur à imprimer.");
				// DialogResult None keeps the dialog open, so the user can correct the selection.
				DialogResult = DialogResult.None;
				return;
			}

			// Plus de _nbColonnePAMax cases de la grille cochées.
			if (_grilleAutresValeurs.GetCheckedRows().Length > _nbColonnePAMax)
			{
				// Exceeding the cap only warns; processing continues and the loop below keeps the
				// first rows.
				PaieMessageBoxHelper.PaieMessageBox(this, string.Format("Seules les {0} premières rubriques sélectionnées seront prises en compte dans l'édition.", _nbColonnePAMax), "Rubriques 'Autres valeurs' sélectionnées...");
			}

			// Mise à jour de la tranche des salariées et des etablissements
			Parametres.SetTrancheCodesSalaries(_cbSalariesDe.Text, _cbSalariesA.Text);
			// When a salary bound was entered, both establishment texts are already empty, because
			// _initSalarieSelectionChanged clears them.
			Parametres.SetTrancheNicEtablissements(_cbEtablissementsDe.Text, _cbEtablissementsA.Text);

			// MAJ rubriques liées aux colonnes Codes F,G,H ... des rubriques "Autres valeurs"
			if (!_grilleAutresValeurs.HasCheckedRows)
			{
				// With no grid row checked, the other-rubriques list in Parametres is set to null.
				// The predefined choices already reached Parametres through their bindings.
				Parametres.SetRubriquesAvecCalculDadsuAutresRubriques(null);
				return;
			}

			int nbRowPAUnbounded = 0;
			var rubriquesCochées = new List<SxxBase>();
			foreach (GridEXRow g in _grilleAutresValeurs.GetLignesCheckeesUniquement())
			{
				var autreRubrique = g.DataRow as SxxBase;

				// Plus nbColonnePAMax case de la grille cochée.
				if (nbRowPAUnbounded++ >= _nbColonnePAMax)
				{
					break;
				}

				if (autreRubrique != null)
				{
					rubriquesCochées.Add(autreRubrique);
				}
			}
			Parametres.SetRubriquesAvecCalculDadsuAutresRubriques(rubriquesCochées);
		}

		#endregion Edition

		#region Mis à jour des filtres

		/// <summary>
		/// _initMemoRubriquesSelectionnees
		/// </summary>
		private void _grilleAutresValeurs_RowCheckStateChanged(object sender, RowCheckStateChangeEventArgs e)
		{
			// Only these two change types trigger a memo rebuild.
			if (e.ChangeType == CheckStateChangeType.CheckedChanged || e.ChangeType == CheckStateChangeType.Normal)
			{
				_initMemoRubriquesSelectionnees();
			}
		}

		/// <summary>
		/// _initMemoRubriquesSelectionnees
		/// </summary>
		private void _cbPredefinie_CheckedChanged(object sender, EventArgs e)
		{
			// One handler is shared by all six predefined boxes, whether they are wired to
			// CheckedChanged or to CheckStateChanged.
			_initMemoRubriquesSelectionnees();
		}

		#endregion Mis à jour des filtres
	}
}
