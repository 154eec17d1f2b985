/*
 * Lays out the CICE report page: the welcome page's two columns of texts, titles and link buttons,
 * the totals section and its help text, and the shared setup and conditional look of the report
 * grids. Link buttons made by _addLink2 carry their _linkActions value as their Name and all route
 * clicks to _bt_Click. Their height is recomputed at each paint from the wrapped text. Panels here
 * are docked to the top, and in WinForms the control added last is docked first and ends up
 * highest, so each block is added bottom to top: text before its title, title after its links.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Model.DeclarationCICE;
using AlteTra.Model.DeclarationCICE.Rapport;

namespace AlteTra.Desktop.Forms.CICE.Pages
{
	/// <summary>
	/// CICE : Rapport stats
	/// </summary>
	internal partial class CICERapport : PaieRibbonPage
	{
		#region Link des options

		/// <summary>
		/// Wraps a flat, left-aligned link button in its own auto-sized panel docked to the top of
		/// the container. When decalage is true, the panel's 30-pixel left padding indents the
		/// link. The 5-pixel bottom padding spaces it from the next block.
		/// </summary>
		private void _addLink2(Control container, string titre, _linkActions action, bool decalage)
		{
			var pn = new PaiePanelNew();
			container.Controls.Add(pn);
			pn.AutoSize = true;
			pn.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			pn.Dock = DockStyle.Top;
			pn.Margin = new Padding(0, 0, 0, 0);
			pn.Padding = new Padding(decalage ? 30 : 0, 0, 0, 5);
			pn.BackColor = Color.Transparent;

			var bt = new PaieButton();
			pn.Controls.Add(bt);
			bt.AutoSize = true;
			bt.CustomStyle = PaieButton.PaieStyle.None;
			bt.Dock = DockStyle.Top;
			bt.Text = titre;
			bt.Margin = new Padding(0, 0, 0, 0);
			// _bt_Click tells the links apart by this Name, which holds the enum member's text,
			// e.g. "Aide_Prefinancement".
			bt.Name = action.ToString();
			bt.Click += _bt_Click;

			bt.StateStyles.FormatStyle.ForeColor = CstColors.BoutonLinkForeColor;
			bt.UseThemes = false;
			bt.Cursor = Cursors.Hand;
			bt.Appearance = Janus.Windows.UI.Appearance.FlatBorder;
			bt.HighlightActiveButton = false;
			bt.ShowFocusRectangle = false;
			bt.StateStyles.FormatStyle.BackColor = Color.Transparent;
			// Link text uses a font two points smaller than the page's _fontSize.
			bt.StateStyles.FormatStyle.Font = PaieFontHelper.NewPaieFont_LinkButton(_fontSize - 2);
			bt.TextHorizontalAlignment = Janus.Windows.EditControls.TextAlignment.Near;
			bt.Paint += _bt_Paint;
		}

		/// <summary>
		/// Sizes the button's height to its wrapped text. The height is measured with the current
		/// width and no height limit, using word breaks, plus one pixel. Because it runs on every
		/// paint, a width change from docking is picked up on the next repaint, and the auto-sized
		/// parent panel then grows or shrinks to match.
		/// </summary>
		private void _bt_Paint(object sender, PaintEventArgs e)
		{
			var bt           = sender as PaieButton;
			var textFlags    = TextFormatFlags.TextBoxControl | TextFormatFlags.WordBreak;
			var textSize     = TextRenderer.MeasureText(e.Graphics, bt.Text, bt.Font, new Size(bt.Width, 0), textFlags);
			bt.Height = textSize.Height + 1;
		}

		#endregion

		#region Link de la page d'accueil
		/// <summary>
		/// Fills the welcome page. The left column holds the declaration and estimate links and is
		/// 560 pixels wide. The right column is a grey 340-pixel panel for help links. Within each
		/// column, blocks are listed bottom-first because of the top-docking order.
		/// </summary>
		private void _designLinksAccueil()
		{
			_pnContenuAccueil.Padding   = new Padding(0, 0, 0, 0);
			_pnContenuAccueil.BackColor = Color.White;
			_pnLinkActions.BackColor    = _pnContenuAccueil.BackColor;
			_pnLinkActions.Padding      = new Padding(80, 50, 80, 80);
			_pnLinkActions.Dock         = DockStyle.Left;
			_pnLinkActions.Width        = 560;

			_addTexte(_pnLinkActions, "Pour bénéficier du CICE, il faut remplir une déclaration spéciale (imprimé N°2069-RCI).", false);
			_addTitre2(_pnLinkActions, "Déclaration spéciale auprès de l'administration fiscale", false);
			_addLink2(_pnLinkActions, "Pour en savoir plus ...", _linkActions.Aide_DeclarationURSSAF, false);
			_addTexte(_pnLinkActions, "Pour bénéficier du CICE, la masse salariale éligible doit être déclarée auprès de l'URSSAF. Attention : il faut déclarer le montant cumulé depuis le début de l'année.", false);
			_addTitre2(_pnLinkActions, "Déclaration auprès de l'URSSAF", false);
			_addTitre3(_pnLinkActions, "Déclaration du CICE", false);

			_addSautLigne(_pnLinkActions);
			// The estimate links show the fiscal year, and the links to realised amounts show
			// _cice.DernierMoisRealise as a dd-MM-yyyy date.
			_addLink1(_pnLinkActions, string.Format("Edition de mon crédit d'impôt estimé pour {0}", _cice.Exercice), _linkActions.Edition_SimulationGlobale);
			_addLink1(_pnLinkActions, string.Format("Estimation de ma masse salariale éligible pour {0}", _cice.Exercice), _linkActions.Vue_SimulationCumule);
			_addTitre1(_pnLinkActions, "Estimation de mon CICE pour l'année");

			_addSautLigne(_pnLinkActions);
			_addLink1(_pnLinkActions, string.Format("Edition de mon crédit d'impôt au {0:dd-MM-yyyy}", _cice.DernierMoisRealise), _linkActions.Edtion_RealiseGlobale);
			_addLink1(_pnLinkActions, string.Format("Ma masse salariale éligible au {0:dd-MM-yyyy}", _cice.DernierMoisRealise), _linkActions.Vue_RealiseCumule);
			_addTitre1(_pnLinkActions, "Mon CICE évalué sur les rémunérations déjà versées");

			var pnRight = new PaiePanelNew();
			// Removing and re-adding _pnLinkActions puts it after pnRight in the control
			// collection, so it is docked first and sits at the far left, with pnRight to its
			// right.
			_pnContenuAccueil.Controls.Remove(_pnLinkActions);
			_pnContenuAccueil.Controls.Add(pnRight);
			_pnContenuAccueil.Controls.Add(_pnLinkActions);  //Pour setter au premier plan
			pnRight.BackColor = Color.FromArgb(238, 238, 238);
			pnRight.Dock      = DockStyle.Left;
			pnRight.Padding   = new Padding(20, 80, 20, 100);
			pnRight.Width     = 340;

			_addLink2(pnRight, "Procédure à suivre ...", _linkActions.Aide_Prefinancement, false);
			_addTexte(pnRight, "Les PME et TPE peuvent obtenir un préfinancement du CICE afin de bénéficier dès cette année d’un apport en trésorerie au regard du CICE dont elles bénéficieront en 2014.", false);
			_addTitre2(pnRight, "Le préfinancement du CICE", false);

			_addSautLigne(pnRight);
			_addLink2(pnRight, "Nouveau dispositif ...", _linkActions.Aide_Dispositif, false);
			_addTexte(pnRight, "Entré en vigueur le 1er janvier 2013, le crédit d'impôt pour la compétitivité et l'emploi (CICE) est une mesure fiscale qui concerne les entreprises employant des salariés soumises à un régime réel d’imposition.", false);
			_addTitre2(pnRight, "Le CICE", false);
			_addTitre3(pnRight, "Le saviez-vous ?", false);
		}
		#endregion

		#region Design section du CICE
		/// <summary>
		/// Styles the totals block, sets the column and row headings, and builds the help text from
		/// the fiscal year's CICE rate and the report's BTP rate.
		/// </summary>
		private void _designTotauxCICE()
		{
			_pnContainerTotauxCICE.BackColor = _couleurTotaux;
			_pnContainerTotauxCICE.BorderWidth = new Padding(0, 0, 0, 1);
			_pnContainerTotauxCICE.BorderColor = CstColors.BordureZonesConteneur;

			_lbTitreCol1.Text = "Masse salariale";
			_lbTitreCol2.Text = "Effectif";
			_lbTitreCol3.Text = "Montant CICE";
			_lbTitreCol4.Text = "Taux CICE";
			_lbTitreLigne1.Text = "Salariés hors BTP";
			_lbTitreLigne2.Text = "Salariés BTP";
			_lbTitreLigne3.Text = "Salariés non éligibles";

			var tauxCice = ListeInfosTauxCICE.GetValeurExercice(_cice.Exercice, CurrentPaieMainManager);
			var tauxBTP = _rapport.TauxBTP;
			// A zero BTP rate means there is no BTP surcharge, so the sentence about it is left
			// out. Otherwise the rate is printed with two decimals and a dot, e.g. 0.5 gives
			// "0.50", whatever the user's culture.
			if (tauxBTP != 0)
			{
				_tbAideCalcul.Text = string.Format("Un salarié est éligible au CICE si :\r\n\tBrut annuel <= 2,5 x SMIC annuel\r\nLe montant du crédit d'impôt est égal à :\r\n\t{0}% de la masse salariale annuelle\r\n\tmajoré de {1}% pour les salariés du BTP.", tauxCice, tauxBTP.ToString("0.00", CultureInfo.InvariantCulture));
			}
			else
			{
				_tbAideCalcul.Text = string.Format("Un salarié est éligible au CICE si :\r\n\tBrut annuel <= 2,5 x SMIC annuel\r\nLe montant du crédit d'impôt est égal à :\r\n\t{0}% de la masse salariale annuelle.", tauxCice);
			}

			_tbAideCalcul.CustomStyle = PaieTextBox.PaieStyle.None;
			// The read-only, borderless text box takes its panel's gradient start color so it
			// blends into the panel as plain text.
			_tbAideCalcul.BackColor = _pnAideCalculCICE.GradientStartColor;
			_tbAideCalcul.BorderStyle = Janus.Windows.GridEX.BorderStyle.None;
			_tbAideCalcul.Multiline = true;
			_tbAideCalcul.ReadOnly = true;
		}
		#endregion

		#region Initialisation de la grille
		/// <summary>
		/// Applies the settings shared by every report grid. The root table is created if absent
		/// and its columns cleared, so columns must be added after this call. The grid is editable
		/// with cell-level updates, supports Excel export, column choice and filtering, reloads
		/// through _actualiseGrille, and shares the page's context menu and event handlers.
		/// </summary>
		private void _initialiseInfosCommunesGrille(PaieGrille grille, PaiePanelNew panel)
		{
			panel.Dock = DockStyle.Fill;
			grille.AutoFit = false;

			grille.AutoEdit = true;
			grille.ColumnAutoSizeMode = ColumnAutoSizeMode.None;
			grille.UpdateMode = UpdateMode.CellUpdate;
			grille.CellUpdated += _grille_CellUpdated;
			grille.ColonneExportee = _grille_ColonneExportee;
			if (grille.RootTable == null)
				grille.RootTable = new GridEXTable();
			grille.RootTable.Columns.Clear();

			grille.Actions = PaieGrille.PaieAction.ExportExcel | PaieGrille.PaieAction.ChoixColonnes | PaieGrille.PaieAction.Filtre;
			grille.DataReload = _actualiseGrille;
			grille.BorderStyle = Janus.Windows.GridEX.BorderStyle.None;

			grille.SelectOnExpand = false;
			grille.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
			grille.RowDoubleClick += _grille_RowDoubleClick;

			grille.ContextMenuStrip = _contextMenu;
		}

		/// <summary>
		/// Needs the columns PeriodeEligible, Img and Simulation to exist already, so it must be
		/// called after the columns are built.
		/// </summary>
		private static void _initialiseLookColonnes(PaieGrille grille)
		{
			var condition1 = new GridEXFormatCondition(grille.RootTable.Columns["PeriodeEligible"], ConditionOperator.Equal, true)
			{
				FormatStyle =
				{
					BackgroundImage          = CstIcons.CICE_Eligible_16x16.ToBitmap(),
					BackgroundImageDrawMode = BackgroundImageDrawMode.Tile,
				},
			};
			// Rows whose PeriodeEligible is true show the tiled eligibility icon, drawn only in
			// the Img column.
			condition1.TargetColumn = grille.RootTable.Columns["Img"];
			grille.RootTable.FormatConditions.Add(condition1);

			var condition2 = new GridEXFormatCondition(grille.RootTable.Columns["Simulation"], ConditionOperator.Equal, true)
			{
				FormatStyle =
				{
					FontItalic = TriState.True,
				},
			};
			// This condition has no target column, so rows flagged as Simulation get italic text
			// without being limited to one column.
			grille.RootTable.FormatConditions.Add(condition2);
		}
		#endregion
	}
}
