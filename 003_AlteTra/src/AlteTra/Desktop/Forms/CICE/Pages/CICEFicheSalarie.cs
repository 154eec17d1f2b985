/*
 * Lets the user add employees to a CICE report or edit one of its employees, in a modal form. The
 * form edits a working object, `_salarieSaisie`, which `OnLoad` builds as an empty employee (add
 * mode) or from the single employee passed in (edit mode). It binds that object to the fields and
 * to two grids, one for reference elements and one for work periods. `SpecificAllowClose` checks
 * the input when the user confirms. `AfficheModale` then hands the working object to
 * `RapportCICEHelper`, which either updates the original employee or adds the requested number of
 * employees.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Model.DeclarationCICE.Rapport;
using AlteTra.Model.Outils;
using BorderStyle = Janus.Windows.GridEX.BorderStyle;
using DialogResult = System.Windows.Forms.DialogResult;
using SelectionMode = Janus.Windows.GridEX.SelectionMode;

namespace AlteTra.Desktop.Forms.CICE.Pages;

internal class CICEFicheSalarie : PaieFicheModale
{
	/// <summary>
	/// Employees passed in by the caller; only element 0 is ever read, and only in edit mode.
	/// </summary>
	private readonly RapportCICEListe<RapportCICESalarie> _salaries;

	private readonly RapportCICE _rapport;

	/// <summary>
	/// Working object that every control and grid edits; it stays null until `OnLoad`, so anything
	/// that reads it must run after that.
	/// </summary>
	private RapportCICESalarie _salarieSaisie;

	private readonly _typeSaisieEnum _typeSaisie;

	private IContainer components;

	private PaieCollapsiblePanel _pnPeriodes;

	private PaieCollapsiblePanel _pnElementsProjection;

	private PaieCollapsiblePanel _pnInformations;

	private PaieCollapsiblePanel _pnAjoutSalaries;

	private PaieLabelNew _lbNombreSalaries;

	private PaiePanelNew _pnAjoutSalariesGauche;

	private PaieTextBox _tbSalarieReference;

	private PaieCBListe _cbSalarieReference;

	private PaieLabelNew _lbSalarieReference;

	private PaieTextBox _tbNombreSalaries;

	private PaiePanelNew _pnAjoutSalariesDroite;

	private PaiePanelNew _pnInformationsDroite;

	private PaiePanelNew _pnInformationsGauche;

	private PaiePanelNew _pnElementsProjectionContenu;

	private PaieLabelNew _lbElementsProjection;

	private PaiePanelNew _pnGrilleElementsProjection;

	private PaieGrille _grilleElementsProjection;

	private PaiePanelNew _pnGrillePeriodes;

	private PaieGrille _grillePeriodes;

	private PaieLabelNew _lbIntituleContrat;

	private PaieLabelNew _lbNatureContrat;

	private PaieLabelNew _lbEtablissement;

	private PaieTextBox _tbIntituleContrat;

	private PaieTextBox _tbLibelleEtablissement;

	private PaieCBListe _cbCodeEtablissement;

	private PaieTextBox _tbNatureContrat;

	private PaieCheckBox _ckSalarieBTP;

	private PaieLabelNew _lbSalarieBTP;

	protected override string IsInTransactionMsg => "Vous avez des modifications en cours, voulez-vous les reporter ?";

	private CICEFicheSalarie()
		: this(null, null, null)
	{
	}

	/// <summary>
	/// The mode is chosen from the list size. A null or empty list gives `Ajout` and one element
	/// gives `ModificationSimple`. Any larger count leaves the readonly field at its default,
	/// `Ajout`, because that is the first enum member.
	/// </summary>
	private CICEFicheSalarie(RapportCICEListe<RapportCICESalarie> salaries, RapportCICE rapport, PaieForm owner)
		: base(PaieFiche.TypeFiche.EnregistrerAnnuler, owner)
	{
		InitializeComponent();
		_salaries = salaries;
		_rapport = rapport;
		Title = "CICE";
		if (salaries == null || salaries.Count == 0)
		{
			_typeSaisie = _typeSaisieEnum.Ajout;
		}
		else if (salaries.Count == 1)
		{
			_typeSaisie = _typeSaisieEnum.ModificationSimple;
		}
		// `_design` must run after `_typeSaisie` is set, because it hides the add panel and, in
		// edit mode, reads `_salaries[0]` for the title.
		_design();
		_cbSalarieReference.DataSourceExterne = _rapport.SalariesInclusRapport;
		_cbCodeEtablissement.DataSourceExterne = _rapport.Etablissements;
	}

	protected override void OnLoad(EventArgs e)
	{
		base.OnLoad(e);
		// The working object must exist before `_overrideDesign` reads its `Simulation` flag and
		// before `_dataReload` binds it.
		switch (_typeSaisie)
		{
		case _typeSaisieEnum.Ajout:
			_tbNombreSalaries.Text = "1";
			_salarieSaisie = RapportCICEHelper.CreeSalarieVide(_rapport);
			break;
		case _typeSaisieEnum.ModificationSimple:
			_salarieSaisie = RapportCICEHelper.DupliqueSalariePourSaisie(_salaries[0]);
			break;
		}
		_overrideDesign();
		_overrideGrillesDesign();
		_dataReload();
	}

	private void _dataReload()
	{
		// Swaps the type placeholder set in `InitializeComponent` for the real instance, so the
		// bound text boxes and check box now edit `_salarieSaisie`.
		BindingSource.DataSource = _salarieSaisie;
		_grilleElementsProjection.DataMember = "ElementsProjection";
		_grilleElementsProjection.DataSource = _salarieSaisie;
		_grillePeriodes.DataMember = "PeriodesToutes";
		_grillePeriodes.DataSource = _salarieSaisie;
	}

	private void _design()
	{
		SetBtEnregistrerQuitterText("OK");
		_pnAjoutSalaries.Visible = _typeSaisie == _typeSaisieEnum.Ajout;
		// Shrinks the form by the hidden panel's height (92 as laid out), so no blank band is left
		// where the add panel was.
		if (_typeSaisie != _typeSaisieEnum.Ajout)
		{
			Height -= _pnAjoutSalaries.Height;
		}
		switch (_typeSaisie)
		{
		case _typeSaisieEnum.Ajout:
			Titre = "Ajout de salarié";
			break;
		case _typeSaisieEnum.ModificationSimple:
			Titre = string.Format("{0} - {1} {2}", _salaries[0].CodeSalarie, _salaries[0].NomSalarie, _salaries[0].PrenomSalarie);
			break;
		}
		_initialiseGrilles();
	}

	private void _overrideDesign()
	{
		_typeSaisieEnum typeSaisie = _typeSaisie;
		// In edit mode, an employee that is not a simulation keeps its establishment, contract and
		// BTP fields locked; in add mode they stay editable.
		if (typeSaisie == _typeSaisieEnum.ModificationSimple && !_salarieSaisie.Simulation)
		{
			_cbCodeEtablissement.Enabled = false;
			_tbNatureContrat.Enabled = false;
			_tbIntituleContrat.Enabled = false;
			_ckSalarieBTP.Enabled = false;
		}
	}

	private void _initialiseInfosCommunesGrille(PaieGrille grille)
	{
		grille.AutoFit = false;
		grille.AutoEdit = true;
		grille.UpdateMode = (UpdateMode)1;
		if (grille.RootTable == null)
		{
			grille.RootTable = new GridEXTable();
		}
		// Clearing the columns first means calling this setup again rebuilds the grid instead of
		// adding duplicate columns.
		grille.RootTable.Columns.Clear();
		grille.BorderStyle = (BorderStyle)1;
		grille.GroupByBoxVisible = false;
		grille.SelectOnExpand = false;
		grille.SelectionMode = 0;
	}

	private void _initialiseGrilleElements()
	{
		_initialiseInfosCommunesGrille(_grilleElementsProjection);
		// The values are matched to the property list that follows, in order: "Libelle" sets the
		// name, "Elément" the caption, 160 the width and true the read-only flag.
		PaieGrille.AjouteColonne(_grilleElementsProjection, new object[4]
		{
			"Libelle",
			"Elément",
			160,
			true
		}, PaieGrille.ColProperty.Nom, PaieGrille.ColProperty.Caption, PaieGrille.ColProperty.Width, PaieGrille.ColProperty.ReadOnly);
		PaieGrille.AjouteColonne(_grilleElementsProjection, new object[3]
		{
			"Valeur",
			100,
			typeof(decimal)
		}, PaieGrille.ColProperty.Nom, PaieGrille.ColProperty.Width, PaieGrille.ColProperty.TypeColumn);
	}

	private void _initialiseGrillePeriodes()
	{
		_initialiseInfosCommunesGrille(_grillePeriodes);
		_grillePeriodes.Actions = PaieGrille.PaieAction.Ajouter | PaieGrille.PaieAction.Supprimer;
		_grillePeriodes.AjouteActions = _ajouteActionsPeriode;
		PaieGrille.AjouteColonne(_grillePeriodes, new object[4]
		{
			"DateDebutPeriode",
			82,
			"Début",
			typeof(DateTime)
		}, PaieGrille.ColProperty.Nom, PaieGrille.ColProperty.Width, PaieGrille.ColProperty.Caption, PaieGrille.ColProperty.TypeColumn);
		PaieGrille.AjouteColonne(_grillePeriodes, new object[4]
		{
			"DateFinPeriode",
			82,
			"Fin",
			typeof(DateTime)
		}, PaieGrille.ColProperty.Nom, PaieGrille.ColProperty.Width, PaieGrille.ColProperty.Caption, PaieGrille.ColProperty.TypeColumn);
		// `Exclu` and `Origine` are added as hidden columns so the format condition below and the
		// row handlers can use them without showing them.
		PaieGrille.AjouteColonne(_grillePeriodes, new object[2] { "Exclu", false }, PaieGrille.ColProperty.Nom, PaieGrille.ColProperty.Affichable);
		PaieGrille.AjouteColonne(_grillePeriodes, new object[2] { "Origine", false }, PaieGrille.ColProperty.Nom, PaieGrille.ColProperty.Affichable);
		// Rows whose `Origine` is `PaieExterne` are painted with the non-editable colour, to match
		// `_periodeModifiable`, which blocks editing them.
		GridEXFormatCondition item = new GridEXFormatCondition(_grillePeriodes.RootTable.Columns["Origine"], 0, OrigineObjet.PaieExterne)
		{
			FormatStyle = 
			{
				BackColor = PaieGrille.CouleurNonSaisissable
			}
		};
		_grillePeriodes.RootTable.FormatConditions.Add(item);
		_grillePeriodes.SupprimerLignes = _supprimerPeriodes;
		_grillePeriodes.AjouterLigne = _ajouterPeriode;
		_grillePeriodes.AllowEditCell = _periodeModifiable;
		_grillePeriodes.FormattingRow += new RowLoadEventHandler(_periodeFormattingRow);
	}

	private void _initialiseGrilles()
	{
		_initialiseGrilleElements();
		_initialiseGrillePeriodes();
	}

	private void _overrideGrillesDesign()
	{
		_grilleElementsProjection.BorderStyle = (BorderStyle)1;
		_grilleElementsProjection.CalculeTailleGrille(2, 6, true, true);
		_grillePeriodes.BorderStyle = (BorderStyle)1;
		_grillePeriodes.CalculeTailleGrille(4, 3, true, true);
	}

	/// <summary>
	/// Adds an empty period built for the working employee; the grid shows it because it is bound
	/// to `PeriodesToutes`.
	/// </summary>
	private void _ajouterPeriode()
	{
		_salarieSaisie.PeriodesToutes.Add(RapportCICEHelper.PeriodeVide(_salarieSaisie));
	}

	/// <summary>
	/// Deleting a `PaieExterne` period only sets its `Exclu` flag and reformats the row, which then
	/// shows struck through; any other period is removed from `PeriodesToutes`. Rows that hold no
	/// period are skipped, and periods already excluded are left as they are.
	/// </summary>
	private void _supprimerPeriodes(List<GridEXRow> rows)
	{
		foreach (GridEXRow row in rows)
		{
			if (!(row.DataRow is RapportCICEPeriode periode))
			{
				continue;
			}
			if (periode.Origine == OrigineObjet.PaieExterne)
			{
				if (!periode.Exclu)
				{
					periode.Exclu = true;
					row.Format();
				}
			}
			else
			{
				_salarieSaisie.PeriodesToutes.Remove(periode);
			}
		}
	}

	private void _periodeModifiable(PaieGrille sender, EditingCellEventArgs e)
	{
		// Cancels editing only on data rows (`RowType` 0) whose period came from `PaieExterne`;
		// other rows stay editable.
		if (sender.CurrentRow != null && sender.CurrentRow.RowType == 0 && sender.CurrentRow.DataRow is RapportCICEPeriode periode && periode.Origine == OrigineObjet.PaieExterne)
		{
			e.Cancel = true;
		}
	}

	private List<PaieGrille.Action> _ajouteActionsPeriode()
	{
		return new List<PaieGrille.Action>
		{
			new PaieGrille.Action("Exclure", null, "Exclure la ou les périodes sélectionnées", _exclurePeriodes, 50),
			new PaieGrille.Action("Inclure", null, "Inclure la ou les périodes sélectionnées", _inclurePeriodes, 50)
		};
	}

	/// <summary>
	/// Flags only the selected periods that are not yet excluded, and reformats each one so its
	/// strikeout appears at once.
	/// </summary>
	private void _exclurePeriodes(object sender, EventArgs e)
	{
		foreach (GridEXRow ligne in _grillePeriodes.GetLignesSelectionnees())
		{
			if (ligne.DataRow is RapportCICEPeriode periode && !periode.Exclu)
			{
				periode.Exclu = true;
				ligne.Format();
			}
		}
	}

	/// <summary>
	/// Mirror of `_exclurePeriodes`: it clears the flag on excluded rows and reformats them so the
	/// strikeout goes away.
	/// </summary>
	private void _inclurePeriodes(object sender, EventArgs e)
	{
		foreach (GridEXRow ligne in _grillePeriodes.GetLignesSelectionnees())
		{
			if (ligne.DataRow is RapportCICEPeriode periode && periode.Exclu)
			{
				periode.Exclu = false;
				ligne.Format();
			}
		}
	}

	private static void _periodeFormattingRow(object sender, RowLoadEventArgs e)
	{
		if (e.Row.RowType == 0)
		{
			// The style is reset to null for rows that are not excluded, so a row that was struck
			// through and is then included again goes back to normal.
			if ((e.Row.DataRow as RapportCICEPeriode).Exclu)
			{
				e.Row.RowStyle = new GridEXFormatStyle();
				e.Row.RowStyle.FontStrikeout = (TriState)2;
			}
			else
			{
				e.Row.RowStyle = null;
			}
		}
	}

	private void _cbSalarieReference_ValueChanged(object sender, EventArgs e)
	{
		// Copies the chosen reference employee into the working object outside the bindings.
		// `ResetBindings(false)` then refreshes the bound controls so they show the copied values.
		RapportCICEHelper.RecopieSalarieModele(_salarieSaisie, _cbSalarieReference.SelectedItem as RapportCICESalarie);
		BindingSource.ResetBindings(false);
	}

	private void _cbCodeEtablissement_ValueChanged(object sender, EventArgs e)
	{
		// Stores the whole establishment object. `SpecificAllowClose` rejects a null value here in
		// add mode.
		_salarieSaisie.Etablissement = _cbCodeEtablissement.SelectedItem as RapportCICEEtablissement;
	}

	protected override bool SpecificAllowClose()
	{
		// Checks run only when the user confirms; cancelling always closes. In add mode, "0", "-2"
		// or "abc" are rejected, while "3" passes.
		if (DialogResult == DialogResult.OK)
		{
			if (_typeSaisie == _typeSaisieEnum.Ajout)
			{
				if (!int.TryParse(_tbNombreSalaries.Text, out var nombre) || nombre < 1)
				{
					PaieMessageBoxHelper.PaieMessageBoxErreur(this, "Vous devez saisir un nombre de salariés à ajouter.");
					return false;
				}
				if (_salarieSaisie.Etablissement == null)
				{
					PaieMessageBoxHelper.PaieMessageBoxErreur(this, "Vous devez saisir un établissement.");
					return false;
				}
			}
			// Applies in both modes: the `PeriodesInclus` list of the working employee must not be
			// empty.
			if (_salarieSaisie.PeriodesInclus.Count == 0)
			{
				PaieMessageBoxHelper.PaieMessageBoxErreur(this, "Vous devez saisir au moins une période.");
				return false;
			}
		}
		return true;
	}

	protected override bool SpecificCommitTransaction()
	{
		return base.SpecificCommitTransaction();
	}

	public bool DoActions()
	{
		// Edit mode passes the original employee, the working object and the report to
		// `ModifieSalarie`.
		if (_typeSaisie == _typeSaisieEnum.ModificationSimple)
		{
			RapportCICEHelper.ModifieSalarie(_salaries[0], _salarieSaisie, _rapport);
			return true;
		}
		// Parses the count again; `SpecificAllowClose` has already rejected invalid text on OK.
		// For example, "3" calls `AjouteSalaries` with the working object and 3.
		if (_typeSaisie == _typeSaisieEnum.Ajout && int.TryParse(_tbNombreSalaries.Text, out var nombre) && nombre > 0)
		{
			RapportCICEHelper.AjouteSalaries(_salarieSaisie, nombre, _rapport);
			return true;
		}
		return false;
	}

	public static bool AfficheModale(RapportCICEListe<RapportCICESalarie> salaries, RapportCICE rapport, PaieForm owner)
	{
		using CICEFicheSalarie fiche = new CICEFicheSalarie(salaries, rapport, owner);
		if (fiche == null || fiche.IsDisposed)
		{
			return false;
		}
		// `DoActions` runs only on OK; any other dialog result returns false and leaves the report
		// unchanged.
		if (fiche.ShowDialog() == DialogResult.OK)
		{
			return fiche.DoActions();
		}
		return false;
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Standard form layout. It binds the establishment combo, the contract text boxes and the BTP
	/// check box to `BindingSource` by property name. The combos' data sources are left null here
	/// and are set by the constructor after this method runs.
	/// </summary>
	private void InitializeComponent()
	{
		components = new Container();
		GridEXLayout salarieReferenceLayout = new GridEXLayout();
		GridEXLayout codeEtablissementLayout = new GridEXLayout();
		ComponentResourceManager resources = new ComponentResourceManager(typeof(CICEFicheSalarie));
		_pnAjoutSalaries = new PaieCollapsiblePanel();
		_pnAjoutSalariesDroite = new PaiePanelNew();
		_tbSalarieReference = new PaieTextBox();
		_cbSalarieReference = new PaieCBListe();
		_tbNombreSalaries = new PaieTextBox();
		_pnAjoutSalariesGauche = new PaiePanelNew();
		_lbSalarieReference = new PaieLabelNew();
		_lbNombreSalaries = new PaieLabelNew();
		_pnInformations = new PaieCollapsiblePanel();
		_pnInformationsDroite = new PaiePanelNew();
		_ckSalarieBTP = new PaieCheckBox();
		_cbCodeEtablissement = new PaieCBListe();
		_tbIntituleContrat = new PaieTextBox();
		_tbNatureContrat = new PaieTextBox();
		_tbLibelleEtablissement = new PaieTextBox();
		_pnInformationsGauche = new PaiePanelNew();
		_lbSalarieBTP = new PaieLabelNew();
		_lbIntituleContrat = new PaieLabelNew();
		_lbNatureContrat = new PaieLabelNew();
		_lbEtablissement = new PaieLabelNew();
		_pnElementsProjection = new PaieCollapsiblePanel();
		_pnElementsProjectionContenu = new PaiePanelNew();
		_lbElementsProjection = new PaieLabelNew();
		_pnGrilleElementsProjection = new PaiePanelNew();
		_grilleElementsProjection = new PaieGrille();
		_pnPeriodes = new PaieCollapsiblePanel();
		_pnGrillePeriodes = new PaiePanelNew();
		_grillePeriodes = new PaieGrille();
		PnFicheContainer.SuspendLayout();
		((ISupportInitialize)BindingSource).BeginInit();
		PnContenu.SuspendLayout();
		PnActions.SuspendLayout();
		_pnAjoutSalaries.PnContenu.SuspendLayout();
		_pnAjoutSalaries.SuspendLayout();
		_pnAjoutSalariesDroite.SuspendLayout();
		((ISupportInitialize)_cbSalarieReference).BeginInit();
		_pnAjoutSalariesGauche.SuspendLayout();
		_pnInformations.PnContenu.SuspendLayout();
		_pnInformations.SuspendLayout();
		_pnInformationsDroite.SuspendLayout();
		((ISupportInitialize)_cbCodeEtablissement).BeginInit();
		_pnInformationsGauche.SuspendLayout();
		_pnElementsProjection.PnContenu.SuspendLayout();
		_pnElementsProjection.SuspendLayout();
		_pnElementsProjectionContenu.SuspendLayout();
		_pnGrilleElementsProjection.SuspendLayout();
		((ISupportInitialize)_grilleElementsProjection).BeginInit();
		_pnPeriodes.PnContenu.SuspendLayout();
		_pnPeriodes.SuspendLayout();
		_pnGrillePeriodes.SuspendLayout();
		((ISupportInitialize)_grillePeriodes).BeginInit();
		SuspendLayout();

		PnFicheContainer.Controls.Add(_pnPeriodes);
		PnFicheContainer.Controls.Add(_pnElementsProjection);
		PnFicheContainer.Controls.Add(_pnInformations);
		PnFicheContainer.Controls.Add(_pnAjoutSalaries);
		PnFicheContainer.Size = new Size(618, 602);

		BindingSource.DataSource = typeof(RapportCICESalarie);
		BindingSource.DataSourceType = typeof(RapportCICESalarie);

		BtOK.StateStyles.FormatStyle.ForeColor = Color.FromArgb(10, 10, 10);

		PnContenu.Size = new Size(638, 602);

		PnActions.Location = new Point(0, 602);
		PnActions.Size = new Size(638, 50);

		_pnAjoutSalaries.Collapsable = false;
		_pnAjoutSalaries.Dock = DockStyle.Top;
		_pnAjoutSalaries.Location = new Point(1, 1);
		_pnAjoutSalaries.Name = "_pnAjoutSalaries";
		_pnAjoutSalaries.PnContenu.Controls.Add(_pnAjoutSalariesDroite);
		_pnAjoutSalaries.PnContenu.Controls.Add(_pnAjoutSalariesGauche);
		_pnAjoutSalaries.PnContenu.Dock = DockStyle.Fill;
		_pnAjoutSalaries.PnContenu.Location = new Point(0, 30);
		_pnAjoutSalaries.PnContenu.Name = "Contenu";
		_pnAjoutSalaries.PnContenu.Size = new Size(615, 62);
		_pnAjoutSalaries.Size = new Size(615, 92);
		_pnAjoutSalaries.TabIndex = 0;
		_pnAjoutSalaries.Titre = "Ajout";

		_pnAjoutSalariesDroite.Controls.Add(_tbSalarieReference);
		_pnAjoutSalariesDroite.Controls.Add(_cbSalarieReference);
		_pnAjoutSalariesDroite.Controls.Add(_tbNombreSalaries);
		_pnAjoutSalariesDroite.Dock = DockStyle.Fill;
		_pnAjoutSalariesDroite.Location = new Point(187, 0);
		_pnAjoutSalariesDroite.Name = "_pnAjoutSalariesDroite";
		_pnAjoutSalariesDroite.Size = new Size(428, 62);
		_pnAjoutSalariesDroite.TabIndex = 6;

		_tbSalarieReference.CbAssocie = _cbSalarieReference;
		_tbSalarieReference.Font = new Font("Tahoma", 9f);
		_tbSalarieReference.ForeColor = Color.FromArgb(77, 77, 77);
		_tbSalarieReference.Location = new Point(100, 32);
		_tbSalarieReference.Name = "_tbSalarieReference";
		_tbSalarieReference.ProprieteAssociee = "Nom";
		_tbSalarieReference.Size = new Size(258, 22);
		_tbSalarieReference.TabIndex = 3;
		_tbSalarieReference.VisualStyle = (VisualStyle)4;

		_cbSalarieReference.Classe = PaieCBListe.ClasseType.RapportCICESalarie;
		_cbSalarieReference.CustomStyle = PaieCBListe.PaieStyle.None;
		_cbSalarieReference.DataSourceExterne = null;
		salarieReferenceLayout.LayoutString = resources.GetString("_cbSalarieReference_DesignTimeLayout.LayoutString");
		_cbSalarieReference.DesignTimeLayout = salarieReferenceLayout;
		_cbSalarieReference.Font = new Font("Tahoma", 9f);
		_cbSalarieReference.ForeColor = Color.FromArgb(77, 77, 77);
		_cbSalarieReference.Location = new Point(10, 32);
		_cbSalarieReference.Name = "_cbSalarieReference";
		_cbSalarieReference.ProprieteLiee = PaieCBListe.ProprieteType.Code;
		_cbSalarieReference.SelectedIndex = -1;
		_cbSalarieReference.SelectedItem = null;
		_cbSalarieReference.Size = new Size(84, 22);
		_cbSalarieReference.TabIndex = 2;
		_cbSalarieReference.VisualStyle = (VisualStyle)4;
		_cbSalarieReference.ValueChanged += new EventHandler(_cbSalarieReference_ValueChanged);

		_tbNombreSalaries.Font = new Font("Tahoma", 9f);
		_tbNombreSalaries.ForeColor = Color.FromArgb(77, 77, 77);
		_tbNombreSalaries.Location = new Point(10, 8);
		_tbNombreSalaries.Name = "_tbNombreSalaries";
		_tbNombreSalaries.Size = new Size(84, 22);
		_tbNombreSalaries.TabIndex = 1;
		_tbNombreSalaries.VisualStyle = (VisualStyle)4;

		_pnAjoutSalariesGauche.Controls.Add(_lbSalarieReference);
		_pnAjoutSalariesGauche.Controls.Add(_lbNombreSalaries);
		_pnAjoutSalariesGauche.Dock = DockStyle.Left;
		_pnAjoutSalariesGauche.Location = new Point(0, 0);
		_pnAjoutSalariesGauche.Name = "_pnAjoutSalariesGauche";
		_pnAjoutSalariesGauche.Size = new Size(187, 62);
		_pnAjoutSalariesGauche.TabIndex = 5;

		_lbSalarieReference.AutoEllipsis = true;
		_lbSalarieReference.AutoSize = true;
		_lbSalarieReference.CustomStyle = PaieLabelNew.PaieStyle.Label;
		_lbSalarieReference.Font = new Font("Tahoma", 9f);
		_lbSalarieReference.ForeColor = Color.FromArgb(77, 77, 77);
		_lbSalarieReference.Location = new Point(73, 37);
		_lbSalarieReference.Name = "_lbSalarieReference";
		_lbSalarieReference.Size = new Size(105, 14);
		_lbSalarieReference.TabIndex = 2;
		_lbSalarieReference.Text = "Salarié à dupliquer";

		_lbNombreSalaries.AutoEllipsis = true;
		_lbNombreSalaries.AutoSize = true;
		_lbNombreSalaries.CustomStyle = PaieLabelNew.PaieStyle.Label;
		_lbNombreSalaries.Font = new Font("Tahoma", 9f);
		_lbNombreSalaries.ForeColor = Color.FromArgb(77, 77, 77);
		_lbNombreSalaries.Location = new Point(22, 13);
		_lbNombreSalaries.Name = "_lbNombreSalaries";
		_lbNombreSalaries.Size = new Size(162, 14);
		_lbNombreSalaries.TabIndex = 0;
		_lbNombreSalaries.Text = "Nombre de salariés à ajouter";

		_pnInformations.Collapsable = false;
		_pnInformations.Dock = DockStyle.Top;
		_pnInformations.Location = new Point(1, 93);
		_pnInformations.Name = "_pnInformations";
		_pnInformations.PnContenu.Controls.Add(_pnInformationsDroite);
		_pnInformations.PnContenu.Controls.Add(_pnInformationsGauche);
		_pnInformations.PnContenu.Dock = DockStyle.Fill;
		_pnInformations.PnContenu.Location = new Point(0, 30);
		_pnInformations.PnContenu.Name = "Contenu";
		_pnInformations.PnContenu.Size = new Size(615, 108);
		_pnInformations.Size = new Size(615, 138);
		_pnInformations.TabIndex = 1;
		_pnInformations.Titre = "Informations";

		_pnInformationsDroite.Controls.Add(_ckSalarieBTP);
		_pnInformationsDroite.Controls.Add(_cbCodeEtablissement);
		_pnInformationsDroite.Controls.Add(_tbIntituleContrat);
		_pnInformationsDroite.Controls.Add(_tbNatureContrat);
		_pnInformationsDroite.Controls.Add(_tbLibelleEtablissement);
		_pnInformationsDroite.Dock = DockStyle.Fill;
		_pnInformationsDroite.Location = new Point(187, 0);
		_pnInformationsDroite.Name = "_pnInformationsDroite";
		_pnInformationsDroite.Size = new Size(428, 108);
		_pnInformationsDroite.TabIndex = 1;

		_ckSalarieBTP.AutoSize = true;
		_ckSalarieBTP.DataBindings.Add(new Binding("Checked", BindingSource, "CotisationsBTP", true));
		_ckSalarieBTP.Font = new Font("Tahoma", 9f);
		_ckSalarieBTP.ForeColor = Color.FromArgb(77, 77, 77);
		_ckSalarieBTP.Location = new Point(10, 88);
		_ckSalarieBTP.Name = "_ckSalarieBTP";
		_ckSalarieBTP.Size = new Size(15, 14);
		_ckSalarieBTP.TabIndex = 4;
		_ckSalarieBTP.UseVisualStyleBackColor = true;

		_cbCodeEtablissement.Classe = PaieCBListe.ClasseType.RapportCICEEtablissement;
		_cbCodeEtablissement.CustomStyle = PaieCBListe.PaieStyle.None;
		_cbCodeEtablissement.DataBindings.Add(new Binding("Value", BindingSource, "CodeEtablissement", true));
		_cbCodeEtablissement.DataSourceExterne = null;
		codeEtablissementLayout.LayoutString = resources.GetString("_cbCodeEtablissement_DesignTimeLayout.LayoutString");
		_cbCodeEtablissement.DesignTimeLayout = codeEtablissementLayout;
		_cbCodeEtablissement.Font = new Font("Tahoma", 9f);
		_cbCodeEtablissement.ForeColor = Color.FromArgb(77, 77, 77);
		_cbCodeEtablissement.Location = new Point(10, 7);
		_cbCodeEtablissement.Name = "_cbCodeEtablissement";
		_cbCodeEtablissement.ProprieteLiee = PaieCBListe.ProprieteType.Code;
		_cbCodeEtablissement.SelectedIndex = -1;
		_cbCodeEtablissement.SelectedItem = null;
		_cbCodeEtablissement.Size = new Size(84, 22);
		_cbCodeEtablissement.TabIndex = 0;
		_cbCodeEtablissement.VisualStyle = (VisualStyle)4;
		_cbCodeEtablissement.ValueChanged += new EventHandler(_cbCodeEtablissement_ValueChanged);

		_tbIntituleContrat.DataBindings.Add(new Binding("Text", BindingSource, "IntituleContratTravailSalarie", true));
		_tbIntituleContrat.Font = new Font("Tahoma", 9f);
		_tbIntituleContrat.ForeColor = Color.FromArgb(77, 77, 77);
		_tbIntituleContrat.Location = new Point(10, 57);
		_tbIntituleContrat.Name = "_tbIntituleContrat";
		_tbIntituleContrat.Size = new Size(348, 22);
		_tbIntituleContrat.TabIndex = 3;
		_tbIntituleContrat.VisualStyle = (VisualStyle)4;

		_tbNatureContrat.DataBindings.Add(new Binding("Text", BindingSource, "NatureContratTravailSalarie", true));
		_tbNatureContrat.Font = new Font("Tahoma", 9f);
		_tbNatureContrat.ForeColor = Color.FromArgb(77, 77, 77);
		_tbNatureContrat.Location = new Point(10, 32);
		_tbNatureContrat.Name = "_tbNatureContrat";
		_tbNatureContrat.Size = new Size(348, 22);
		_tbNatureContrat.TabIndex = 2;
		_tbNatureContrat.VisualStyle = (VisualStyle)4;

		_tbLibelleEtablissement.CbAssocie = _cbCodeEtablissement;
		_tbLibelleEtablissement.Font = new Font("Tahoma", 9f);
		_tbLibelleEtablissement.ForeColor = Color.FromArgb(77, 77, 77);
		_tbLibelleEtablissement.Location = new Point(100, 7);
		_tbLibelleEtablissement.Name = "_tbLibelleEtablissement";
		_tbLibelleEtablissement.ProprieteAssociee = "RaisonSociale";
		_tbLibelleEtablissement.Size = new Size(258, 22);
		_tbLibelleEtablissement.TabIndex = 1;
		_tbLibelleEtablissement.VisualStyle = (VisualStyle)4;

		_pnInformationsGauche.Controls.Add(_lbSalarieBTP);
		_pnInformationsGauche.Controls.Add(_lbIntituleContrat);
		_pnInformationsGauche.Controls.Add(_lbNatureContrat);
		_pnInformationsGauche.Controls.Add(_lbEtablissement);
		_pnInformationsGauche.Dock = DockStyle.Left;
		_pnInformationsGauche.Location = new Point(0, 0);
		_pnInformationsGauche.Name = "_pnInformationsGauche";
		_pnInformationsGauche.Size = new Size(187, 108);
		_pnInformationsGauche.TabIndex = 0;

		_lbSalarieBTP.AutoEllipsis = true;
		_lbSalarieBTP.AutoSize = true;
		_lbSalarieBTP.CustomStyle = PaieLabelNew.PaieStyle.Label;
		_lbSalarieBTP.Font = new Font("Tahoma", 9f);
		_lbSalarieBTP.ForeColor = Color.FromArgb(77, 77, 77);
		_lbSalarieBTP.Location = new Point(96, 87);
		_lbSalarieBTP.Name = "_lbSalarieBTP";
		_lbSalarieBTP.Size = new Size(85, 14);
		_lbSalarieBTP.TabIndex = 3;
		_lbSalarieBTP.Text = "Salarié du BTP";

		_lbIntituleContrat.AutoEllipsis = true;
		_lbIntituleContrat.AutoSize = true;
		_lbIntituleContrat.CustomStyle = PaieLabelNew.PaieStyle.Label;
		_lbIntituleContrat.Font = new Font("Tahoma", 9f);
		_lbIntituleContrat.ForeColor = Color.FromArgb(77, 77, 77);
		_lbIntituleContrat.Location = new Point(73, 62);
		_lbIntituleContrat.Name = "_lbIntituleContrat";
		_lbIntituleContrat.Size = new Size(101, 14);
		_lbIntituleContrat.TabIndex = 2;
		_lbIntituleContrat.Text = "Intulé du contrat";

		_lbNatureContrat.AutoEllipsis = true;
		_lbNatureContrat.AutoSize = true;
		_lbNatureContrat.CustomStyle = PaieLabelNew.PaieStyle.Label;
		_lbNatureContrat.Font = new Font("Tahoma", 9f);
		_lbNatureContrat.ForeColor = Color.FromArgb(77, 77, 77);
		_lbNatureContrat.Location = new Point(78, 37);
		_lbNatureContrat.Name = "_lbNatureContrat";
		_lbNatureContrat.Size = new Size(106, 14);
		_lbNatureContrat.TabIndex = 1;
		_lbNatureContrat.Text = "Nature du contrat";

		_lbEtablissement.AutoEllipsis = true;
		_lbEtablissement.AutoSize = true;
		_lbEtablissement.CustomStyle = PaieLabelNew.PaieStyle.Label;
		_lbEtablissement.Font = new Font("Tahoma", 9f);
		_lbEtablissement.ForeColor = Color.FromArgb(77, 77, 77);
		_lbEtablissement.Location = new Point(96, 12);
		_lbEtablissement.Name = "_lbEtablissement";
		_lbEtablissement.Size = new Size(82, 14);
		_lbEtablissement.TabIndex = 0;
		_lbEtablissement.Text = "Etablissement";

		_pnElementsProjection.Collapsable = false;
		_pnElementsProjection.Dock = DockStyle.Top;
		_pnElementsProjection.Location = new Point(1, 231);
		_pnElementsProjection.Name = "_pnElementsProjection";
		_pnElementsProjection.PnContenu.Controls.Add(_pnElementsProjectionContenu);
		_pnElementsProjection.PnContenu.Dock = DockStyle.Fill;
		_pnElementsProjection.PnContenu.Location = new Point(0, 30);
		_pnElementsProjection.PnContenu.Name = "Contenu";
		_pnElementsProjection.PnContenu.Size = new Size(615, 174);
		_pnElementsProjection.Size = new Size(615, 204);
		_pnElementsProjection.TabIndex = 2;
		_pnElementsProjection.Titre = "Eléments de référence pour la projection";

		_pnElementsProjectionContenu.Controls.Add(_lbElementsProjection);
		_pnElementsProjectionContenu.Controls.Add(_pnGrilleElementsProjection);
		_pnElementsProjectionContenu.Dock = DockStyle.Fill;
		_pnElementsProjectionContenu.Location = new Point(0, 0);
		_pnElementsProjectionContenu.Name = "_pnElementsProjectionContenu";
		_pnElementsProjectionContenu.Size = new Size(615, 174);
		_pnElementsProjectionContenu.TabIndex = 3;

		_lbElementsProjection.AutoEllipsis = true;
		_lbElementsProjection.CustomStyle = PaieLabelNew.PaieStyle.None;
		_lbElementsProjection.Font = new Font("Tahoma", 9f);
		_lbElementsProjection.ForeColor = Color.FromArgb(77, 77, 77);
		_lbElementsProjection.Location = new Point(9, 11);
		_lbElementsProjection.Margin = new Padding(10, 10, 3, 10);
		_lbElementsProjection.Name = "_lbElementsProjection";
		_lbElementsProjection.Size = new Size(247, 14);
		_lbElementsProjection.TabIndex = 2;
		_lbElementsProjection.Text = "Ces éléments seront reportés tous les mois.";

		_pnGrilleElementsProjection.Controls.Add(_grilleElementsProjection);
		_pnGrilleElementsProjection.Location = new Point(140, 30);
		_pnGrilleElementsProjection.Margin = new Padding(140, 3, 3, 3);
		_pnGrilleElementsProjection.Name = "_pnGrilleElementsProjection";
		_pnGrilleElementsProjection.Size = new Size(312, 109);
		_pnGrilleElementsProjection.TabIndex = 3;

		_grilleElementsProjection.Actions = PaieGrille.PaieAction.Aucune;
		_grilleElementsProjection.AutoFit = true;
		_grilleElementsProjection.BuiltInTextsData = resources.GetString("_grilleElementsProjection.BuiltInTextsData");
		_grilleElementsProjection.CellToolTip = (CellToolTip)4;
		_grilleElementsProjection.ColumnAutoResize = true;
		_grilleElementsProjection.Dock = DockStyle.Fill;
		_grilleElementsProjection.Location = new Point(0, 0);
		_grilleElementsProjection.Name = "_grilleElementsProjection";
		_grilleElementsProjection.Size = new Size(312, 109);
		_grilleElementsProjection.TabIndex = 0;

		_pnPeriodes.Collapsable = false;
		_pnPeriodes.Dock = DockStyle.Top;
		_pnPeriodes.Location = new Point(1, 435);
		_pnPeriodes.Name = "_pnPeriodes";
		_pnPeriodes.PnContenu.Controls.Add(_pnGrillePeriodes);
		_pnPeriodes.PnContenu.Dock = DockStyle.Fill;
		_pnPeriodes.PnContenu.Location = new Point(0, 30);
		_pnPeriodes.PnContenu.Name = "Contenu";
		_pnPeriodes.PnContenu.Size = new Size(615, 134);
		_pnPeriodes.Size = new Size(615, 164);
		_pnPeriodes.TabIndex = 3;
		_pnPeriodes.Titre = "Périodes de travail";

		_pnGrillePeriodes.Controls.Add(_grillePeriodes);
		_pnGrillePeriodes.Location = new Point(139, 14);
		_pnGrillePeriodes.Margin = new Padding(140, 3, 3, 3);
		_pnGrillePeriodes.Name = "_pnGrillePeriodes";
		_pnGrillePeriodes.Size = new Size(312, 101);
		_pnGrillePeriodes.TabIndex = 3;

		_grillePeriodes.Actions = PaieGrille.PaieAction.Aucune;
		_grillePeriodes.AutoFit = true;
		_grillePeriodes.BuiltInTextsData = resources.GetString("_grillePeriodes.BuiltInTextsData");
		_grillePeriodes.CellToolTip = (CellToolTip)4;
		_grillePeriodes.ColumnAutoResize = true;
		_grillePeriodes.Dock = DockStyle.Fill;
		_grillePeriodes.Location = new Point(0, 0);
		_grillePeriodes.Name = "_grillePeriodes";
		_grillePeriodes.Size = new Size(312, 101);
		_grillePeriodes.TabIndex = 0;

		AutoScaleDimensions = new SizeF(6f, 13f);
		AutoScaleMode = AutoScaleMode.Font;
		ClientSize = new Size(638, 712);
		Name = "CICEFicheSalarie";
		Text = "CICEFicheSalarie";
		PnFicheContainer.ResumeLayout(false);
		((ISupportInitialize)BindingSource).EndInit();
		PnContenu.ResumeLayout(false);
		PnActions.ResumeLayout(false);
		_pnAjoutSalaries.PnContenu.ResumeLayout(false);
		_pnAjoutSalaries.ResumeLayout(false);
		_pnAjoutSalariesDroite.ResumeLayout(false);
		_pnAjoutSalariesDroite.PerformLayout();
		((ISupportInitialize)_cbSalarieReference).EndInit();
		_pnAjoutSalariesGauche.ResumeLayout(false);
		_pnAjoutSalariesGauche.PerformLayout();
		_pnInformations.PnContenu.ResumeLayout(false);
		_pnInformations.ResumeLayout(false);
		_pnInformationsDroite.ResumeLayout(false);
		_pnInformationsDroite.PerformLayout();
		((ISupportInitialize)_cbCodeEtablissement).EndInit();
		_pnInformationsGauche.ResumeLayout(false);
		_pnInformationsGauche.PerformLayout();
		_pnElementsProjection.PnContenu.ResumeLayout(false);
		_pnElementsProjection.ResumeLayout(false);
		_pnElementsProjectionContenu.ResumeLayout(false);
		_pnGrilleElementsProjection.ResumeLayout(false);
		((ISupportInitialize)_grilleElementsProjection).EndInit();
		_pnPeriodes.PnContenu.ResumeLayout(false);
		_pnPeriodes.ResumeLayout(false);
		_pnGrillePeriodes.ResumeLayout(false);
		((ISupportInitialize)_grillePeriodes).EndInit();
		ResumeLayout(false);
	}

	/// <summary>
	/// `Ajout` is the first member, so it is also the default value of `_typeSaisie` when the
	/// constructor assigns no mode.
	/// </summary>
	private enum _typeSaisieEnum
	{
		Ajout,
		ModificationSimple
	}
}
