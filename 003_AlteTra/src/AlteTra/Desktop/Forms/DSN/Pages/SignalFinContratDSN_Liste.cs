/*
 * Shows end-of-contract events (FCT/FCTU) for a DSN in a modal grid and lets the user delete,
 * exclude or include them, or create DSN signalements for them. AfficheModale builds the form, and
 * OnLoad seeds the selection header with the given period and registers _updateListe as its
 * callback. Each action calls the main-manager helper, sets its own change flag and reloads
 * through LoadDataSource, which reads the period and declared/undeclared filters back from the
 * header. After the dialog closes with OK, the four flags are combined to report whether anything
 * changed.
 */
using Janus.Windows.GridEX;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Valdera.Kernel.DateTime;

using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Desktop.Forms.Tools.Controls;
using DSNLienCalculs = AlteTra.Model.DeclarationDSN.LienCalculsDSN.DSNPaieHelper;
using DSNListe = AlteTra.Model.DeclarationDSN.DSNListeHelper;
using AlteTra.Desktop.Main;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.Desktop.Forms.Declarations.Controls;
using AlteTra.Report.BindingObjects;

namespace AlteTra.Desktop.Forms.DSN.Pages
{
    /// <summary>
    /// Description résumée de SignalFinContratDSN_Liste.
    /// </summary>
    internal class SignalFinContratDSN_Liste : PaieListe
    {
        /// <summary>
        /// Change flags for this dialog session: each action sets its own flag once it has called
        /// the main manager, and AfficheModale ORs all four into its result.
        /// </summary>
        private bool _suppressionsDSN;
        private bool _exclureDSN;
        private bool _inclureDSN;
        private bool _nouvellesDSN;

        /// <summary>
        /// Read once in the constructor and passed to every list load, so the grid keeps one cahier
        /// version for the life of the form.
        /// </summary>
        private readonly AlteTra.CalculsDADSU.Main.DSN.VersionDSN_Cahier _versionDsnCahier;
        private readonly int _typePeriode;
        /// <summary>
        /// These hold the caller's period only until the first LoadDataSource, which overwrites
        /// them with the header's current dates through ref.
        /// </summary>
        private UbiDate _dateDebutSelection;
        private UbiDate _dateFinSelection;

        private System.ComponentModel.IContainer components;
        private EnteteSelectionListeEvnts _enteteSelectionListeEvnts;

        #region Constructeur - Destructeur

        private SignalFinContratDSN_Liste() : this(null, 0, null, null) {}

        private SignalFinContratDSN_Liste(PaieForm owner, int typePeriode, UbiDate dateDebutSelection, UbiDate dateFinSelection)
            : base(owner, false)
        {
            // Must run first, because it creates _enteteSelectionListeEvnts, which OnLoad and
            // LoadDataSource use. It also sets Titre, so the assignment below replaces the
            // designer value with "Liste des FCT/FCTU".
            InitializeComponent();

            _versionDsnCahier = DSNLienCalculs.GetVersionCahierFromPaieMainManager(CurrentPaieMainManager);

            Title = "DSN";
            Titre = "Liste des FCT/FCTU";
            Height = CstDesign.InnerFormHeight;

            // Rows are shown as VueContratTravail, and CastDataRow turns the selected one into
            // this binding type for the detail screen.
            BindingSource.DataSourceType = typeof(SalarieFinContratDSNBindingObject);

            _design();

            // The period fields are set after _design, which does not read them; OnLoad is their
            // first consumer.
            _typePeriode = typePeriode;
            _dateDebutSelection = dateDebutSelection;
            _dateFinSelection = dateFinSelection;
        }

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes only the designer container; the base class disposes its own controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion // Constructeur - Destructeur

        #region Réimplémentations protégées

        public override PaieGrille[] GrillesRegisteredForSaveLayout
        {
            // Only the main grid takes part in saving the layout.
            get { return new PaieGrille[] { Liste }; }
        }

        protected override bool ShowPnFiltres
        {
            // Makes the filter panel visible, since it hosts the period selection header.
            get { return true; }
        }

        protected override Type Ecran
        {
            get { return typeof(SignalFinContratDSN_Fiche); }
        }

        protected override void OnLoad(EventArgs e)
        {
            // Seeds the header with the stored period and gives it _updateListe, so later changes
            // to the header reload the grid directly. This is done before base.OnLoad, so the
            // header is filled before the base load runs.
            _enteteSelectionListeEvnts.InitChampsSelection(_typePeriode,
                                                           _dateDebutSelection,
                                                           _dateFinSelection,
                                                           true,
                                                           true,
                                                           _updateListe);
            base.OnLoad(e);
        }

        #endregion // Réimplémentations protégées

        #region Méthodes privées

        /// <summary>
        /// Met à jour la liste en fonction de la période saisie et du filtre checkbox.
        /// </summary>
        private void _updateListe(UbiDate dateDebut, UbiDate dateFin, bool evntsNonDeclares, bool evntsDeclares)
        {
            // The callback receives the undeclared flag before the declared one, but
            // RemplitListeFinsContrat takes them the other way round; LoadDataSource uses the same
            // swap and the two calls must stay consistent.
            BindingSource.DataSource = DSNListe.ListeVuesContratTravail.RemplitListeFinsContrat(CurrentPaieMainManager, _filtreSalariesActive, _estSalarieAutorise, dateDebut, dateFin, evntsDeclares, evntsNonDeclares, _versionDsnCahier);
        }

        /// <summary>
        /// Initialisation de la liste et des combos free input.
        /// </summary>
        public override void LoadDataSource()
        {
            // Both flags start false and are filled from the header's checkboxes by
            // GetInfosSelection.
            bool evntsNonDeclares = false;
            bool evntsDeclares = false;
            _enteteSelectionListeEvnts.GetInfosSelection(ref _dateDebutSelection, ref _dateFinSelection, ref evntsNonDeclares, ref evntsDeclares);
            BindingSource.DataSource = DSNListe.ListeVuesContratTravail.RemplitListeFinsContrat(CurrentPaieMainManager, _filtreSalariesActive, _estSalarieAutorise, _dateDebutSelection, _dateFinSelection, evntsDeclares, evntsNonDeclares, _versionDsnCahier);

        }

        protected override object CastDataRow(object dataRow)
        {
            // Looks up the business end-of-contract object behind the view row and wraps it in a
            // binding object; when the lookup returns null, the row is returned unchanged.
            ISalarieFinContratDSN finContrat = (dataRow as DSNListe.VueContratTravail).GetFinContratFromVue(CurrentPaieMainManager);

            if (finContrat != null)
            {
                SalarieFinContratDSNBindingObject cdtglBindingObject = new SalarieFinContratDSNBindingObject();
                cdtglBindingObject.SetBusinessObject(finContrat);

                return cdtglBindingObject;
            }

            return dataRow;
        }

        private void _design()
        {
            // Multiple selection and the selector column let the Exclude, Include, Create and
            // Delete actions work on several rows at once.
            Liste.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            Liste.AddSelectorColumn();

            // The columns come from the shared contract column list built with true; each entry
            // becomes one grid column.
            foreach (DSNListe.InfoColonne infoColonneVueFinContrat in new DSNListe.ListeColonnesContratTravail(true))
            {
                Liste.ColumnAdd(infoColonneVueFinContrat);
            }

            Liste.ModifierLigne = null;

            // Limits the grid's built-in actions to column choice and filtering; the custom
            // actions come from _ajouteActions.
            Liste.Actions = AlteTra.Desktop.Forms.Tools.PaieGrille.PaieAction.ChoixColonnes |
                            AlteTra.Desktop.Forms.Tools.PaieGrille.PaieAction.Filtre;

            Liste.AjouteActions = _ajouteActions;
            Liste.SupprimerLignes = _supprimerLignes;
            // Prefixes the base confirmation texts, for one row and for several, with a warning
            // that the matching signalements are deleted too.
            Liste.ConfirmDeleteRowMessage = "La suppression d’un évènement supprime les signalements correspondants. " + Liste.ConfirmDeleteRowMessage;
            Liste.ConfirmDeleteRowsMessage = "La suppression d’un évènement supprime les signalements correspondants. " + Liste.ConfirmDeleteRowsMessage;

            Liste.FormattingRow += _finContratTravailFormattingRow;
        }

        /// <summary>
        /// Formattage d'une ligne de la liste : style barré si le signalement est exclu.
        /// </summary>
        /// <remarks>Fonction statique</remarks>
        private static void _finContratTravailFormattingRow(object sender, RowLoadEventArgs e)
        {
            // Only data rows are styled; group and header rows are left alone.
            if (e.Row.RowType == RowType.Record)
            {
                DSNListe.VueContratTravail vueFinContrat = (e.Row.DataRow as DSNListe.VueContratTravail);

                if (vueFinContrat != null && vueFinContrat.Exclu)
                {
                    e.Row.RowStyle = new GridEXFormatStyle();
                    e.Row.RowStyle.FontStrikeout = TriState.True;
                    return;
                }
                // Clears the style so that a row that is no longer excluded, for example after
                // Include and a reload, loses its strikeout.
                e.Row.RowStyle = null;
            }
        }

        private void _supprimerLignes(List<GridEXRow> rows)
        {
            // Collects the id of each selected row whose data is a contract view; rows of any
            // other type are skipped.
            List<Guid> idFinsContratTravail = new List<Guid>();

            foreach (GridEXRow row in rows)
            {
                DSNListe.VueContratTravail vueFinContrat = row.DataRow as DSNListe.VueContratTravail;
                if (vueFinContrat != null)
                {
                    idFinsContratTravail.Add(vueFinContrat.IdFinContrat);
                }
            }

            // Called even when the id list is empty, and the flag below is set either way.
            PaieAppelsMainManagerHelper.DSN.SupprimerFinsContratsTravail(this, CurrentPaieMainManager, idFinsContratTravail);
            _suppressionsDSN = true;
            LoadDataSource();
        }

        private void _cbFiltre_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadDataSource();
        }

        /// <summary>
        /// Evènement de clic sur le menu contextuel d'exclusion de signalement
        /// </summary>
        private void _exclureFinsContrat(object sender, EventArgs e)
        {
            List<GridEXRow> rows = Liste.GetLignesSelectionnees();
            List<Guid> idFinsContrat = new List<Guid>();

            foreach (GridEXRow row in rows)
            {
                DSNListe.VueContratTravail vueFinContrat = row.DataRow as DSNListe.VueContratTravail;
                if (vueFinContrat != null)
                {
                    idFinsContrat.Add(vueFinContrat.IdFinContrat);
                }
            }

            // Asks for confirmation only when at least one id was found; otherwise nothing
            // happens. With two rows selected, the message uses the plural wording "des lignes
            // sélectionnées".
            if (idFinsContrat.Count > 0)
            {
                string messageConfirmation = "L'exclusion d'un évènement supprime les signalements correspondants. ";
                messageConfirmation += (idFinsContrat.Count > 1) ? "Confirmez-vous l'exclusion des lignes sélectionnées ?" : "Confirmez-vous l'exclusion de la ligne sélectionnée ?";

                if (PaieMessageBoxHelper.PaieMessageBoxYesNo(this, messageConfirmation, PaieMessageBoxHelper.CaptionAttention, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    PaieAppelsMainManagerHelper.DSN.ExclureFinsContratsTravail(this, CurrentPaieMainManager, idFinsContrat);
                    _exclureDSN = true;
                    LoadDataSource();
                }
            }
        }

        /// <summary>
        /// Evènement de clic sur le menu contextuel d'inclusion de signalement
        /// </summary>
        private void _inclureFinsContrat(object sender, EventArgs e)
        {
            List<GridEXRow> rows = Liste.GetLignesSelectionnees();
            List<Guid> idFinsContrat = new List<Guid>();

            foreach (GridEXRow row in rows)
            {
                DSNListe.VueContratTravail vueFinContrat = row.DataRow as DSNListe.VueContratTravail;
                if (vueFinContrat != null)
                {
                    idFinsContrat.Add(vueFinContrat.IdFinContrat);
                }
            }

            // Unlike exclusion, inclusion asks no confirmation and runs even on an empty
            // selection.
            PaieAppelsMainManagerHelper.DSN.InclureFinsContratsTravail(this, CurrentPaieMainManager, idFinsContrat);
            _inclureDSN = true;
            LoadDataSource();
        }

        /// <summary>
        /// Evènement de clic sur le menu contextuel de création de DSN
        /// </summary>
        private void _creerDSNFinsContrat(object sender, EventArgs e)
        {
            // Reuses the static creator from the work-stoppage list with the unique
            // end-of-contract nature; passing _nouvellesDSN by ref lets it set the change flag
            // directly.
            SignalArretTravailDSN_Liste.CreerDSNSignalement(NatureDSN.FinContratUnique, "Fin de contrat", Liste, this, CurrentPaieMainManager, ref _nouvellesDSN);
        }


        private List<PaieGrille.Action> _ajouteActions()
        {
            var actions = new List<PaieGrille.Action>();

            // Each action is wired to its handler, which reads the grid selection itself.
            actions.Add(new PaieGrille.Action("Exclure", null, "Exclure la ou les fins de contrat de travail sélectionnées", _exclureFinsContrat, 50));
            actions.Add(new PaieGrille.Action("Inclure", null, "Inclure la ou les fins de contrat de travail sélectionnées", _inclureFinsContrat, 50));
            actions.Add(new PaieGrille.Action("DSN FCT/FCTU", null, "Créer le signalement \"Fin de contrat\"/\"Fin de contrat unique\" pour la ou les lignes sélectionnées", _creerDSNFinsContrat, 160));

            return actions;
        }
        /// <summary>
        /// Confidentialité sur la base de la déclaration DSN mensuelle.
        /// </summary>
        private TypeDeclarationConfidentialite _confidentialiteDSNMensuelle
        {
            get { return PaieConfidentialite.GetTypeDeclarationConfidentialite(PaieConfidentialite.TypeDeclarationConfidentialiteEnum.DSNMensuelle); }
        }
        /// <summary>
        /// Confidentialité sur la base de la déclaration DSN qui n'a pas encore de période sur l'établissement.
        /// </summary>
        private TypeDeclarationConfidentialite _confidentialiteDSNEvenementielle
        {
            get { return PaieConfidentialite.GetTypeDeclarationConfidentialite(PaieConfidentialite.TypeDeclarationConfidentialiteEnum.DSNEvenementielle); }
        }

        /// <summary>
        /// Active ou désactive le filtrage de la liste par confidentialité salarié
        /// </summary>
        private bool _filtreSalariesActive
        {
            get
            {
                // Filters employees only when the monthly DSN confidentiality is not authorised
                // and the event-based one has filtering on. For example, if Autorise is true the
                // filter is off whatever the event-based setting is.
                return !this._confidentialiteDSNMensuelle.Autorise && _confidentialiteDSNEvenementielle.FiltreSalariesActive;
            }
        }

        /// <summary>
        /// Prédicat pour le filtrage de la liste par confidentialité salarié
        /// </summary>
        private Predicate<string> _estSalarieAutorise
        {
            // Returned as a method group from the event-based confidentiality object; it takes a
            // string key and is applied by the list builder.
            get { return _confidentialiteDSNEvenementielle.EstSalarieAutorise; }
        }
        #endregion // Méthodes privées

        #region Propriétés internes

        /// <summary>
        /// Lets other code read or reset the new-DSN flag that _creerDSNFinsContrat sets.
        /// </summary>
        internal bool NouvellesDSN
        {
            get { return _nouvellesDSN; }
            set { _nouvellesDSN = value; }
        }

        #endregion // Propriétés internes

        #region Méthodes statiques

        public static bool AfficheModale(PaieForm owner, int typePeriode, UbiDate dateDebutSelection, UbiDate dateFinSelection)
        {
            // The using block disposes the form once the dialog closes, whatever the result.
            using (SignalFinContratDSN_Liste signalFinContratForm = new SignalFinContratDSN_Liste(owner, typePeriode, dateDebutSelection, dateFinSelection))
            {
                if (signalFinContratForm == null || signalFinContratForm.IsDisposed)
                {
                    return false;
                }

                if (signalFinContratForm.ShowDialog() == DialogResult.OK)
                {
                    // Returns true only on OK and when at least one action ran. Changes made
                    // before Cancel are already saved by the main manager, but they are reported
                    // as false.
                    return (signalFinContratForm._nouvellesDSN || signalFinContratForm._suppressionsDSN || signalFinContratForm._exclureDSN || signalFinContratForm._inclureDSN);
                }

                return false;
            }

        }
        #endregion // Méthodes statiques

        #region Code généré par le Concepteur Windows Form
        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            Janus.Windows.GridEX.GridEXLayout liste_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this._enteteSelectionListeEvnts = new AlteTra.Desktop.Forms.Declarations.Controls.EnteteSelectionListeEvnts();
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
            liste_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition /></RootTable></GridEXLayoutData>";
            this.Liste.DesignTimeLayout = liste_DesignTimeLayout;
            this.Liste.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.Liste.Size = new System.Drawing.Size(751, 184);
            this.Liste.TabIndex = 2;
            // 
            // PnFiltres
            // 
            this.PnFiltres.Controls.Add(this._enteteSelectionListeEvnts);
            this.PnFiltres.Location = new System.Drawing.Point(1, 1);
            this.PnFiltres.Size = new System.Drawing.Size(751, 55);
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
            this._enteteSelectionListeEvnts.Size = new System.Drawing.Size(751, 55);
            this._enteteSelectionListeEvnts.TabIndex = 0;
            // 
            // SignalFinContratDSN_Liste
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(774, 352);
            this.Name = "SignalFinContratDSN_Liste";
            this.SaveFormSize = true;
            this.Text = "Liste des fins de contrat de travail";
            this.Titre = "Saisie des fins de contrat de travail";
            this.PnFicheContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Liste)).EndInit();
            this.PnFiltres.ResumeLayout(false);
            this.PnContenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion // Code généré par le Concepteur Windows Form
    }
}
