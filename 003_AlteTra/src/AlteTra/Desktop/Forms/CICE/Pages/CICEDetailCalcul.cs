/*
 * Modal window that shows, for one employee and one month of a CICE report, the eligibility test
 * "remuneration <= 2.5 x SMIC" and the breakdown of the remuneration as the month's remuneration
 * times a reduction rate. The constructor reads the month's figures from the report's lines
 * through _getValeurMois, builds the titles and runs the layout setup (_design). OnLoad then
 * writes the figures into the labels (_remplit), so layout always comes before text. Calculator
 * buttons in the eligibility formula reveal the matching sub-panels. The constructors are private,
 * so the window is opened through AfficheModale, which shows it and then disposes it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Valdera.Kernel.DateTime;
using Janus.Windows.GridEX;
using Janus.Windows.UI.Dock;
using AlteTra.Model.DeclarationCICE;
using AlteTra.Model.DeclarationCICE.Rapport;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Model.Main;
using AlteTra.Desktop.Forms.Tools.Controls;

namespace AlteTra.Desktop.Forms.CICE.Pages
{
	internal class CICEDetailCalcul : PaieFicheModale
	{
		#region Constructeurs

		/// <summary>
		/// Source of every figure shown and of the employee's code, names and eligibility flag;
		/// read in the constructor and, through _getValeurMois, for each figure.
		/// </summary>
		private readonly RapportCICESalarie _rapportCICESalarie;

		/// <summary>
		/// Month number given by the caller; _getValeurMois uses it both to choose the report line
		/// whose period covers the month and to read that line's value.
		/// </summary>
		private int _mois;

		/// <summary>
		/// Eligibility as decided by the report; it only picks the word in Titre, while the "&lt;="
		/// or "&gt;" sign in the formula is recomputed from _remuneration and _smic.
		/// </summary>
		private readonly bool _eligible;

		private readonly decimal _remuneration;
		private readonly decimal _remunerationMois;
		private readonly decimal _tauxAbattement;
		private readonly decimal _smic;

		/// <summary>
		/// All four flags are fixed at true; _setCalculette gives a button the Detail icon when its
		/// flag is true and the ParametrageCalculs icon when it is false.
		/// </summary>
		private readonly bool _calculDynamique_Remuneration = true;
		private readonly bool _calculDynamique_RemunerationMois = true;
		private readonly bool _calculDynamique_TauxAbattement = true;
		private readonly bool _calculDynamique_Smic = true;

		private CICEDetailCalcul() : this(null, 1, null)
		{
		}

		private CICEDetailCalcul(RapportCICESalarie rapportCICESalarie, int mois, PaieForm owner) : base(TypeFiche.Fermer, owner)
		{
			InitializeComponent();

			_rapportCICESalarie = rapportCICESalarie;

			_mois = mois;

			// The month's figures, from the report's lines; a missing rate counts as 1, as in the report's own calculation.
			_remuneration = _getDecimalValue(_getValeurMois(ElementCICE.Remuneration), 0);
			_remunerationMois = _getDecimalValue(_getValeurMois(ElementCICE.RemunerationMois), 0);
			_tauxAbattement = _getDecimalValue(_getValeurMois(ElementCICE.TauxAbattement), 1);
			_smic = _getDecimalValue(_getValeurMois(ElementCICE.SMICSalarie), 0);

			Text = "Détail du calcul";

			_eligible = _rapportCICESalarie.SalarieEligible;

			Titre = string.Format("{0} - {1} {2} - {3}", _rapportCICESalarie.CodeSalarie, _rapportCICESalarie.NomSalarie, _rapportCICESalarie.PrenomSalarie, _eligible ? "éligible" : "non éligible");
			_tbEligibilite.Text = "\r\n"
								+ "Pour être éligible, le salarié doit remplir la condition suivante :\r\n"
								+ "\r\n"
								+ "Rémunération annuelle <= 2,5 x SMIC";

			// Builds a date on the first of the chosen month so PaieOutils.LibelleMois can give
			// the month's name for the panel title.
			_pnDetailCalcul.Titre = string.Format("Calcul pour {0}", PaieOutils.LibelleMois(new UbiDate(1900, mois, 1)));

			// Layout only; the labels get their text later, in OnLoad.
			_design();
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			_tbEligibilite.ScrollBars = System.Windows.Forms.ScrollBars.None;

			// Fills the labels after base.OnLoad, once the layout set up in the constructor is in
			// place.
			_remplit();
		}

		#endregion

		#region Design

		private void _design()
		{
			_designFormuleEligibilite();
			_designRemuneration();
			_designSmic();
		}

		private void _remplit()
		{
			_remplitFormuleEligibilite();
			_remplitRemuneration();
			_remplitSmic();
		}

		private void _designFormuleEligibilite()
		{
			_designPanel(_pnFormuleEligibilite);
			_pnFormuleEligibilite.Margin = new Padding(10, 20, 10, 10);

			_designPanel(_pnFormuleEligibilite_1);
			_designPanel(_pnFormuleEligibilite_2);
			_designPanel(_pnFormuleEligibilite_3);
			_designPanel(_pnFormuleEligibilite_4);
			_designPanel(_pnFormuleEligibilite_5);

			_designLabel(_lbRemuneration, false);
			_designLabel(_lbFormuleEligibilite_3, false);
			_designLabel(_lbFormuleEligibilite_4, false);

			// Each call of _designCalculette adds a Click handler, so calling it twice for one
			// button would run _btCalculette_Click twice per click.
			_designCalculette(_btFormuleEligibilite_2, _calculDynamique_Remuneration);
			_designCalculette(_btFormuleEligibilite_5, _calculDynamique_Smic);
		}

		private void _remplitFormuleEligibilite()
		{
			_lbRemuneration.Text = string.Format("{0} (Rémunération)", _remuneration);
			// Example: remuneration 3000 and SMIC 1500 give 3000 <= 3750, so the sign shown is
			// "<="; with remuneration 4000 it is ">". A missing SMIC counts as 0, so any positive
			// remuneration then shows ">".
			var leqSmic = (_remuneration <= 2.5M * _smic);
			_lbFormuleEligibilite_3.Text = string.Format("{0}", leqSmic ? "<=" : ">");
			_lbFormuleEligibilite_4.Text = string.Format("2,5 x {0} (SMIC)", _smic);
			
			// Replaces the Detail icon set by _designCalculette with the icon matching each flag.
			_setCalculette(_btFormuleEligibilite_2, _calculDynamique_Remuneration);
			_setCalculette(_btFormuleEligibilite_5, _calculDynamique_Smic);
		}

		private void _designRemuneration()
		{
			_designPanelSousFormule(_pnRemuneration);
			_designPanelContainer(_pnFormuleRemuneration);

			// Lets the table take the size of its labels and buttons, so the flow panel around it
			// can centre the formula.
			_tableRemuneration.AutoSize = true;
			_tableRemuneration.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			_tableRemuneration.Location = new Point(0, 0);

			_designLabel(_lbCalculRemuneration, false);
			// Right-aligned labels are anchored Top|Right so they sit against the right edge of
			// their table column: the signs in column 1 and the values in column 2.
			_designLabel(_lbSigne_Remuneration_1, true);
			_designLabel(_lbRemunerationMois_Valeur, true);
			_designLabel(_lbRemunerationMois_Titre, false);
			_designCalculette(_btRemunerationMois_Detail, _calculDynamique_RemunerationMois);
			_designLabel(_lbSigne_Remuneration_2, true);
			_designLabel(_lbTauxAbattement_Valeur, true);
			_designLabel(_lbTauxAbattement_Titre, false);
			_designCalculette(_btTauxAbattement_Detail, _calculDynamique_TauxAbattement);
		}

		private void _remplitRemuneration()
		{
			// Together the labels read across two table rows: remuneration, "= (", the month's
			// remuneration, its title and its button on row 0, then "x", the rate followed by ")",
			// its title and its button on row 1.
			_lbCalculRemuneration.Text = string.Format("{0} (Rémunération)", _remuneration);
			_lbSigne_Remuneration_1.Text = "= (";
			_lbRemunerationMois_Valeur.Text = string.Format("{0}", _remunerationMois);
			_lbRemunerationMois_Titre.Text = "(Rémunération du mois)";
			_setCalculette(_btRemunerationMois_Detail, _calculDynamique_RemunerationMois);
			_lbSigne_Remuneration_2.Text = "x";
			_lbTauxAbattement_Valeur.Text = string.Format("{0})", _tauxAbattement);
			_lbTauxAbattement_Titre.Text = "(Taux d'abattement)";
			_setCalculette(_btTauxAbattement_Detail, _calculDynamique_TauxAbattement);
		}

		private void _designSmic()
		{
			_designPanelSousFormule(_pnSMIC);
		}

		private void _remplitSmic()
		{
		}

		private void _setCalculette(PaieButton bt, bool calculDynamique)
		{
			bt.Icon = calculDynamique ? CstIcons.Detail : CstIcons.ParametrageCalculs;
		}

		private void _designCalculette(PaieButton bt, bool calculDynamique)
		{
			// Clears the designer text and sets the Detail icon, so the button shows only an icon
			// in the TextBoxTool style.
			bt.CustomStyle = PaieButton.PaieStyle.TextBoxTool;
			bt.Icon = CstIcons.Detail;
			bt.Location = new Point(0, 0);
			bt.Text = "";

			bt.Click += _btCalculette_Click;
		}

		private void _designPanel(Panel pn)
		{
			pn.AutoSize = true;
			pn.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			pn.Margin = new Padding(0);
		}

		private void _designPanelContainer(Panel pn)
		{
			pn.Anchor = AnchorStyles.None;
			pn.AutoSize =  true;
			pn.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			pn.Margin = new Padding(10, 20, 10, 10);
		}

		private void _designLabel(Label lb, bool rightAlign)
		{
			if (rightAlign)
			{
				lb.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			}

			lb.Location = new Point(0, 3);
			lb.Margin = new Padding(0, 3, 0, 0);
		}

		private void _designPanelSousFormule(PaieCollapsiblePanel pn)
		{
			// Sub-formula panels can be closed but not collapsed, and they grow or shrink with
			// their content.
			pn.Closable = true;
			pn.Collapsable = false;
			pn.Padding = new Padding(20, 0, 20, 0);
			pn.SetTitreColor(CstColors.PaieRibbon_ForeColorDark, 9F);

			pn.PnContenu.AutoSize = true;
			pn.PnContenu.AutoSizeMode = AutoSizeMode.GrowAndShrink;

			pn.AutoSize = true;
			pn.AutoSizeMode = AutoSizeMode.GrowAndShrink;
		}

		#endregion

		#region Behaviour

		/// <summary>
		/// Example: a null rate with default 1 gives 1, while a stored 0.8 stays 0.8.
		/// </summary>
		private decimal _getDecimalValue(decimal? value, decimal defaultValue) { return (value.HasValue) ? value.Value : defaultValue; }

		/// <summary>
		/// The element's value for the window's month, read on the line of the report's included period that holds the
		/// month; null when there is none.
		/// </summary>
		private decimal? _getValeurMois(ElementCICE element)
		{
			// Find returns the first matching line, so if several included lines hold the element
			// for a period covering the month, only the first is used.
			RapportCICELigne ligne = _rapportCICESalarie.LignesIncluesRapport.Find(item => item.Element == element && _rapportCICESalarie.EstPeriodePourMois(item.Periode, _mois));
			return (ligne != null) ? ligne.GetValeurMois(_mois) : null;
		}

		private void _btCalculette_Click(Object sender, EventArgs e)
		{
			// Only the two eligibility-formula buttons have an effect: the first shows the
			// remuneration panel and the second the SMIC panel. The two table buttons are wired to
			// this handler too but match neither test, and panels are made visible here but never
			// hidden.
			if (sender == _btFormuleEligibilite_2)
			{
				_pnRemuneration.Visible = true;
			}
			if (sender == _btFormuleEligibilite_5)
			{
				_pnSMIC.Visible = true;
			}
		}

		#endregion

		#region Popup

		public static void AfficheModale(RapportCICESalarie rapportCICESalarie, int mois, PaieForm owner)
		{
			// The using block disposes the window once ShowDialog returns.
			using (CICEDetailCalcul cicePopup = new CICEDetailCalcul(rapportCICESalarie, mois, owner))
			{
				if(cicePopup != null)
				{
					if (!cicePopup.IsDisposed)
					{
						cicePopup.ShowDialog();
					}
				}
			}
		}

		#endregion

		#region Designer

		private IContainer components;
		private PaiePanelNew _pnEligibilite;
		private PaieTextBox _tbEligibilite;
		private PaieCollapsiblePanel _pnDetailCalcul;
		private PaiePanelNew _pnContainerFormuleEligibilite;
		private FlowLayoutPanel _pnFormuleEligibilite;
		private PaiePanelNew _pnFormuleEligibilite_1;
		private PaieLabelNew _lbRemuneration;
		private PaiePanelNew _pnFormuleEligibilite_3;
		private PaiePanelNew _pnFormuleEligibilite_4;
		private PaieLabelNew _lbFormuleEligibilite_3;
		private PaieLabelNew _lbFormuleEligibilite_4;
		private PaiePanelNew _pnFormuleEligibilite_2;
		private PaiePanelNew _pnFormuleEligibilite_5;
		private PaieButton _btFormuleEligibilite_2;
		private PaieButton _btFormuleEligibilite_5;
		private PaieCollapsiblePanel _pnRemuneration;
		private PaieCollapsiblePanel _pnSMIC;
		private TableLayoutPanel _tableRemuneration;
		private PaieLabelNew _lbCalculRemuneration;
		private PaieLabelNew _lbRemunerationMois_Valeur;
		private PaieLabelNew _lbTauxAbattement_Valeur;
		private PaieLabelNew _lbRemunerationMois_Titre;
		private PaieLabelNew _lbTauxAbattement_Titre;
		private PaieButton _btRemunerationMois_Detail;
		private PaieButton _btTauxAbattement_Detail;
		private PaieLabelNew _lbSigne_Remuneration_1;
		private PaieLabelNew _lbSigne_Remuneration_2;
		private FlowLayoutPanel _pnFormuleRemuneration;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The fiche container holds the eligibility text docked at the top and the detail panel
		/// filling the rest. Inside the detail panel, the eligibility formula, the remuneration
		/// panel and the SMIC panel stack from top to bottom at heights 0, 37 and 167. The
		/// remuneration table has five columns and two rows, as filled by _remplitRemuneration.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			_pnEligibilite = new PaiePanelNew();
			_tbEligibilite = new PaieTextBox();
			_pnDetailCalcul = new PaieCollapsiblePanel();
			_pnSMIC = new PaieCollapsiblePanel();
			_pnRemuneration = new PaieCollapsiblePanel();
			_pnFormuleRemuneration = new FlowLayoutPanel();
			_tableRemuneration = new TableLayoutPanel();
			_lbCalculRemuneration = new PaieLabelNew();
			_lbRemunerationMois_Valeur = new PaieLabelNew();
			_lbTauxAbattement_Valeur = new PaieLabelNew();
			_lbTauxAbattement_Titre = new PaieLabelNew();
			_btRemunerationMois_Detail = new PaieButton();
			_btTauxAbattement_Detail = new PaieButton();
			_lbSigne_Remuneration_1 = new PaieLabelNew();
			_lbSigne_Remuneration_2 = new PaieLabelNew();
			_lbRemunerationMois_Titre = new PaieLabelNew();
			_pnContainerFormuleEligibilite = new PaiePanelNew();
			_pnFormuleEligibilite = new FlowLayoutPanel();
			_pnFormuleEligibilite_1 = new PaiePanelNew();
			_lbRemuneration = new PaieLabelNew();
			_pnFormuleEligibilite_2 = new PaiePanelNew();
			_btFormuleEligibilite_2 = new PaieButton();
			_pnFormuleEligibilite_3 = new PaiePanelNew();
			_lbFormuleEligibilite_3 = new PaieLabelNew();
			_pnFormuleEligibilite_4 = new PaiePanelNew();
			_lbFormuleEligibilite_4 = new PaieLabelNew();
			_pnFormuleEligibilite_5 = new PaiePanelNew();
			_btFormuleEligibilite_5 = new PaieButton();
			PnFicheContainer.SuspendLayout();
			((ISupportInitialize)BindingSource).BeginInit();
			PnContenu.SuspendLayout();
			PnActions.SuspendLayout();
			_pnEligibilite.SuspendLayout();
			_pnDetailCalcul.PnContenu.SuspendLayout();
			_pnDetailCalcul.SuspendLayout();
			_pnSMIC.SuspendLayout();
			_pnRemuneration.PnContenu.SuspendLayout();
			_pnRemuneration.SuspendLayout();
			_pnFormuleRemuneration.SuspendLayout();
			_tableRemuneration.SuspendLayout();
			_pnContainerFormuleEligibilite.SuspendLayout();
			_pnFormuleEligibilite.SuspendLayout();
			_pnFormuleEligibilite_1.SuspendLayout();
			_pnFormuleEligibilite_2.SuspendLayout();
			_pnFormuleEligibilite_3.SuspendLayout();
			_pnFormuleEligibilite_4.SuspendLayout();
			_pnFormuleEligibilite_5.SuspendLayout();
			SuspendLayout();
			// 
			// PnFicheContainer
			// 
			PnFicheContainer.Controls.Add(_pnDetailCalcul);
			PnFicheContainer.Controls.Add(_pnEligibilite);
			PnFicheContainer.Size = new Size(654, 363);
			// 
			// BtOK
			// 
			BtOK.StateStyles.FormatStyle.ForeColor = Color.FromArgb(10, 10, 10);
			// 
			// PnContenu
			// 
			PnContenu.Size = new Size(674, 363);
			// 
			// PnActions
			// 
			PnActions.Location = new Point(0, 363);
			// 
			// _pnEligibilite
			// 
			_pnEligibilite.Controls.Add(_tbEligibilite);
			_pnEligibilite.Dock = DockStyle.Top;
			_pnEligibilite.Location = new Point(1, 1);
			_pnEligibilite.Name = "_pnEligibilite";
			_pnEligibilite.Size = new Size(651, 75);
			_pnEligibilite.TabIndex = 0;
			// 
			// _tbEligibilite
			// 
			_tbEligibilite.CustomStyle = PaieTextBox.PaieStyle.ReadOnlyMemo;
			_tbEligibilite.Dock = DockStyle.Fill;
			_tbEligibilite.Font = new Font("Tahoma", 9F);
			_tbEligibilite.ForeColor = Color.FromArgb(77, 77, 77);
			_tbEligibilite.Location = new Point(0, 0);
			_tbEligibilite.Name = "_tbEligibilite";
			_tbEligibilite.Size = new Size(651, 22);
			_tbEligibilite.TabIndex = 0;
			_tbEligibilite.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			_tbEligibilite.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
			// 
			// _pnDetailCalcul
			// 
			_pnDetailCalcul.Collapsable = false;
			_pnDetailCalcul.Dock = DockStyle.Fill;
			_pnDetailCalcul.Location = new Point(1, 76);
			_pnDetailCalcul.Name = "_pnDetailCalcul";
			_pnDetailCalcul.PnContenu.Controls.Add(_pnSMIC);
			_pnDetailCalcul.PnContenu.Controls.Add(_pnRemuneration);
			_pnDetailCalcul.PnContenu.Controls.Add(_pnContainerFormuleEligibilite);
			_pnDetailCalcul.PnContenu.Dock = DockStyle.Fill;
			_pnDetailCalcul.PnContenu.Location = new Point(0, 30);
			_pnDetailCalcul.PnContenu.Name = "Contenu";
			_pnDetailCalcul.PnContenu.Size = new Size(651, 255);
			_pnDetailCalcul.Size = new Size(651, 285);
			_pnDetailCalcul.TabIndex = 1;
			_pnDetailCalcul.Titre = "Détail du calcul";
			// 
			// _pnSMIC
			// 
			_pnSMIC.Dock = DockStyle.Top;
			_pnSMIC.Location = new Point(0, 167);
			_pnSMIC.Name = "_pnSMIC";
			_pnSMIC.PnContenu.Dock = DockStyle.Fill;
			_pnSMIC.PnContenu.Location = new Point(0, 30);
			_pnSMIC.PnContenu.Name = "Contenu";
			_pnSMIC.PnContenu.Size = new Size(651, 37);
			_pnSMIC.Size = new Size(651, 67);
			_pnSMIC.TabIndex = 2;
			_pnSMIC.Titre = "SMIC";
			// 
			// _pnRemuneration
			// 
			_pnRemuneration.Dock = DockStyle.Top;
			_pnRemuneration.Location = new Point(0, 37);
			_pnRemuneration.Name = "_pnRemuneration";
			_pnRemuneration.PnContenu.Controls.Add(_pnFormuleRemuneration);
			_pnRemuneration.PnContenu.Dock = DockStyle.Fill;
			_pnRemuneration.PnContenu.Location = new Point(0, 30);
			_pnRemuneration.PnContenu.Name = "Contenu";
			_pnRemuneration.PnContenu.Size = new Size(651, 100);
			_pnRemuneration.Size = new Size(651, 130);
			_pnRemuneration.TabIndex = 1;
			_pnRemuneration.Titre = "Rémunération";
			// 
			// _pnFormuleRemuneration
			// 
			_pnFormuleRemuneration.Anchor = AnchorStyles.None;
			_pnFormuleRemuneration.Controls.Add(_tableRemuneration);
			_pnFormuleRemuneration.Location = new Point(16, 3);
			_pnFormuleRemuneration.Name = "_pnFormuleRemuneration";
			_pnFormuleRemuneration.Size = new Size(619, 94);
			_pnFormuleRemuneration.TabIndex = 1;
			// 
			// _tableRemuneration
			// 
			_tableRemuneration.ColumnCount = 5;
			_tableRemuneration.ColumnStyles.Add(new ColumnStyle());
			_tableRemuneration.ColumnStyles.Add(new ColumnStyle());
			_tableRemuneration.ColumnStyles.Add(new ColumnStyle());
			_tableRemuneration.ColumnStyles.Add(new ColumnStyle());
			_tableRemuneration.ColumnStyles.Add(new ColumnStyle());
			_tableRemuneration.Controls.Add(_lbCalculRemuneration, 0, 0);
			_tableRemuneration.Controls.Add(_lbRemunerationMois_Valeur, 2, 0);
			_tableRemuneration.Controls.Add(_lbTauxAbattement_Valeur, 2, 1);
			_tableRemuneration.Controls.Add(_lbTauxAbattement_Titre, 3, 1);
			_tableRemuneration.Controls.Add(_btRemunerationMois_Detail, 4, 0);
			_tableRemuneration.Controls.Add(_btTauxAbattement_Detail, 4, 1);
			_tableRemuneration.Controls.Add(_lbSigne_Remuneration_1, 1, 0);
			_tableRemuneration.Controls.Add(_lbSigne_Remuneration_2, 1, 1);
			_tableRemuneration.Controls.Add(_lbRemunerationMois_Titre, 3, 0);
			_tableRemuneration.Location = new Point(3, 3);
			_tableRemuneration.Name = "_tableRemuneration";
			_tableRemuneration.RowCount = 2;
			_tableRemuneration.RowStyles.Add(new RowStyle());
			_tableRemuneration.RowStyles.Add(new RowStyle());
			_tableRemuneration.RowStyles.Add(new RowStyle());
			_tableRemuneration.Size = new Size(552, 62);
			_tableRemuneration.TabIndex = 0;
			// 
			// _lbCalculRemuneration
			// 
			_lbCalculRemuneration.AutoEllipsis = true;
			_lbCalculRemuneration.AutoSize = true;
			_lbCalculRemuneration.CustomStyle = PaieLabelNew.PaieStyle.None;
			_lbCalculRemuneration.Font = new Font("Tahoma", 9F);
			_lbCalculRemuneration.ForeColor = Color.FromArgb(77, 77, 77);
			_lbCalculRemuneration.Location = new Point(3, 0);
			_lbCalculRemuneration.Name = "_lbCalculRemuneration";
			_lbCalculRemuneration.Size = new Size(89, 14);
			_lbCalculRemuneration.TabIndex = 0;
			_lbCalculRemuneration.Text = "paieLabelNew1";
			// 
			// _lbRemunerationMois_Valeur
			// 
			_lbRemunerationMois_Valeur.AutoEllipsis = true;
			_lbRemunerationMois_Valeur.AutoSize = true;
			_lbRemunerationMois_Valeur.CustomStyle = PaieLabelNew.PaieStyle.None;
			_lbRemunerationMois_Valeur.Font = new Font("Tahoma", 9F);
			_lbRemunerationMois_Valeur.ForeColor = Color.FromArgb(77, 77, 77);
			_lbRemunerationMois_Valeur.Location = new Point(193, 0);
			_lbRemunerationMois_Valeur.Name = "_lbRemunerationMois_Valeur";
			_lbRemunerationMois_Valeur.Size = new Size(89, 14);
			_lbRemunerationMois_Valeur.TabIndex = 1;
			_lbRemunerationMois_Valeur.Text = "paieLabelNew2";
			// 
			// _lbTauxAbattement_Valeur
			// 
			_lbTauxAbattement_Valeur.AutoEllipsis = true;
			_lbTauxAbattement_Valeur.AutoSize = true;
			_lbTauxAbattement_Valeur.CustomStyle = PaieLabelNew.PaieStyle.None;
			_lbTauxAbattement_Valeur.Font = new Font("Tahoma", 9F);
			_lbTauxAbattement_Valeur.ForeColor = Color.FromArgb(77, 77, 77);
			_lbTauxAbattement_Valeur.Location = new Point(193, 29);
			_lbTauxAbattement_Valeur.Name = "_lbTauxAbattement_Valeur";
			_lbTauxAbattement_Valeur.Size = new Size(89, 14);
			_lbTauxAbattement_Valeur.TabIndex = 2;
			_lbTauxAbattement_Valeur.Text = "paieLabelNew3";
			// 
			// _lbTauxAbattement_Titre
			// 
			_lbTauxAbattement_Titre.AutoEllipsis = true;
			_lbTauxAbattement_Titre.AutoSize = true;
			_lbTauxAbattement_Titre.CustomStyle = PaieLabelNew.PaieStyle.None;
			_lbTauxAbattement_Titre.Font = new Font("Tahoma", 9F);
			_lbTauxAbattement_Titre.ForeColor = Color.FromArgb(77, 77, 77);
			_lbTauxAbattement_Titre.Location = new Point(288, 29);
			_lbTauxAbattement_Titre.Name = "_lbTauxAbattement_Titre";
			_lbTauxAbattement_Titre.Size = new Size(89, 14);
			_lbTauxAbattement_Titre.TabIndex = 5;
			_lbTauxAbattement_Titre.Text = "paieLabelNew6";
			// 
			// _btRemunerationMois_Detail
			// 
			_btRemunerationMois_Detail.ActionBindingSource = BindingSource;
			_btRemunerationMois_Detail.Location = new Point(383, 3);
			_btRemunerationMois_Detail.Name = "_btRemunerationMois_Detail";
			_btRemunerationMois_Detail.Size = new Size(70, 23);
			_btRemunerationMois_Detail.TabIndex = 7;
			_btRemunerationMois_Detail.Text = "paieButton1";
			// 
			// _btTauxAbattement_Detail
			// 
			_btTauxAbattement_Detail.ActionBindingSource = BindingSource;
			_btTauxAbattement_Detail.Location = new Point(383, 32);
			_btTauxAbattement_Detail.Name = "_btTauxAbattement_Detail";
			_btTauxAbattement_Detail.Size = new Size(70, 23);
			_btTauxAbattement_Detail.TabIndex = 8;
			_btTauxAbattement_Detail.Text = "paieButton2";
			// 
			// _lbSigne_Remuneration_1
			// 
			_lbSigne_Remuneration_1.AutoEllipsis = true;
			_lbSigne_Remuneration_1.AutoSize = true;
			_lbSigne_Remuneration_1.CustomStyle = PaieLabelNew.PaieStyle.None;
			_lbSigne_Remuneration_1.Font = new Font("Tahoma", 9F);
			_lbSigne_Remuneration_1.ForeColor = Color.FromArgb(77, 77, 77);
			_lbSigne_Remuneration_1.Location = new Point(98, 0);
			_lbSigne_Remuneration_1.Name = "_lbSigne_Remuneration_1";
			_lbSigne_Remuneration_1.Size = new Size(89, 14);
			_lbSigne_Remuneration_1.TabIndex = 10;
			_lbSigne_Remuneration_1.Text = "paieLabelNew1";
			// 
			// _lbSigne_Remuneration_2
			// 
			_lbSigne_Remuneration_2.AutoEllipsis = true;
			_lbSigne_Remuneration_2.AutoSize = true;
			_lbSigne_Remuneration_2.CustomStyle = PaieLabelNew.PaieStyle.None;
			_lbSigne_Remuneration_2.Font = new Font("Tahoma", 9F);
			_lbSigne_Remuneration_2.ForeColor = Color.FromArgb(77, 77, 77);
			_lbSigne_Remuneration_2.Location = new Point(98, 29);
			_lbSigne_Remuneration_2.Name = "_lbSigne_Remuneration_2";
			_lbSigne_Remuneration_2.Size = new Size(89, 14);
			_lbSigne_Remuneration_2.TabIndex = 11;
			_lbSigne_Remuneration_2.Text = "paieLabelNew2";
			// 
			// _lbRemunerationMois_Titre
			// 
			_lbRemunerationMois_Titre.AutoEllipsis = true;
			_lbRemunerationMois_Titre.AutoSize = true;
			_lbRemunerationMois_Titre.CustomStyle = PaieLabelNew.PaieStyle.None;
			_lbRemunerationMois_Titre.Font = new Font("Tahoma", 9F);
			_lbRemunerationMois_Titre.ForeColor = Color.FromArgb(77, 77, 77);
			_lbRemunerationMois_Titre.Location = new Point(288, 0);
			_lbRemunerationMois_Titre.Name = "_lbRemunerationMois_Titre";
			_lbRemunerationMois_Titre.Size = new Size(89, 14);
			_lbRemunerationMois_Titre.TabIndex = 4;
			_lbRemunerationMois_Titre.Text = "paieLabelNew5";
			// 
			// _pnContainerFormuleEligibilite
			// 
			_pnContainerFormuleEligibilite.Controls.Add(_pnFormuleEligibilite);
			_pnContainerFormuleEligibilite.Dock = DockStyle.Top;
			_pnContainerFormuleEligibilite.Location = new Point(0, 0);
			_pnContainerFormuleEligibilite.Name = "_pnContainerFormuleEligibilite";
			_pnContainerFormuleEligibilite.Size = new Size(651, 37);
			_pnContainerFormuleEligibilite.TabIndex = 0;
			// 
			// _pnFormuleEligibilite
			// 
			_pnFormuleEligibilite.Controls.Add(_pnFormuleEligibilite_1);
			_pnFormuleEligibilite.Controls.Add(_pnFormuleEligibilite_2);
			_pnFormuleEligibilite.Controls.Add(_pnFormuleEligibilite_3);
			_pnFormuleEligibilite.Controls.Add(_pnFormuleEligibilite_4);
			_pnFormuleEligibilite.Controls.Add(_pnFormuleEligibilite_5);
			_pnFormuleEligibilite.Location = new Point(117, 6);
			_pnFormuleEligibilite.Name = "_pnFormuleEligibilite";
			_pnFormuleEligibilite.Size = new Size(417, 25);
			_pnFormuleEligibilite.TabIndex = 0;
			// 
			// _pnFormuleEligibilite_1
			// 
			_pnFormuleEligibilite_1.Controls.Add(_lbRemuneration);
			_pnFormuleEligibilite_1.Location = new Point(3, 3);
			_pnFormuleEligibilite_1.Name = "_pnFormuleEligibilite_1";
			_pnFormuleEligibilite_1.Size = new Size(112, 14);
			_pnFormuleEligibilite_1.TabIndex = 0;
			// 
			// _lbRemuneration
			// 
			_lbRemuneration.AutoEllipsis = true;
			_lbRemuneration.AutoSize = true;
			_lbRemuneration.CustomStyle = PaieLabelNew.PaieStyle.None;
			_lbRemuneration.Font = new Font("Tahoma", 9F);
			_lbRemuneration.ForeColor = Color.FromArgb(77, 77, 77);
			_lbRemuneration.Location = new Point(0, 0);
			_lbRemuneration.Name = "_lbRemuneration";
			_lbRemuneration.Size = new Size(89, 14);
			_lbRemuneration.TabIndex = 0;
			_lbRemuneration.Text = "paieLabelNew1";
			// 
			// _pnFormuleEligibilite_2
			// 
			_pnFormuleEligibilite_2.Controls.Add(_btFormuleEligibilite_2);
			_pnFormuleEligibilite_2.Location = new Point(121, 3);
			_pnFormuleEligibilite_2.Name = "_pnFormuleEligibilite_2";
			_pnFormuleEligibilite_2.Size = new Size(46, 19);
			_pnFormuleEligibilite_2.TabIndex = 3;
			// 
			// _btFormuleEligibilite_2
			// 
			_btFormuleEligibilite_2.ActionBindingSource = BindingSource;
			_btFormuleEligibilite_2.Location = new Point(0, 0);
			_btFormuleEligibilite_2.Name = "_btFormuleEligibilite_2";
			_btFormuleEligibilite_2.Size = new Size(10, 10);
			_btFormuleEligibilite_2.TabIndex = 2;
			_btFormuleEligibilite_2.Text = "paieButton1";
			// 
			// _pnFormuleEligibilite_3
			// 
			_pnFormuleEligibilite_3.Controls.Add(_lbFormuleEligibilite_3);
			_pnFormuleEligibilite_3.Location = new Point(173, 3);
			_pnFormuleEligibilite_3.Name = "_pnFormuleEligibilite_3";
			_pnFormuleEligibilite_3.Size = new Size(92, 14);
			_pnFormuleEligibilite_3.TabIndex = 1;
			// 
			// _lbFormuleEligibilite_3
			// 
			_lbFormuleEligibilite_3.AutoEllipsis = true;
			_lbFormuleEligibilite_3.AutoSize = true;
			_lbFormuleEligibilite_3.CustomStyle = PaieLabelNew.PaieStyle.None;
			_lbFormuleEligibilite_3.Font = new Font("Tahoma", 9F);
			_lbFormuleEligibilite_3.ForeColor = Color.FromArgb(77, 77, 77);
			_lbFormuleEligibilite_3.Location = new Point(0, 0);
			_lbFormuleEligibilite_3.Name = "_lbFormuleEligibilite_3";
			_lbFormuleEligibilite_3.Size = new Size(89, 14);
			_lbFormuleEligibilite_3.TabIndex = 0;
			_lbFormuleEligibilite_3.Text = "paieLabelNew1";
			// 
			// _pnFormuleEligibilite_4
			// 
			_pnFormuleEligibilite_4.Controls.Add(_lbFormuleEligibilite_4);
			_pnFormuleEligibilite_4.Location = new Point(271, 3);
			_pnFormuleEligibilite_4.Name = "_pnFormuleEligibilite_4";
			_pnFormuleEligibilite_4.Size = new Size(92, 14);
			_pnFormuleEligibilite_4.TabIndex = 2;
			// 
			// _lbFormuleEligibilite_4
			// 
			_lbFormuleEligibilite_4.AutoEllipsis = true;
			_lbFormuleEligibilite_4.AutoSize = true;
			_lbFormuleEligibilite_4.CustomStyle = PaieLabelNew.PaieStyle.None;
			_lbFormuleEligibilite_4.Font = new Font("Tahoma", 9F);
			_lbFormuleEligibilite_4.ForeColor = Color.FromArgb(77, 77, 77);
			_lbFormuleEligibilite_4.Location = new Point(0, 0);
			_lbFormuleEligibilite_4.Name = "_lbFormuleEligibilite_4";
			_lbFormuleEligibilite_4.Size = new Size(89, 14);
			_lbFormuleEligibilite_4.TabIndex = 0;
			_lbFormuleEligibilite_4.Text = "paieLabelNew1";
			// 
			// _pnFormuleEligibilite_5
			// 
			_pnFormuleEligibilite_5.Controls.Add(_btFormuleEligibilite_5);
			_pnFormuleEligibilite_5.Location = new Point(369, 3);
			_pnFormuleEligibilite_5.Name = "_pnFormuleEligibilite_5";
			_pnFormuleEligibilite_5.Size = new Size(45, 14);
			_pnFormuleEligibilite_5.TabIndex = 4;
			// 
			// _btFormuleEligibilite_5
			// 
			_btFormuleEligibilite_5.ActionBindingSource = BindingSource;
			_btFormuleEligibilite_5.Location = new Point(0, 0);
			_btFormuleEligibilite_5.Name = "_btFormuleEligibilite_5";
			_btFormuleEligibilite_5.Size = new Size(10, 10);
			_btFormuleEligibilite_5.TabIndex = 2;
			_btFormuleEligibilite_5.Text = "paieButton1";
			// 
			// CICEDetailCalcul
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(674, 473);
			Name = "CICEDetailCalcul";
			Text = "CICEDetailCalcul";
			PnFicheContainer.ResumeLayout(false);
			((ISupportInitialize)BindingSource).EndInit();
			PnContenu.ResumeLayout(false);
			PnActions.ResumeLayout(false);
			_pnEligibilite.ResumeLayout(false);
			_pnEligibilite.PerformLayout();
			_pnDetailCalcul.PnContenu.ResumeLayout(false);
			_pnDetailCalcul.ResumeLayout(false);
			_pnSMIC.ResumeLayout(false);
			_pnRemuneration.PnContenu.ResumeLayout(false);
			_pnRemuneration.ResumeLayout(false);
			_pnFormuleRemuneration.ResumeLayout(false);
			_tableRemuneration.ResumeLayout(false);
			_tableRemuneration.PerformLayout();
			_pnContainerFormuleEligibilite.ResumeLayout(false);
			_pnFormuleEligibilite.ResumeLayout(false);
			_pnFormuleEligibilite_1.ResumeLayout(false);
			_pnFormuleEligibilite_1.PerformLayout();
			_pnFormuleEligibilite_2.ResumeLayout(false);
			_pnFormuleEligibilite_3.ResumeLayout(false);
			_pnFormuleEligibilite_3.PerformLayout();
			_pnFormuleEligibilite_4.ResumeLayout(false);
			_pnFormuleEligibilite_4.PerformLayout();
			_pnFormuleEligibilite_5.ResumeLayout(false);
			ResumeLayout(false);
		}

		#endregion
	}
}
