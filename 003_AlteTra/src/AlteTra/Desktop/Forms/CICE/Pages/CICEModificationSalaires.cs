/*
 * Shows a modal dialog that applies one change to one calculation element of a CICE report, for a
 * month range inside the report's exercise and for the employees checked in a grid. The change is
 * one of three operations: multiply by a rate, add a value, or replace with a value. The static
 * AfficheModale builds the form and shows it, and calls DoActions only after an OK close.
 * DoActions passes the inputs to RapportCICEHelper.ModificationSalaires. Before an OK close,
 * SpecificAllowClose validates the inputs and asks for confirmation. Every radio and text-box
 * event goes through _synchroniseCalcul, which enables only the chosen box and rewrites the
 * example label.
 */
using AlteTra.Desktop.Forms.CICE.Tools;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Model.DeclarationCICE;
using AlteTra.Model.DeclarationCICE.Rapport;
using AlteTra.Model.Main;
using System;
using System.Collections.Generic;
using Valdera.Kernel.Core;

namespace AlteTra.Desktop.Forms.CICE.Pages
{
	internal class CICEModificationSalaires : PaieFicheModale
	{
		/// <summary>
		/// Report being edited; it supplies the exercise bounds, the last completed month and the
		/// employees listed in the grid.
		/// </summary>
		private readonly RapportCICE _rapport;

		/// <summary>
		/// Wraps rapport.SalariesInclusRapport once at construction; the grid reads it back through
		/// _getSalaries.
		/// </summary>
		private readonly RapportCICEListe<RapportCICESalarie> _salaries;

		private System.ComponentModel.IContainer components;

		private PaieCollapsiblePanel _pnSelectionSalaries;

		private PaiePanelNew _pnGrilleSalaries;

		private CICESalarieGrille _grilleSalaries;

		private PaiePanelNew _pnLabelChoixSalaries;

		private PaieLabelNew _lbSelectionnezSalaries;

		private PaieCollapsiblePanel _pnModificationSalaires;

		private PaiePanelNew _pnModificationDroite;

		private PaieCBEnum _cbElements;

		private PaiePanelNew _pnModificationGauche;

		private PaieLabelNew _lbElement;

		private PaieLabelNew _lbPériode;

		private PaieRadioButton _rbMultiplicationTaux;

		private PaieTextBox _tbRemplacementValeur;

		private PaieTextBox _tbAjoutValeur;

		private PaieTextBox _tbMultiplicationTaux;

		private PaieRadioButton _rbRemplacementValeur;

		private PaieRadioButton _rbAjoutValeur;

		private PaieLabelNew _lbExemple;

		private PaieLabelNew _lbModification;

		private PaieCBDate _dpMoisInf;

		private PaieCBDate _dpMoisSup;

		private PaieLabelNew _lbA;

		private PaieLabelNew _lbDe;

		protected override string IsInTransactionMsg
		{
			get
			{
				return "Vous avez des modifications en cours, voulez-vous les reporter ?";
			}
		}

		private CICEModificationSalaires()
			: this(null, null)
		{
		}

		private CICEModificationSalaires(RapportCICE rapport, PaieForm owner)
			: base(TypeFiche.EnregistrerAnnuler, owner)
		{
			// Must run first, because _design and the grid callback below use the controls it
			// creates.
			InitializeComponent();
			_rapport = rapport;
			base.Title = "CICE";
			base.Titre = "Modification des éléments de calcul";
			// Reads _rapport, so _rapport must already be assigned.
			_design();
			_salaries = new RapportCICEListe<RapportCICESalarie>(rapport.SalariesInclusRapport);
			// The grid gets a callback instead of a list; the rows only appear when OnLoad calls
			// SetDataSource.
			_grilleSalaries.GetSpecifiqueDataSource = _getSalaries;
			base.Height = CstDesign.InnerFormHeight;
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// Checking this radio, unchecked by default, raises CheckedChanged, so the text boxes'
			// Enabled states and the example label are set before the form is shown.
			_rbMultiplicationTaux.Checked = true;
			_grilleSalaries.SetDataSource();
		}

		protected object _getSalaries()
		{
			return _salaries;
		}

		private void _initialiseDatePicker(PaieCBDate dp)
		{
			// When a last completed month exists, the picker opens on the day after it, e.g. 31/03
			// gives 01/04; otherwise the picker keeps its own value.
			if (_rapport.DernierMoisRealise != default(UbiValue))
			{
				dp.ValueAsUbiDate = _rapport.DernierMoisRealise.AddDays(1);
			}
			// Replaces the designer's 1900–2100 bounds with the exercise bounds.
			dp.MinDate = _rapport.DateDebutExercice;
			dp.MaxDate = _rapport.DateFinExercice;
		}

		private void _initialiseCBElements()
		{
			List<Valdera.Kernel.DataBinding.UbiEnumDataSourceItem> list = new List<Valdera.Kernel.DataBinding.UbiEnumDataSourceItem>();
			// Each element for this manager and exercise is paired with its label; the combo shows
			// Text and returns the enum as Value, which DoActions casts back to ElementCICE?.
			foreach (ElementCICE item in RapportCICEHelper.InfosElementsCICE.GetElements(CurrentPaieMainManager, _rapport.Exercice))
			{
				list.Add(new Valdera.Kernel.DataBinding.UbiEnumDataSourceItem(item, AlteTra.Model.Main.PaieUbiquisHelper.GetLabelFromEnum(item)));
			}
			_cbElements.DisplayMember = "Text";
			_cbElements.ValueMember = "Value";
			_cbElements.DataSource = list;
		}

		private void _design()
		{
			SetBtEnregistrerQuitterText("OK");
			_initialiseDatePicker(_dpMoisInf);
			_initialiseDatePicker(_dpMoisSup);
			_initialiseCBElements();
			_tbMultiplicationTaux.SetDecimalProperties(2);
			_tbAjoutValeur.SetDecimalProperties(2);
			_tbRemplacementValeur.SetDecimalProperties(2);
			_grilleSalaries.SetDesign(false);
		}

		/// <summary>
		/// Reads only the box whose radio is checked and returns null when no radio is checked;
		/// otherwise it returns what StringToNullableDecimal gives for that text.
		/// </summary>
		private decimal? _getValeur()
		{
			if (_rbMultiplicationTaux.Checked)
			{
				return AlteTra.CalculsDADSU.Cahier.DADSUDecimalHelper.StringToNullableDecimal(_tbMultiplicationTaux.Text);
			}
			if (_rbAjoutValeur.Checked)
			{
				return AlteTra.CalculsDADSU.Cahier.DADSUDecimalHelper.StringToNullableDecimal(_tbAjoutValeur.Text);
			}
			if (_rbRemplacementValeur.Checked)
			{
				return AlteTra.CalculsDADSU.Cahier.DADSUDecimalHelper.StringToNullableDecimal(_tbRemplacementValeur.Text);
			}
			return null;
		}

		/// <summary>
		/// checkedChange is true for radio events, which clear the two other boxes so an old value
		/// cannot linger; text events pass false so typing clears nothing.
		/// </summary>
		private void _synchroniseCalcul(bool checkedChange)
		{
			_tbMultiplicationTaux.Enabled = _rbMultiplicationTaux.Checked;
			_tbAjoutValeur.Enabled = _rbAjoutValeur.Checked;
			_tbRemplacementValeur.Enabled = _rbRemplacementValeur.Checked;
			decimal? valeur = _getValeur();
			if (_rbMultiplicationTaux.Checked)
			{
				if (checkedChange)
				{
					_tbAjoutValeur.Text = null;
					_tbRemplacementValeur.Text = null;
				}
				if (valeur.HasValue)
				{
					// Rate 1.05 gives "1000 * 1.05 = 1050", with the result rounded to two
					// decimals.
					_lbExemple.Text = string.Format("Exemple : Un montant égal à 1000 deviendra 1000 * {0} = {1}", valeur.Value, PaieOutils.ArrondiDecimales(1000m * valeur.Value, 2));
				}
				else
				{
					_lbExemple.Text = string.Format("Exemple : Un montant égal à 1000 deviendra 1000 * ? = ?");
				}
			}
			else if (_rbAjoutValeur.Checked)
			{
				if (checkedChange)
				{
					_tbMultiplicationTaux.Text = null;
					_tbRemplacementValeur.Text = null;
				}
				if (valeur.HasValue)
				{
					// A negative value is shown as a subtraction with its sign flipped: -250 gives
					// "1000 - 250 = 750".
					if (valeur.Value >= 0m)
					{
						_lbExemple.Text = string.Format("Exemple : Un montant égal à 1000 deviendra 1000 + {0} = {1}", valeur.Value, PaieOutils.ArrondiDecimales(1000m + valeur.Value, 2));
					}
					else
					{
						_lbExemple.Text = string.Format("Exemple : Un montant égal à 1000 deviendra 1000 - {0} = {1}", (-1m * valeur.Value), PaieOutils.ArrondiDecimales(1000m + valeur.Value, 2));
					}
				}
				else
				{
					_lbExemple.Text = string.Format("Exemple : Un montant égal à 1000 deviendra 1000 + ? = ?");
				}
			}
			else if (_rbRemplacementValeur.Checked)
			{
				if (checkedChange)
				{
					_tbAjoutValeur.Text = null;
					_tbMultiplicationTaux.Text = null;
				}
				if (valeur.HasValue)
				{
					// Only the entered value, rounded to two decimals, is shown.
					_lbExemple.Text = $"Exemple : Le montant sera remplacé par {PaieOutils.ArrondiDecimales(valeur.Value, 2)}";
				}
				else
				{
					_lbExemple.Text = string.Format("Exemple : Le montant sera remplacé par ?");
				}
			}
		}

		private void _rbMultiplicationTaux_CheckedChanged(object sender, EventArgs e)
		{
			_synchroniseCalcul(checkedChange: true);
		}

		private void _rbAjoutValeur_CheckedChanged(object sender, EventArgs e)
		{
			_synchroniseCalcul(checkedChange: true);
		}

		private void _rbRemplacementValeur_CheckedChanged(object sender, EventArgs e)
		{
			_synchroniseCalcul(checkedChange: true);
		}

		private void _tbMultiplicationTaux_TextChanged(object sender, EventArgs e)
		{
			_synchroniseCalcul(checkedChange: false);
		}

		private void _tbAjoutValeur_TextChanged(object sender, EventArgs e)
		{
			_synchroniseCalcul(checkedChange: false);
		}

		private void _tbRemplacementValeur_TextChanged(object sender, EventArgs e)
		{
			_synchroniseCalcul(checkedChange: false);
		}

		/// <summary>
		/// Validates only when closing with OK; any other close is allowed. Returning false shows
		/// the error and keeps the dialog open. Checks run in order: both dates set, end not before
		/// start, both inside the exercise, element chosen, value present, at least one employee
		/// checked.
		/// </summary>
		protected override bool SpecificAllowClose()
		{
			if (base.DialogResult == System.Windows.Forms.DialogResult.OK)
			{
				if (_dpMoisInf.IsNullDate)
				{
					PaieMessageBoxHelper.PaieMessageBoxErreur(this, "Vous devez sélectionner le mois de début de période.");
					return false;
				}
				if (_dpMoisSup.IsNullDate)
				{
					PaieMessageBoxHelper.PaieMessageBoxErreur(this, "Vous devez sélectionner le mois de fin de période.");
					return false;
				}
				// Equal months pass, so a single-month period is allowed.
				if (_dpMoisSup.Value < _dpMoisInf.Value)
				{
					PaieMessageBoxHelper.PaieMessageBoxErreur(this, "Vérifiez la saisie de la période.");
					return false;
				}
				if (_dpMoisInf.Value < _rapport.DateDebutExercice || _dpMoisInf.Value > _rapport.DateFinExercice)
				{
					PaieMessageBoxHelper.PaieMessageBoxErreur(this, "Le mois de début de période doit être dans l'exercice.");
					return false;
				}
				if (_dpMoisSup.Value < _rapport.DateDebutExercice || _dpMoisSup.Value > _rapport.DateFinExercice)
				{
					PaieMessageBoxHelper.PaieMessageBoxErreur(this, "Le mois de fin de période doit être dans l'exercice.");
					return false;
				}
				if (_cbElements.SelectedValue == null)
				{
					PaieMessageBoxHelper.PaieMessageBoxErreur(this, "Vous devez sélectionner l'élément de calcul auquel sera appliqué les modifications.");
					return false;
				}
				decimal? valeur = _getValeur();
				if (!valeur.HasValue)
				{
					PaieMessageBoxHelper.PaieMessageBoxErreur(this, "Vous devez saisir une valeur pour la modification.");
					return false;
				}
				if (_grilleSalaries.SalariesRapportCICECheckes.Count == 0)
				{
					PaieMessageBoxHelper.PaieMessageBoxErreur(this, "Vous devez sélectionner des salariés.");
					return false;
				}
				if (_rbMultiplicationTaux.Checked)
				{
					valeur = _getValeur();
					// A zero rate would set every amount to zero, so it needs its own
					// confirmation; Cancel keeps the dialog open.
					if (valeur == 0m && PaieMessageBoxHelper.PaieMessageBoxOkCancel(this, "Le taux est zéro, les montants seront tous mis à zéro.\r\nConfirmez-vous ce taux ?") == System.Windows.Forms.DialogResult.Cancel)
					{
						return false;
					}
				}
				// Final confirmation; the close succeeds only if the user answers OK.
				return PaieMessageBoxHelper.PaieMessageBoxOkCancel(this, "Confirmez-vous la modification des salariés sélectionnés ?") == System.Windows.Forms.DialogResult.OK;
			}
			return true;
		}

		/// <summary>
		/// Checks the inputs again and returns false without calling the helper if any is missing.
		/// The dates go through GetMoisDate with the exercise. The three radio flags are passed so
		/// the helper picks the operation. The helper's result is returned.
		/// </summary>
		public bool DoActions()
		{
			Valdera.Kernel.DateTime.UbiDate dateMoisInf = _dpMoisInf.ValueAsUbiDate;
			Valdera.Kernel.DateTime.UbiDate dateMoisSup = _dpMoisSup.ValueAsUbiDate;
			ElementCICE? elementCICE = _cbElements.SelectedValue as ElementCICE?;
			decimal? valeur = _getValeur();
			if (dateMoisInf != default(UbiValue) && dateMoisSup != default(UbiValue) && elementCICE.HasValue && valeur.HasValue)
			{
				return RapportCICEHelper.ModificationSalaires(_grilleSalaries.SalariesRapportCICECheckes, _rapport, RapportCICEHelper.GetMoisDate(_rapport.Exercice, dateMoisInf), RapportCICEHelper.GetMoisDate(_rapport.Exercice, dateMoisSup), elementCICE.Value, _rbMultiplicationTaux.Checked, _rbAjoutValeur.Checked, _rbRemplacementValeur.Checked, valeur.Value);
			}
			return false;
		}

		/// <summary>
		/// Returns false unless the dialog closes with OK. DoActions runs inside the using block
		/// because it reads the controls before the form is disposed.
		/// </summary>
		public static bool AfficheModale(RapportCICE rapport, PaieForm owner)
		{
			using (CICEModificationSalaires cICEModificationSalaires = new CICEModificationSalaires(rapport, owner))
			{
				if (cICEModificationSalaires == null || cICEModificationSalaires.IsDisposed)
				{
					return false;
				}
				if (cICEModificationSalaires.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					return cICEModificationSalaires.DoActions();
				}
				return false;
			}
		}

		/// <summary>
		/// Disposes the designer's component container before the base form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the two collapsible sections, one for the change and one for employee selection,
		/// with layout suspended until every child is added. The date pickers are set to month/year
		/// mode, and the three radios and three text boxes are wired to the handlers above.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CICEModificationSalaires));
			_pnModificationSalaires = new PaieCollapsiblePanel();
			_pnModificationDroite = new PaiePanelNew();
			_dpMoisSup = new PaieCBDate();
			_lbA = new PaieLabelNew();
			_lbDe = new PaieLabelNew();
			_dpMoisInf = new PaieCBDate();
			_lbExemple = new PaieLabelNew();
			_tbRemplacementValeur = new PaieTextBox();
			_tbAjoutValeur = new PaieTextBox();
			_tbMultiplicationTaux = new PaieTextBox();
			_rbRemplacementValeur = new PaieRadioButton();
			_rbAjoutValeur = new PaieRadioButton();
			_rbMultiplicationTaux = new PaieRadioButton();
			_cbElements = new PaieCBEnum();
			_pnModificationGauche = new PaiePanelNew();
			_lbModification = new PaieLabelNew();
			_lbElement = new PaieLabelNew();
			_lbPériode = new PaieLabelNew();
			_pnSelectionSalaries = new PaieCollapsiblePanel();
			_pnGrilleSalaries = new PaiePanelNew();
			_grilleSalaries = new CICESalarieGrille();
			_pnLabelChoixSalaries = new PaiePanelNew();
			_lbSelectionnezSalaries = new PaieLabelNew();
			PnFicheContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)BindingSource).BeginInit();
			PnContenu.SuspendLayout();
			PnActions.SuspendLayout();
			_pnModificationSalaires.PnContenu.SuspendLayout();
			_pnModificationSalaires.SuspendLayout();
			_pnModificationDroite.SuspendLayout();
			_pnModificationGauche.SuspendLayout();
			_pnSelectionSalaries.PnContenu.SuspendLayout();
			_pnSelectionSalaries.SuspendLayout();
			_pnGrilleSalaries.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)_grilleSalaries).BeginInit();
			_pnLabelChoixSalaries.SuspendLayout();
			SuspendLayout();
			// 
			// PnFicheContainer
			// 
			PnFicheContainer.Controls.Add(_pnSelectionSalaries);
			PnFicheContainer.Controls.Add(_pnModificationSalaires);
			PnFicheContainer.Size = new System.Drawing.Size(589, 377);
			// 
			// BtOK
			// 
			BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(10, 10, 10);
			// 
			// PnContenu
			// 
			PnContenu.Size = new System.Drawing.Size(609, 377);
			// 
			// PnActions
			// 
			PnActions.Location = new System.Drawing.Point(0, 377);
			PnActions.Size = new System.Drawing.Size(609, 50);
			// 
			// _pnModificationSalaires
			// 
			_pnModificationSalaires.Dock = System.Windows.Forms.DockStyle.Top;
			_pnModificationSalaires.Location = new System.Drawing.Point(1, 1);
			_pnModificationSalaires.Name = "_pnModificationSalaires";
			_pnModificationSalaires.PnContenu.Controls.Add(_pnModificationDroite);
			_pnModificationSalaires.PnContenu.Controls.Add(_pnModificationGauche);
			_pnModificationSalaires.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
			_pnModificationSalaires.PnContenu.Location = new System.Drawing.Point(0, 30);
			_pnModificationSalaires.PnContenu.Name = "Contenu";
			_pnModificationSalaires.PnContenu.Size = new System.Drawing.Size(586, 176);
			_pnModificationSalaires.Size = new System.Drawing.Size(586, 206);
			_pnModificationSalaires.TabIndex = 1;
			_pnModificationSalaires.Titre = "Modification";
			// 
			// _pnModificationDroite
			// 
			_pnModificationDroite.Controls.Add(_dpMoisSup);
			_pnModificationDroite.Controls.Add(_lbA);
			_pnModificationDroite.Controls.Add(_lbDe);
			_pnModificationDroite.Controls.Add(_dpMoisInf);
			_pnModificationDroite.Controls.Add(_lbExemple);
			_pnModificationDroite.Controls.Add(_tbRemplacementValeur);
			_pnModificationDroite.Controls.Add(_tbAjoutValeur);
			_pnModificationDroite.Controls.Add(_tbMultiplicationTaux);
			_pnModificationDroite.Controls.Add(_rbRemplacementValeur);
			_pnModificationDroite.Controls.Add(_rbAjoutValeur);
			_pnModificationDroite.Controls.Add(_rbMultiplicationTaux);
			_pnModificationDroite.Controls.Add(_cbElements);
			_pnModificationDroite.Dock = System.Windows.Forms.DockStyle.Fill;
			_pnModificationDroite.Location = new System.Drawing.Point(200, 0);
			_pnModificationDroite.Name = "_pnModificationDroite";
			_pnModificationDroite.Size = new System.Drawing.Size(386, 176);
			_pnModificationDroite.TabIndex = 1;
			// 
			// _dpMoisSup
			// 
			_dpMoisSup.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2010;
			_dpMoisSup.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			_dpMoisSup.Location = new System.Drawing.Point(170, 7);
			_dpMoisSup.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
			_dpMoisSup.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
			_dpMoisSup.Name = "_dpMoisSup";
			_dpMoisSup.NullButtonText = "Aucune";
			_dpMoisSup.PickerStyle = PaieCBDate.PaiePickerStyle.MoisAnnee;
			_dpMoisSup.Size = new System.Drawing.Size(84, 20);
			_dpMoisSup.TabIndex = 3;
			_dpMoisSup.TodayButtonText = "Aujourd'hui";
			_dpMoisSup.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2010;
			// 
			// _lbA
			// 
			_lbA.AutoEllipsis = true;
			_lbA.AutoSize = true;
			_lbA.CustomStyle = PaieLabelNew.PaieStyle.None;
			_lbA.Font = new System.Drawing.Font("Tahoma", 9f);
			_lbA.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			_lbA.Location = new System.Drawing.Point(151, 10);
			_lbA.Name = "_lbA";
			_lbA.Size = new System.Drawing.Size(13, 14);
			_lbA.TabIndex = 2;
			_lbA.Text = "à";
			// 
			// _lbDe
			// 
			_lbDe.AutoEllipsis = true;
			_lbDe.AutoSize = true;
			_lbDe.CustomStyle = PaieLabelNew.PaieStyle.None;
			_lbDe.Font = new System.Drawing.Font("Tahoma", 9f);
			_lbDe.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			_lbDe.Location = new System.Drawing.Point(2, 10);
			_lbDe.Name = "_lbDe";
			_lbDe.Size = new System.Drawing.Size(21, 14);
			_lbDe.TabIndex = 0;
			_lbDe.Text = "de";
			// 
			// _dpMoisInf
			// 
			_dpMoisInf.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2010;
			_dpMoisInf.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			_dpMoisInf.Location = new System.Drawing.Point(26, 7);
			_dpMoisInf.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
			_dpMoisInf.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
			_dpMoisInf.Name = "_dpMoisInf";
			_dpMoisInf.NullButtonText = "Aucune";
			_dpMoisInf.PickerStyle = PaieCBDate.PaiePickerStyle.MoisAnnee;
			_dpMoisInf.Size = new System.Drawing.Size(84, 20);
			_dpMoisInf.TabIndex = 1;
			_dpMoisInf.TodayButtonText = "Aujourd'hui";
			_dpMoisInf.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2010;
			// 
			// _lbExemple
			// 
			_lbExemple.AutoEllipsis = true;
			_lbExemple.AutoSize = true;
			_lbExemple.CustomStyle = PaieLabelNew.PaieStyle.None;
			_lbExemple.Font = new System.Drawing.Font("Tahoma", 9f);
			_lbExemple.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			_lbExemple.Location = new System.Drawing.Point(2, 151);
			_lbExemple.Name = "_lbExemple";
			_lbExemple.Size = new System.Drawing.Size(89, 14);
			_lbExemple.TabIndex = 11;
			_lbExemple.Text = "paieLabelNew2";
			// 
			// _tbRemplacementValeur
			// 
			_tbRemplacementValeur.Font = new System.Drawing.Font("Tahoma", 9f);
			_tbRemplacementValeur.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			_tbRemplacementValeur.Location = new System.Drawing.Point(170, 116);
			_tbRemplacementValeur.Name = "_tbRemplacementValeur";
			_tbRemplacementValeur.Size = new System.Drawing.Size(110, 22);
			_tbRemplacementValeur.TabIndex = 10;
			_tbRemplacementValeur.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
			_tbRemplacementValeur.TextChanged += new System.EventHandler(_tbRemplacementValeur_TextChanged);
			// 
			// _tbAjoutValeur
			// 
			_tbAjoutValeur.Font = new System.Drawing.Font("Tahoma", 9f);
			_tbAjoutValeur.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			_tbAjoutValeur.Location = new System.Drawing.Point(170, 92);
			_tbAjoutValeur.Name = "_tbAjoutValeur";
			_tbAjoutValeur.Size = new System.Drawing.Size(110, 22);
			_tbAjoutValeur.TabIndex = 8;
			_tbAjoutValeur.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
			_tbAjoutValeur.TextChanged += new System.EventHandler(_tbAjoutValeur_TextChanged);
			// 
			// _tbMultiplicationTaux
			// 
			_tbMultiplicationTaux.Font = new System.Drawing.Font("Tahoma", 9f);
			_tbMultiplicationTaux.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			_tbMultiplicationTaux.Location = new System.Drawing.Point(170, 68);
			_tbMultiplicationTaux.Name = "_tbMultiplicationTaux";
			_tbMultiplicationTaux.Size = new System.Drawing.Size(110, 22);
			_tbMultiplicationTaux.TabIndex = 6;
			_tbMultiplicationTaux.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
			_tbMultiplicationTaux.TextChanged += new System.EventHandler(_tbMultiplicationTaux_TextChanged);
			// 
			// _rbRemplacementValeur
			// 
			_rbRemplacementValeur.AutoSize = true;
			_rbRemplacementValeur.Font = new System.Drawing.Font("Tahoma", 9f);
			_rbRemplacementValeur.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			_rbRemplacementValeur.Location = new System.Drawing.Point(5, 119);
			_rbRemplacementValeur.Name = "_rbRemplacementValeur";
			_rbRemplacementValeur.Size = new System.Drawing.Size(150, 18);
			_rbRemplacementValeur.TabIndex = 9;
			_rbRemplacementValeur.TabStop = true;
			_rbRemplacementValeur.Text = "Remplacer par la valeur";
			_rbRemplacementValeur.UseVisualStyleBackColor = true;
			_rbRemplacementValeur.CheckedChanged += new System.EventHandler(_rbRemplacementValeur_CheckedChanged);
			// 
			// _rbAjoutValeur
			// 
			_rbAjoutValeur.AutoSize = true;
			_rbAjoutValeur.Font = new System.Drawing.Font("Tahoma", 9f);
			_rbAjoutValeur.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			_rbAjoutValeur.Location = new System.Drawing.Point(5, 95);
			_rbAjoutValeur.Name = "_rbAjoutValeur";
			_rbAjoutValeur.Size = new System.Drawing.Size(114, 18);
			_rbAjoutValeur.TabIndex = 7;
			_rbAjoutValeur.TabStop = true;
			_rbAjoutValeur.Text = "Ajouter la valeur";
			_rbAjoutValeur.UseVisualStyleBackColor = true;
			_rbAjoutValeur.CheckedChanged += new System.EventHandler(_rbAjoutValeur_CheckedChanged);
			// 
			// _rbMultiplicationTaux
			// 
			_rbMultiplicationTaux.AutoSize = true;
			_rbMultiplicationTaux.Font = new System.Drawing.Font("Tahoma", 9f);
			_rbMultiplicationTaux.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			_rbMultiplicationTaux.Location = new System.Drawing.Point(5, 71);
			_rbMultiplicationTaux.Name = "_rbMultiplicationTaux";
			_rbMultiplicationTaux.Size = new System.Drawing.Size(141, 18);
			_rbMultiplicationTaux.TabIndex = 5;
			_rbMultiplicationTaux.TabStop = true;
			_rbMultiplicationTaux.Text = "Multiplier par la valeur";
			_rbMultiplicationTaux.UseVisualStyleBackColor = true;
			_rbMultiplicationTaux.CheckedChanged += new System.EventHandler(_rbMultiplicationTaux_CheckedChanged);
			// 
			// _cbElements
			// 
			_cbElements.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
			_cbElements.EnumDatasource = null;
			_cbElements.FilterEnumDataSource = null;
			_cbElements.Font = new System.Drawing.Font("Tahoma", 9f);
			_cbElements.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			_cbElements.Location = new System.Drawing.Point(5, 33);
			_cbElements.Name = "_cbElements";
			_cbElements.SelectInDataSource = true;
			_cbElements.Size = new System.Drawing.Size(275, 22);
			_cbElements.TabIndex = 4;
			_cbElements.Text = "paieCBEnum2";
			_cbElements.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
			// 
			// _pnModificationGauche
			// 
			_pnModificationGauche.Controls.Add(_lbModification);
			_pnModificationGauche.Controls.Add(_lbElement);
			_pnModificationGauche.Controls.Add(_lbPériode);
			_pnModificationGauche.Dock = System.Windows.Forms.DockStyle.Left;
			_pnModificationGauche.Location = new System.Drawing.Point(0, 0);
			_pnModificationGauche.Name = "_pnModificationGauche";
			_pnModificationGauche.Size = new System.Drawing.Size(200, 176);
			_pnModificationGauche.TabIndex = 0;
			// 
			// _lbModification
			// 
			_lbModification.AutoEllipsis = true;
			_lbModification.AutoSize = true;
			_lbModification.CustomStyle = PaieLabelNew.PaieStyle.Label;
			_lbModification.Font = new System.Drawing.Font("Tahoma", 9f);
			_lbModification.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			_lbModification.Location = new System.Drawing.Point(91, 73);
			_lbModification.Name = "_lbModification";
			_lbModification.Size = new System.Drawing.Size(71, 14);
			_lbModification.TabIndex = 3;
			_lbModification.Text = "Modification";
			// 
			// _lbElement
			// 
			_lbElement.AutoEllipsis = true;
			_lbElement.AutoSize = true;
			_lbElement.CustomStyle = PaieLabelNew.PaieStyle.Label;
			_lbElement.Font = new System.Drawing.Font("Tahoma", 9f);
			_lbElement.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			_lbElement.Location = new System.Drawing.Point(91, 38);
			_lbElement.Name = "_lbElement";
			_lbElement.Size = new System.Drawing.Size(52, 14);
			_lbElement.TabIndex = 1;
			_lbElement.Text = "Elément";
			// 
			// _lbPériode
			// 
			_lbPériode.AutoEllipsis = true;
			_lbPériode.AutoSize = true;
			_lbPériode.CustomStyle = PaieLabelNew.PaieStyle.Label;
			_lbPériode.Font = new System.Drawing.Font("Tahoma", 9f);
			_lbPériode.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			_lbPériode.Location = new System.Drawing.Point(91, 10);
			_lbPériode.Name = "_lbPériode";
			_lbPériode.Size = new System.Drawing.Size(48, 14);
			_lbPériode.TabIndex = 0;
			_lbPériode.Text = "Période";
			// 
			// _pnSelectionSalaries
			// 
			_pnSelectionSalaries.Dock = System.Windows.Forms.DockStyle.Fill;
			_pnSelectionSalaries.Location = new System.Drawing.Point(1, 207);
			_pnSelectionSalaries.Name = "_pnSelectionSalaries";
			_pnSelectionSalaries.PnContenu.Controls.Add(_pnGrilleSalaries);
			_pnSelectionSalaries.PnContenu.Controls.Add(_pnLabelChoixSalaries);
			_pnSelectionSalaries.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
			_pnSelectionSalaries.PnContenu.Location = new System.Drawing.Point(0, 30);
			_pnSelectionSalaries.PnContenu.Name = "Contenu";
			_pnSelectionSalaries.PnContenu.Size = new System.Drawing.Size(586, 138);
			_pnSelectionSalaries.Size = new System.Drawing.Size(586, 168);
			_pnSelectionSalaries.TabIndex = 2;
			_pnSelectionSalaries.Titre = "Sélection des salariés";
			// 
			// _pnGrilleSalaries
			// 
			_pnGrilleSalaries.Controls.Add(_grilleSalaries);
			_pnGrilleSalaries.Dock = System.Windows.Forms.DockStyle.Fill;
			_pnGrilleSalaries.Location = new System.Drawing.Point(0, 33);
			_pnGrilleSalaries.Name = "_pnGrilleSalaries";
			_pnGrilleSalaries.Size = new System.Drawing.Size(586, 105);
			_pnGrilleSalaries.TabIndex = 1;
			// 
			// _grilleSalaries
			// 
			_grilleSalaries.AutoFit = true;
			_grilleSalaries.BuiltInTextsData = resources.GetString("_grilleSalaries.BuiltInTextsData");
			_grilleSalaries.CellToolTip = Janus.Windows.GridEX.CellToolTip.TruncatedText;
			_grilleSalaries.ColumnAutoResize = true;
			_grilleSalaries.Dock = System.Windows.Forms.DockStyle.Fill;
			_grilleSalaries.Location = new System.Drawing.Point(0, 0);
			_grilleSalaries.Name = "_grilleSalaries";
			_grilleSalaries.Size = new System.Drawing.Size(586, 105);
			_grilleSalaries.TabIndex = 1;
			// 
			// _pnLabelChoixSalaries
			// 
			_pnLabelChoixSalaries.Controls.Add(_lbSelectionnezSalaries);
			_pnLabelChoixSalaries.Dock = System.Windows.Forms.DockStyle.Top;
			_pnLabelChoixSalaries.Location = new System.Drawing.Point(0, 0);
			_pnLabelChoixSalaries.Name = "_pnLabelChoixSalaries";
			_pnLabelChoixSalaries.Padding = new System.Windows.Forms.Padding(10, 10, 0, 0);
			_pnLabelChoixSalaries.Size = new System.Drawing.Size(586, 33);
			_pnLabelChoixSalaries.TabIndex = 0;
			// 
			// _lbSelectionnezSalaries
			// 
			_lbSelectionnezSalaries.AutoEllipsis = true;
			_lbSelectionnezSalaries.CustomStyle = PaieLabelNew.PaieStyle.None;
			_lbSelectionnezSalaries.Dock = System.Windows.Forms.DockStyle.Fill;
			_lbSelectionnezSalaries.Font = new System.Drawing.Font("Tahoma", 9f);
			_lbSelectionnezSalaries.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			_lbSelectionnezSalaries.Location = new System.Drawing.Point(10, 10);
			_lbSelectionnezSalaries.Name = "_lbSelectionnezSalaries";
			_lbSelectionnezSalaries.Size = new System.Drawing.Size(576, 23);
			_lbSelectionnezSalaries.TabIndex = 0;
			_lbSelectionnezSalaries.Text = "Sélectionnez les salariés pour lesquels la modification va être appliquée.";
			_lbSelectionnezSalaries.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// CICEModificationSalaires
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(609, 487);
			Name = "CICEModificationSalaires";
			Text = "CICEModificationSalaires";
			PnFicheContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)BindingSource).EndInit();
			PnContenu.ResumeLayout(false);
			PnActions.ResumeLayout(false);
			_pnModificationSalaires.PnContenu.ResumeLayout(false);
			_pnModificationSalaires.ResumeLayout(false);
			_pnModificationDroite.ResumeLayout(false);
			_pnModificationDroite.PerformLayout();
			_pnModificationGauche.ResumeLayout(false);
			_pnModificationGauche.PerformLayout();
			_pnSelectionSalaries.PnContenu.ResumeLayout(false);
			_pnSelectionSalaries.ResumeLayout(false);
			_pnGrilleSalaries.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)_grilleSalaries).EndInit();
			_pnLabelChoixSalaries.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
