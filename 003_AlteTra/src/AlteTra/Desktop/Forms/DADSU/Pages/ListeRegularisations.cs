/*
 * Shows regularisation records for a selection period in a grid, bound through BindingSource to
 * binding objects that wrap the business objects returned by PaieQueriesHelper.GetRegularisations.
 * The two selection dates are shared state: the constructor stores them, OnLoad hands them to the
 * period header, and LoadDataSource reads them back from the header before querying. The header
 * can also call UpdateListe with its own dates, which rebinds the grid without changing the stored
 * fields. Adding or editing a row opens DSNAssistantRegularisation and reloads the list only when
 * the assistant returns OK.
 */
namespace AlteTra.Desktop.Forms.DADSU.Pages
{
	using System;
	using Janus.Windows.GridEX;
	using AlteTra.Desktop.Forms.Tools;
	using AlteTra.Desktop.Forms.Tools.Controls;
	using AlteTra.Desktop.Forms.Tools.Templates;
	using AlteTra.Model.Declarations;
	using AlteTra.Model.Main;
	using Valdera.Kernel.Collections;
	using Valdera.Kernel.DataBinding;
	using Valdera.Kernel.DateTime;
	using Valdera.Kernel.Meta;
	using Valdera.Winforms.Controls;
	using DSN_EnteteSelectionListeFiltrePeriode = AlteTra.Desktop.Forms.DSN.Pages.EnteteSelectionListeFiltrePeriode;
	using AlteTra.Report.BindingObjects;

	internal partial class ListeRegularisations : PaieListe
	{
		#region Champs

		/// <summary>
		/// Current selection bounds, passed to the assistant and overwritten through ref by
		/// LoadDataSource.
		/// </summary>
		private UbiDate _dateDebutSelection;
		private UbiDate _dateFinSelection;

		#endregion

		#region Accesseurs

		private CalculDonneeRegularisationBindingObject _calculDonneeRegularisation
		{
			get
			{
				return (CalculDonneeRegularisationBindingObject) BindingSource.Current;
			}
		}

		#endregion

		#region Constructeurs

		/// <summary>
		/// Delegates with no owner, no dates and the banner hidden.
		/// </summary>
		private ListeRegularisations() : this(null, null, null, false)
		{

		}

		private ListeRegularisations(PaieForm owner, UbiDate dateDebutSelection, UbiDate dateFinSelection, bool newCodifPlanPaie) : base(owner, false)
		{
			// Must run first, because the labels and header control used below are created here.
			InitializeComponent();
			Liste.AjouterLigne = AjouterLigneRegularisation;
			Liste.ModifierLigne = ModifierLigneRegularisation;
			Liste.OnFormatCell += Liste_formattingCellPeriode;
			Liste.AutoFit = true;

			_dateDebutSelection = dateDebutSelection;
			_dateFinSelection = dateFinSelection;

			BindingSource.DataSourceType = typeof(CalculDonneeRegularisationBindingObject);

			_labelMessageSynchro1.Visible = newCodifPlanPaie;
			if (newCodifPlanPaie)
			{
				_labelMessageSynchro1.Text = "ATTENTION ! Avant de créer vos régularisations, il est indispensable d’avoir synchronisé";
				_labelMessageSynchro2.Text = "les périodes concernées avec la dernière version de Paie (nouvelle codification des rubriques sur 5 caractères)";
				// Centres both labels vertically as a block; with the designer heights of 50 for
				// the panel and 14 per label, (50 - 14 - 14) / 2 = 11, so the first label sits at
				// 11 and the second at 25.
				int decalageMessageSynchrovertical = (PnActions.Height - _labelMessageSynchro1.Height - _labelMessageSynchro2.Height) / 2;
				PaieFiche.AlignLeft(PnActions, _labelMessageSynchro1, 5, decalageMessageSynchrovertical);
				PaieFiche.AlignLeft(PnActions, _labelMessageSynchro2, 5, decalageMessageSynchrovertical + _labelMessageSynchro1.Height);
            }
		}

		/// <summary>
		/// Sets the format on the whole column, not just this cell, as soon as any DateTime value
		/// appears, showing month name and four-digit year.
		/// </summary>
		private static void Liste_formattingCellPeriode(GridEXCell cell, object value)
		{
			if (value != null && value.GetType() == typeof(DateTime))
			{
				cell.Column.FormatString = "MMMM yyyy";
			}
		}

		#endregion

		#region Méthodes

		protected void AjouterLigneRegularisation()
		{
		    // Null code, period and instance id make the assistant start a new regularisation.
		    using (DSN.Pages.DSNAssistantRegularisation assistant = new DSN.Pages.DSNAssistantRegularisation(this,
		        null, null, null, _dateDebutSelection, _dateFinSelection))
			{
				if (assistant.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					LoadDataSource();
				}
			}
		}

		protected void ModifierLigneRegularisation(object dataRow)
		{
			CalculDonneeRegularisationBindingObject calculDonneeRegularisation = (CalculDonneeRegularisationBindingObject)dataRow;
			// A null row is ignored, so no assistant opens.
			if (calculDonneeRegularisation == null) return;
			// If the lookup returns null, the code passed on is null through the ?. operator;
			// PeriodeRegularisation must have a value or .Value throws.
			ICalculDonnee calculDonneeRegularisationPaie = CurrentPaieMainManager.DeclarationsManager.GetCalculDonneeByPK(calculDonneeRegularisation.IdCalculDonnee);
		    using (DSN.Pages.DSNAssistantRegularisation assistant = new DSN.Pages.DSNAssistantRegularisation(this,
		        calculDonneeRegularisationPaie?.Code,
		        new UbiDate(calculDonneeRegularisation.PeriodeRegularisation.Value),
		        calculDonneeRegularisation.InstanceId,
		        _dateDebutSelection, _dateFinSelection))
			{
				if (assistant.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					LoadDataSource();
				}
			}
		}

		
		/// <summary>
		/// Callback from the period header; the dates are not stored, so LoadDataSource reads them
		/// from the header again.
		/// </summary>
		private void UpdateListe(UbiDate dateDebut, UbiDate dateFin)
		{
			BindingSource.DataSource = _getRegularisations(dateDebut, dateFin);
		}
		protected override void OnLoad(EventArgs e)
		{
			// Registers the initial dates and the UpdateListe callback before base.OnLoad runs.
			enteteSelectionListeFiltrePeriode.InitChampsSelection(_dateDebutSelection, _dateFinSelection, new DSN_EnteteSelectionListeFiltrePeriode.DelegateUpdateListe(UpdateListe));

			base.OnLoad(e);

			if (_labelMessageSynchro1.Visible)
			{
				// Only recolours the banner when it was made visible in the constructor.
				if (CstDesign.StyleDLS)
				{
					_labelMessageSynchro1.ForeColor = CstColors.DLS_Down_VertTresFonce;
					_labelMessageSynchro2.ForeColor = CstColors.DLS_Down_VertTresFonce;
				}
				else
				{
					_labelMessageSynchro1.ForeColor = CstColors.DLS_Down_BleuTresFonce;
					_labelMessageSynchro2.ForeColor = CstColors.DLS_Down_BleuTresFonce;
				}
			}
		}

		public override void LoadDataSource()
		{
			// Pulls the dates the user chose in the header into the fields, so reloads after the
			// assistant keep that period.
			enteteSelectionListeFiltrePeriode.GetInfosSelection(ref _dateDebutSelection, ref _dateFinSelection);

			_refreshListe();
		}

		private void _refreshListe()
		{
			BindingSource.DataSource = _getRegularisations(_dateDebutSelection, _dateFinSelection);
		}

		private UbiDataBindingLinkProperty<CalculDonneeRegularisationBindingObject> _getRegularisations(UbiDate dateDebutSelection, UbiDate dateFinSelection)
		{
			UbiList<ICalculDonneeRegularisation> regularisations = PaieQueriesHelper.GetRegularisations(CurrentPaieMainManager, dateDebutSelection, dateFinSelection, true);
			UbiDataBindingLinkProperty<CalculDonneeRegularisationBindingObject> regularisationsListPr = new UbiDataBindingLinkProperty<CalculDonneeRegularisationBindingObject>();
			// Each record gets its own binding object; an empty result binds an empty list.
			foreach (ICalculDonneeRegularisation regularisation in regularisations)
			{
				CalculDonneeRegularisationBindingObject regularisationBindingTempo = new CalculDonneeRegularisationBindingObject();
				regularisationBindingTempo.SetBusinessObject(regularisation);
				regularisationsListPr.Add(regularisationBindingTempo);
			}
			return regularisationsListPr;
		}


		public static void AfficheModale(PaieForm owner, UbiDate dateDebutSelection, UbiDate dateFinSelection, bool newCodifPlanPaie)
		{
			using (ListeRegularisations liste = new ListeRegularisations(owner, dateDebutSelection, dateFinSelection, newCodifPlanPaie))
			{
				// Shown modally; the using block disposes the form once the dialog closes.
				if (liste != null && !liste.IsDisposed) liste.ShowDialog();
			}
		}
		#endregion
	}
}
