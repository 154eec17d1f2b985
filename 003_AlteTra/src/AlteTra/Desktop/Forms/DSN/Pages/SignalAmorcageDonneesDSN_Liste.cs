/*
 * Shows a modal list of per-employee variable-data bootstrapping entries for DSN. From this list
 * the user can exclude, include or delete entries, or create the matching signalements, and the
 * caller learns whether anything changed. AfficheModale builds the form from a period type and a
 * date range. OnLoad passes these to the selection header, which calls _updateListe back when its
 * selection changes, while LoadDataSource reads the header's current values and re-queries after
 * each action. Each action sets one of four flags, and AfficheModale returns true on OK if any of
 * them is set. Confidentiality settings decide whether unauthorised employees are filtered out of
 * every query.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Desktop.Main;
using AlteTra.Model.DeclarationDSN;
using static AlteTra.Model.DeclarationDSN.DSNListeHelper;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.Main;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Janus.Windows.GridEX;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Forms.Declarations.Controls;
using AlteTra.Report.BindingObjects;

namespace AlteTra.Desktop.Forms.DSN.Pages
{
    internal class SignalAmorcageDonneesDSN_Liste : PaieListe
    {
		#region Variables privées _ Constructeurs & Destructeur

		private readonly VersionDSN_Cahier _versionDsnCahier;
		/// <summary>
		/// Stored only so OnLoad can hand it to the selection header.
		/// </summary>
		private readonly int _typePeriode;

		/// <summary>
		/// Start as the caller's dates; LoadDataSource later overwrites both through ref with
		/// whatever the header currently holds.
		/// </summary>
		private UbiDate _dateDebutSelection;
		private UbiDate _dateFinSelection;
		/// <summary>
		/// Each of these four flags is set by one action and never reset; AfficheModale reports a
		/// change if any of them is true.
		/// </summary>
		private bool _suppressionsDSN;
		private bool _exclureDSN;
		private bool _inclureDSN;
		private bool _nouvellesDSN;
        private IContainer components;
        private EnteteSelectionListeEvnts _enteteSelectionListeEvnts;

        /// <summary>
        /// Only the main grid has its layout saved.
        /// </summary>
        public override PaieGrille[] GrillesRegisteredForSaveLayout
        {
            get
            {
                return new[] { Liste };
            }
        }
        protected override bool ShowPnFiltres
        {
            get { return true; }
        }

        /// <summary>
        /// Confidentialité sur la gestion des DSN mensuelles
        /// </summary>
        private TypeDeclarationConfidentialite _confidentialiteDSNMensuelle
        {
            get { return PaieConfidentialite.GetTypeDeclarationConfidentialite(PaieConfidentialite.TypeDeclarationConfidentialiteEnum.DSNMensuelle); }
        }

        /// <summary>
        /// Confidentialité sur la gestion des DSN évènementielles
        /// </summary>
        private TypeDeclarationConfidentialite _confidentialiteDSNEvenementielle
        {
            get { return PaieConfidentialite.GetTypeDeclarationConfidentialite(PaieConfidentialite.TypeDeclarationConfidentialiteEnum.DSNEvenementielle); }
        }

        /// <summary>
        /// Indique s'il faut filtrer les salariés pour ne pas afficher ceux non autorisés
        /// </summary>
        private bool _filtreSalariesActive
        {
            // Filtering applies only when the user lacks monthly DSN authorisation and event DSN
            // confidentiality has employee filtering on; if monthly DSN is authorised, no
            // filtering happens whatever the event setting.
            get { return !_confidentialiteDSNMensuelle.Autorise && _confidentialiteDSNEvenementielle.FiltreSalariesActive; }
        }

        /// <summary>
        /// Confidentialité de l'accès aux salariés
        /// </summary>
        private Predicate<string> _estSalarieAutorise
        {
            // Passed to the list query so that it can test each employee identifier.
            get { return _confidentialiteDSNEvenementielle.EstSalarieAutorise; }
        }

		/// <summary>
		/// Chains to the main constructor with no owner, period type 0 and null dates.
		/// </summary>
		private SignalAmorcageDonneesDSN_Liste()
			: this(null, 0, null, null)
		{ }

		private SignalAmorcageDonneesDSN_Liste(PaieForm owner, int typePeriode, UbiDate dateDebutSelection, UbiDate dateFinSelection)
			: base(owner, false)
		{
			// Must run before _design, because _design configures the grid that this call lays
			// out.
			InitializeComponent();

			_versionDsnCahier = DSNPaieHelper.GetVersionCahierFromPaieMainManager(CurrentPaieMainManager);
			Title = @"DSN";
			Titre = @"Liste des amorçages de données variables";
			Height = CstDesign.InnerFormHeight;
			// Matches the binding object type that CastDataRow builds from each view row.
			BindingSource.DataSourceType = typeof(SalarieAmorcageDonneesVariablesDSNBindingObject);
			_typePeriode = typePeriode;
			_dateDebutSelection = dateDebutSelection;
			_dateFinSelection = dateFinSelection;
			_design();
		}

		#endregion

		#region Design

		private void _design()
		{


			// Multiple selection plus a selector column let every action work on several rows at
			// once.
			Liste.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
			Liste.AddSelectorColumn();

			foreach (var column in new ListeColonnesAmorcageDonneesVariables())
				Liste.ColumnAdd(column);


			// With no row editor and only the filter action, rows change solely through the custom
			// actions and deletion.
			Liste.ModifierLigne = null;
			Liste.Actions = PaieGrille.PaieAction.Filtre;
			Liste.AjouteActions = _ajouteActions;
			// Deleting an entry also removes its signalements, so the stock confirmation texts get
			// that warning in front.
			Liste.ConfirmDeleteRowMessage = @"La suppression d’un évènement supprime les signalements correspondants. " + Liste.ConfirmDeleteRowMessage;
			Liste.ConfirmDeleteRowsMessage = @"La suppression d’un évènement supprime les signalements correspondants. " + Liste.ConfirmDeleteRowsMessage;
			Liste.SupprimerLignes = _supprimerLignes;
			// Excluded entries are struck through (see _amorcageFormattingRow).
			Liste.FormattingRow += _amorcageFormattingRow;
		}

		private List<PaieGrille.Action> _ajouteActions()
		{
			List<PaieGrille.Action> actions = new List<PaieGrille.Action>();
			actions.Add(new PaieGrille.Action("Exclure", null, "Exclure le ou les amorçages de données variables sélectionnés", _exclureAmorcage, 50));
			actions.Add(new PaieGrille.Action("Inclure", null, "Inclure le ou les amorçages de données variables sélectionnés", _inclureAmorcage, 50));
			actions.Add(new PaieGrille.Action("DSN Amorçage des données", null, "Créer le signalement \"Amorçage des données variables \" pour le ou les amorçages sélectionnés",
				_creerDSNAmorcageDonnees, 160));
			return actions;
		}

		/// <summary>
		/// Turns a view row into a binding object that wraps the business entry fetched through the
		/// manager; when that lookup yields null, the row is returned as it came.
		/// </summary>
		protected override object CastDataRow(object dataRow)
		{
			ISalarieAmorcageDonneesVariablesDSN amorcageDsn = (dataRow as VueSalarieAmorcageDonneesDSN).GetSalarieAmorcageDonneesVariablesDSNFromVue(CurrentPaieMainManager);
			if (amorcageDsn != null)
			{
				SalarieAmorcageDonneesVariablesDSNBindingObject objetBindingSignalementArretTravail = new SalarieAmorcageDonneesVariablesDSNBindingObject();
				objetBindingSignalementArretTravail.SetBusinessObject(amorcageDsn);
				return objetBindingSignalementArretTravail;
			}

			return dataRow;
		}

		/// <summary>
		/// Keeps the identifiers of rows backed by a view and skips the others, then deletes, marks
		/// the change and reloads so the deleted rows disappear.
		/// </summary>
		private void _supprimerLignes(List<GridEXRow> rows)
		{
			List<Guid> idsAmorcageAsupprimer = new List<Guid>();

			foreach (GridEXRow row in rows)
			{
				VueSalarieAmorcageDonneesDSN vueSalarieAmorcageDSN = row.DataRow as VueSalarieAmorcageDonneesDSN;
				if (vueSalarieAmorcageDSN != null)
				{
					idsAmorcageAsupprimer.Add(vueSalarieAmorcageDSN.IdAmorcage);
				}
			}

			PaieAppelsMainManagerHelper.DSN.SupprimerAmorcageDonneesVariables(this, CurrentPaieMainManager, idsAmorcageAsupprimer);
			_suppressionsDSN = true;

			LoadDataSource();
		}

		#endregion

		protected override void OnLoad(EventArgs e)
		{
			// Initialised before base.OnLoad so the header already holds the caller's period and
			// dates and has _updateListe registered as its refresh callback.
			_enteteSelectionListeEvnts.InitChampsSelection(_typePeriode, _dateDebutSelection, _dateFinSelection, true, true, _updateListe);

			base.OnLoad(e);

			// Set after base.OnLoad so columns keep their widths.
			Liste.AutoFit = false;
		}

		/// <summary>
		/// Callback permettant de rafraichir le contenu de la grille
		/// </summary>
		private void _updateListe(UbiDate dateDebut, UbiDate dateFin, bool evntsNonDeclares, bool evntsDeclares)
		{
			// The callback receives non-declared before declared, while the query takes declared
			// before non-declared; the arguments are swapped on purpose to match.
			BindingSource.DataSource = ListeVuesAmorcageDonneesDSN.RemplitListeAmorcageDonneesVariables(CurrentPaieMainManager,
				_filtreSalariesActive, _estSalarieAutorise, dateDebut, dateFin, evntsDeclares, evntsNonDeclares);

		}
		protected override Type Ecran
		{
			get { return typeof(SignalAmorcageDonneesDSN_Liste); }
		}
		public override void LoadDataSource()
		{
			//Requête sur la base
			bool evntsNonDeclares = false;
			bool evntsDeclares = false;
			// Both flags start false; the header fills them and the two selection dates through
			// ref before the query runs.
			_enteteSelectionListeEvnts.GetInfosSelection(ref _dateDebutSelection, ref _dateFinSelection, ref evntsNonDeclares, ref evntsDeclares);
			BindingSource.DataSource = ListeVuesAmorcageDonneesDSN.RemplitListeAmorcageDonneesVariables(CurrentPaieMainManager,
				_filtreSalariesActive, _estSalarieAutorise, _dateDebutSelection, _dateFinSelection, evntsDeclares, evntsNonDeclares);
		}

		#region Méthodes et evénements publics

		private static string _getMessageConfirmation(string nomSignalement, int count)
		{
			// One row gives the singular wording; for 3 rows the text reads "pour les 3 lignes
			// sélectionnées".
			if (count == 1)
			{
				return string.Format(@"Confirmez-vous la création du signalement ""{0}"" pour la ligne sélectionnée ?", nomSignalement);
			}

			return string.Format(@"Confirmez-vous la création du signalement ""{0}"" pour les {1} lignes sélectionnées ?", nomSignalement, count);
		}

		/// <summary>
		/// Static and grid-agnostic so other lists can reuse it. creation becomes true only when
		/// rows exist, the user confirms and ShowErrors returns false; it is never set back to
		/// false.
		/// </summary>
		public static void CreerDSNSignalementAmorcage(string nomSignalement, PaieGrille grille, PaieForm form, IPaieMainManager mainManager, ref bool creation)
		{
			List<GridEXRow> rows = grille.GetLignesSelectionnees();

			if (rows.Count > 0 && PaieMessageBoxHelper.PaieMessageBoxYesNo(form, _getMessageConfirmation(nomSignalement, rows.Count)) == DialogResult.Yes)
			{
				UbiErrorContainer erreurs = new UbiErrorContainer();

				// All signalements are created inside one transaction scope and committed once,
				// with problems collected in erreurs.
				using (UbiTransactionScope transactionScope = new UbiTransactionScope(mainManager))
				{
					foreach (GridEXRow row in rows)
					{
						VueSalarieAmorcageDonneesDSN vueSalarieAmorcageDonneesDSN = row.DataRow as VueSalarieAmorcageDonneesDSN;
						// Rows without a view and excluded entries are skipped silently, so they
						// get no signalement even when selected.
						if (vueSalarieAmorcageDonneesDSN != null && !vueSalarieAmorcageDonneesDSN.Exclu)
						{
							DSNCreationHelper.CreeSignalementAmorcageDonneesVariablesAuto(vueSalarieAmorcageDonneesDSN.GetSalarieAmorcageDonneesVariablesDSNFromVue(mainManager), mainManager);
						}
					}
					transactionScope.Commit(erreurs, true);

					if (!PaieErreursPage.ShowErrors("Création des signalements", erreurs, form))
					{
						creation = true;
					}
				}
			}
		}

		private void _exclureAmorcage(object sender, EventArgs e)
		{
			List<GridEXRow> rows = Liste.GetLignesSelectionnees();

			List<Guid> idsAmorcageAExclure = new List<Guid>();

			foreach (GridEXRow row in rows)
			{
				VueSalarieAmorcageDonneesDSN vueSalarieAmorcageDSN = row.DataRow as VueSalarieAmorcageDonneesDSN;
				if (vueSalarieAmorcageDSN != null)
				{
					idsAmorcageAExclure.Add(vueSalarieAmorcageDSN.IdAmorcage);
				}
			}

			// With no identifiers there is no dialog and nothing changes; the question wording
			// follows the count, plural above one.
			if (idsAmorcageAExclure.Count > 0)
			{
				string message = @"L'exclusion d'un évènement supprime les signalements correspondants. ";
				message += idsAmorcageAExclure.Count > 1 ? "Confirmez-vous l'exclusion des lignes sélectionnées ?" : "Confirmez-vous l'exclusion de la ligne sélectionnée ?";

				if (PaieMessageBoxHelper.PaieMessageBoxYesNo(this, message, PaieMessageBoxHelper.CaptionAttention, MessageBoxIcon.Exclamation) == DialogResult.Yes)
				{
					PaieAppelsMainManagerHelper.DSN.ExclureAmorcageDonnees(this, CurrentPaieMainManager, idsAmorcageAExclure);
					_exclureDSN = true;

					LoadDataSource();
				}
			}

		}

		private void _inclureAmorcage(object sender, EventArgs e)
		{
			List<GridEXRow> rows = Liste.GetLignesSelectionnees();

			List<Guid> idsAmorcageAInclure = new List<Guid>();

			foreach (GridEXRow row in rows)
			{
				VueSalarieAmorcageDonneesDSN vueSalarieAmorcageDSN = row.DataRow as VueSalarieAmorcageDonneesDSN;
				if (vueSalarieAmorcageDSN != null)
				{
					idsAmorcageAInclure.Add(vueSalarieAmorcageDSN.IdAmorcage);
				}
			}

			// Unlike exclusion, inclusion asks for no confirmation and is called even when no row
			// was collected.
			PaieAppelsMainManagerHelper.DSN.InclureAmorcageDonnees(this, CurrentPaieMainManager, idsAmorcageAInclure);
			_inclureDSN = true;

			LoadDataSource();
		}

		private void _creerDSNAmorcageDonnees(object sender, EventArgs e)
		{
			// Passes the flag by ref so the static helper can record that signalements were
			// created.
			CreerDSNSignalementAmorcage(@"Amorçage des données variables", Liste, this, CurrentPaieMainManager, ref _nouvellesDSN);
		}

		/// <summary>
		/// Only record rows are styled: excluded entries get a fresh struck-through style, and
		/// every other record gets its style cleared so it does not keep an earlier strikeout.
		/// </summary>
		private static void _amorcageFormattingRow(object sender, RowLoadEventArgs e)
		{
			if (e.Row.RowType == RowType.Record)
			{
				VueSalarieAmorcageDonneesDSN vueSalarieAmorcageDonneesDSN = e.Row.DataRow as VueSalarieAmorcageDonneesDSN;
				if (vueSalarieAmorcageDonneesDSN != null && vueSalarieAmorcageDonneesDSN.Exclu)
				{
					e.Row.RowStyle = new GridEXFormatStyle();
					e.Row.RowStyle.FontStrikeout = TriState.True;
					return;
				}

				//Autres cas
				e.Row.RowStyle = null;
			}
		}
		#endregion
		/// <summary>
		/// Lets other code read or reset the creation flag.
		/// </summary>
		internal bool NouvellesDSN
		{
			get { return _nouvellesDSN; }
			set { _nouvellesDSN = value; }
		}
		/// <summary>
		/// Returns true only when the dialog closes with OK and at least one action changed data;
		/// any other result returns false, even after changes.
		/// </summary>
		public static bool AfficheModale(PaieForm owner, int typePeriode, UbiDate dateDebutSelection, UbiDate dateFinSelection)
		{
			using (SignalAmorcageDonneesDSN_Liste dialog = new SignalAmorcageDonneesDSN_Liste(owner, typePeriode, dateDebutSelection, dateFinSelection))
			{
                if (dialog == null || dialog.IsDisposed)
                {
                    return false;
                }
                if (dialog.ShowDialog() == DialogResult.OK)
				{
					return dialog._nouvellesDSN || dialog._suppressionsDSN || dialog._exclureDSN || dialog._inclureDSN;
				}
                
                return false;
			}
		}

		/// <summary>
		/// Disposes the designer container before the base form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: the selection header fills the filter panel above the grid.
		/// </summary>
		private void InitializeComponent()
        {
            Janus.Windows.GridEX.GridEXLayout _liste_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this._enteteSelectionListeEvnts = new EnteteSelectionListeEvnts();
            this.PnFicheContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Liste)).BeginInit();
            this.PnFiltres.SuspendLayout();
            this.PnContenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnFicheContainer
            // 
            this.PnFicheContainer.Size = new System.Drawing.Size(754, 242);
            // 
            // Liste
            // 
            _liste_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition /></RootTable></GridEXLayoutData>";
            this.Liste.DesignTimeLayout = _liste_DesignTimeLayout;
            this.Liste.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.Liste.Size = new System.Drawing.Size(751, 183);
            this.Liste.TabIndex = 2;
            // 
            // PnFiltres
            // 
            this.PnFiltres.Controls.Add(this._enteteSelectionListeEvnts);
            this.PnFiltres.Location = new System.Drawing.Point(1, 1);
            this.PnFiltres.Size = new System.Drawing.Size(751, 56);
            // 
            // PnContenu
            // 
            this.PnContenu.Size = new System.Drawing.Size(774, 242);
            // 
            // PnActions
            // 
            this.PnActions.Location = new System.Drawing.Point(0, 242);
            this.PnActions.Size = new System.Drawing.Size(774, 50);
            // 
            // _enteteSelectionListeEvnts
            // 
            this._enteteSelectionListeEvnts.Dock = System.Windows.Forms.DockStyle.Fill;
            this._enteteSelectionListeEvnts.Location = new System.Drawing.Point(0, 0);
            this._enteteSelectionListeEvnts.Name = "_enteteSelectionListeEvnts";
            this._enteteSelectionListeEvnts.Size = new System.Drawing.Size(751, 56);
            this._enteteSelectionListeEvnts.TabIndex = 0;
            // 
            // SignalArretTravailDSN_Liste
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(774, 352);
            this.Name = "SignalArretTravailDSN_Liste";
            this.SaveFormSize = true;
            this.Text = "Liste des arrêts de travail";
            this.Titre = "Saisie des arrêts de travail";
            this.PnFicheContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Liste)).EndInit();
            this.PnFiltres.ResumeLayout(false);
            this.PnContenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
