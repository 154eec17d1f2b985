using Valdera.Kernel.DateTime;
using System.Windows.Forms;
using AlteTra.Model;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Desktop.Main;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Desktop.Forms.Tools.Templates;
using Janus.Windows.GridEX;
using System.Collections.Generic;
using Valdera.Kernel;
using AlteTra.CalculsDADSU.VueCahierTechnique.DSN;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.Report.BindingObjects;

namespace AlteTra.Desktop.Forms.DSN.Pages
{
    /// <summary>
    /// Fournit la liste des Chômage sans reprvture du contrat de travail de l'entreprise.
    /// </summary>
    internal partial class SignalChomageDSN_Liste : PaieListe
    {
        private readonly int _typePeriode;

        private UbiDate _dateDebutSelection;
        private UbiDate _dateFinSelection;

        #region Propriétés

        /// <summary>
        /// Confidentialité DSN mensuelle
        /// </summary>
        private TypeDeclarationConfidentialite _confidentialiteDSNMensuelle
        {
            // Confidentiality settings are looked up again on each read, so a change in rights
            // applies at the next list reload.
            get { return PaieConfidentialite.GetTypeDeclarationConfidentialite(PaieConfidentialite.TypeDeclarationConfidentialiteEnum.DSNMensuelle); }
        }

        /// <summary>
        /// Confidentialité DSN Evenementielle
        /// </summary>
        private TypeDeclarationConfidentialite _confidentialiteDSNEvenementielle
        {
            get { return PaieConfidentialite.GetTypeDeclarationConfidentialite(PaieConfidentialite.TypeDeclarationConfidentialiteEnum.DSNEvenementielle); }
        }

        /// <summary>
        /// Indique si le filtre des salariés est actif.
        /// </summary>
        private bool _filtreSalariesActive
        {
            // Employees are filtered only when monthly DSN confidentiality does not grant access
            // and the event DSN confidentiality has its employee filter on. Users with monthly
            // access always see every employee.
            get { return !_confidentialiteDSNMensuelle.Autorise && _confidentialiteDSNEvenementielle.FiltreSalariesActive; }
        }

        /// <summary>
        /// Permet de savoir si un salarié est autorisé.
        /// </summary>
        private System.Predicate<string> _estSalarieAutorise
        {
            get { return _confidentialiteDSNEvenementielle.EstSalarieAutorise; }
        }

        /// <summary>
        /// Only this grid has its column layout saved and restored.
        /// </summary>
        public override PaieGrille[] GrillesRegisteredForSaveLayout => new[] { Liste };


        protected override bool ShowPnFiltres => true;

        #endregion

        #region Constructeur

        /// <summary>
        /// Crée la liste des Chômage sans reprvture du contrat de travail de l'entreprise.
        /// </summary>
        private SignalChomageDSN_Liste() : this(null, 0, null, null) { }

        /// <summary>
        /// Crée la liste des Chômage sans reprvture du contrat de travail de l'entreprise.
        /// </summary>
        /// <param name="owner">Form propriétaire de cette fiche</param>
        /// <param name="typePeriode">Type de période sélectionnée sur la liste appelante.</param>
        /// <param name="dateDebutSelection">Date de début sélectionnée sur la liste appelante.</param>
        /// <param name="dateFinSelection">Date de fin sélectionnée sur la liste appelante.</param>
        private SignalChomageDSN_Liste(PaieForm owner, int typePeriode, UbiDate dateDebutSelection, UbiDate dateFinSelection) : base(owner, false)
        {
            InitializeComponent();

            Title = "DSN";
            Titre = "Liste des périodes de chômage sans rupture de contrat";
            Height = CstDesign.InnerFormHeight;

            BindingSource.DataSourceType = typeof(SalarieChomageSansRuptureDSNBindingObject);

            // The DSN technical specification XML is read for the payroll nature before the grid
            // is built, using the same specification version that decides which add actions are
            // offered.
            new DSNCahierTechnique(DSNPaieHelper.GetVersionCahierFromPaieMainManager(CurrentPaieMainManager)).LectureXMLs(null, NatureDSN_Cahier.DSNMensuelle);

            Liste.Actions = PaieGrille.PaieAction.ChoixColonnes |
                            PaieGrille.PaieAction.Filtre |
                            PaieGrille.PaieAction.Modifier |
                            PaieGrille.PaieAction.Supprimer;
            // Extra actions are supplied as a callback, so the specification version is checked
            // when the grid asks for its actions.
            Liste.AjouteActions = _ajouteActions;

            // Kept for OnLoad, where these values set up the selection header.
            _typePeriode = typePeriode;
            _dateDebutSelection = dateDebutSelection;
            _dateFinSelection = dateFinSelection;

            _design();
        }
        #endregion

        #region Actions sur la liste

        /// <summary>
        /// Défini les actions spécifiques de cette liste.
        /// </summary>
        /// <returns></returns>
        private List<PaieGrille.Action> _ajouteActions()
        {
            var res = new List<PaieGrille.Action>();

            // Manual and bulk adding are offered only for specification version V01_00. Exclude
            // and include are available for every version.
            if (DSNPaieHelper.GetVersionCahierFromPaieMainManager(CurrentPaieMainManager) == VersionDSN_Cahier.PHASE1V1)
            {
                res.Add(new PaieGrille.Action("Ajout", CstIcons.Creer_Grille, "Ajout d'une période de chômage",
                    _ajoutPeriodeChomage,
                    50));

                res.Add(new PaieGrille.Action("Ajouts", null, "Ajout en masse des périodes de chômage",
                        _ajoutPeriodesChomageEnMasse,
                        50));
            }

            res.Add(new PaieGrille.Action("Exclure", null, "Exclure la ou les périodes de chômage sélectionnées",
                _exclureChomages,
                50));

            res.Add(new PaieGrille.Action("Inclure", null, "Inclure la ou les périodes de chômage sélectionnées",
                _inclureChomages,
                50));

            return res;
        }

        /// <summary>
        /// Permet d'ajouter une nouvelle période de chômage saisi manuelle
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _ajoutPeriodeChomage(object sender, System.EventArgs e)
        {
            // The detail form is opened in insert mode as a dialog owned by this list. The list is
            // reloaded only when the form closes with OK, so a cancel leaves the grid as it was.
            var detailsWindow = SignalChomageDSN_Fiche.OpenFormInInsertMode(typeof(SignalChomageDSN_Fiche), true, this, true);

            if (detailsWindow.DialogResult == DialogResult.OK)
            {
                LoadDataSource();
            }
        }

        /// <summary>
        /// Permet d'ajouter plusieurs nouvelles périodes de cjhômage saisi automatiquement
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _ajoutPeriodesChomageEnMasse(object sender, System.EventArgs e)
        {
            // Bulk adding uses its own form. As with a single add, the list is reloaded only when
            // that form closes with OK.
            var detailsWindow = SignalMultiChomageDSN_Fiche.OpenFormInInsertMode(typeof(SignalMultiChomageDSN_Fiche), true, this, true);

            if (detailsWindow.DialogResult == DialogResult.OK)
            {
                LoadDataSource();
            }
        }
        #endregion

        #region Evenements de la form
        /// <summary>
        /// Evenement déclenché lors du chargement de la form
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(System.EventArgs e)
        {
            // The selection header is filled before base.OnLoad so that the base load, which
            // triggers LoadDataSource, reads the final period and status choices once. The header
            // also calls _updateListe back when its filters are validated.
            _enteteSelectionListeEvnts.InitChampsSelection(_typePeriode, _dateDebutSelection, _dateFinSelection, true, true, _updateListe);

            //On appel le OnLoad de la base apres avoir initialisé tous les sélecteur sinon LoadDataSource sera appelée plusieurs fois.
            base.OnLoad(e);

            // AutoFit is turned off after the base load so the columns keep the widths from the
            // saved layout.
            Liste.AutoFit = false;
        }

        /// <summary>
        /// Méthode déclenché lors du lancement de l'edht d'initialisation de l'entete de sélection de la liste puis lors de la validation des filtres
        /// </summary>
        /// <param name="dateDebut"></param>
        /// <param name="dateFin"></param>
        /// <param name="evntsNonDeclares"></param>
        /// <param name="evntsDeclares"></param>
        private void _updateListe(UbiDate dateDebut, UbiDate dateFin, bool evntsNonDeclares, bool evntsDeclares)
        {
            BindingSource.DataSource = DSNListeHelper.ListeVuesChomageSansRuptureContrat.RemplitListeChomageSansRupture(
                CurrentPaieMainManager,
                _filtreSalariesActive,
                _estSalarieAutorise,
                dateDebut,
                dateFin,
                evntsDeclares,
                evntsNonDeclares);
        }

        protected override System.Type Ecran
        {
            get { return typeof(SignalChomageDSN_Fiche); }
        }

        protected override void OnClosed(System.EventArgs e)
        {
            base.OnClosed(e);
        }
        #endregion

        #region Méthodes

        public override void LoadDataSource()
        {
            bool evnt_Non_Declare = false;
            bool evnt_Declare = false;

            // The header's current values are copied back into the selection fields, so they
            // always hold the last filter used, not the values passed to the constructor.
            _enteteSelectionListeEvnts.GetInfosSelection(ref _dateDebutSelection, ref _dateFinSelection, ref evnt_Non_Declare, ref evnt_Declare);

            BindingSource.DataSource = DSNListeHelper.ListeVuesChomageSansRuptureContrat.RemplitListeChomageSansRupture(
                CurrentPaieMainManager,
                _filtreSalariesActive,
                _estSalarieAutorise,
                _dateDebutSelection,
                _dateFinSelection,
                evnt_Declare,
                evnt_Non_Declare);
        }

        /// <summary>
        /// Permet de caster le type de la source de données
        /// </summary>
        protected override object CastDataRow(object dataRow)
        {
            // Grid rows are views. The edit form expects the business object, so the view is
            // converted to its unemployment period. If no period is found, the row is returned
            // unchanged.
            var vueChomage = dataRow as DSNListeHelper.VueChomageSansRuptureContrat;

            var chomage = vueChomage.GetChomageFromVue(CurrentPaieMainManager);

            if (chomage != null)
            {
                SalarieChomageSansRuptureDSNBindingObject resultat = new SalarieChomageSansRuptureDSNBindingObject();
                resultat.SetBusinessObject(chomage);

                return resultat;
            }
            else
                return dataRow;
        }

        /// <summary> 
        /// Création dynamique de la grille
        /// </summary>
        private void _design()
        {
            //Génération des colonnes de la table
            foreach (DSNListeHelper.InfoColonne colonneDSN_Evntielle in new DSNListeHelper.ListeColonnesSalarieChomageSansRupture())
                Liste.ColumnAdd(colonneDSN_Evntielle);

            Liste.SupprimerLignes = _supprimerLignes;

            // Deleting a period also deletes its linked reports. The warning is added in front of
            // the grid's usual confirmation text, for one row and for several.
            Liste.ConfirmDeleteRowMessage = "La suppression d’un évènement supprime les signalements correspondants. " + Liste.ConfirmDeleteRowMessage;
            Liste.ConfirmDeleteRowsMessage = "La suppression d’un évènement supprime les signalements correspondants. " + Liste.ConfirmDeleteRowsMessage;

            Liste.FormattingRow += _chomageFormattingRow;
        }

        /// <summary>
        /// Excluded periods stay in the list and are shown struck through. The style is reset to
        /// null for other rows so that a reused row does not keep the strike-through of an earlier
        /// record.
        /// </summary>
        private static void _chomageFormattingRow(object sender, RowLoadEventArgs e)
        {
            if (e.Row.RowType == RowType.Record)
            {
                var vueChomage = (e.Row.DataRow as DSNListeHelper.VueChomageSansRuptureContrat);

                if (vueChomage != null && vueChomage.Exclu)
                {
                    e.Row.RowStyle = new GridEXFormatStyle();
                    e.Row.RowStyle.FontStrikeout = TriState.True;
                }
                else
                    e.Row.RowStyle = null;
            }
        }

        /// <summary>
        /// Only rows backed by an unemployment period view are kept. Group and total rows are
        /// skipped. The list is reloaded afterwards so the deleted periods disappear.
        /// </summary>
        private void _supprimerLignes(List<GridEXRow> rows)
        {
            var idSChomages = new List<System.Guid>();
            foreach (var row in rows)
            {
                // The pattern match also rejects a null DataRow, so no null id is sent.
                if ((row.DataRow as DSNListeHelper.VueChomageSansRuptureContrat) is DSNListeHelper.VueChomageSansRuptureContrat chomageVue)
                    idSChomages.Add(chomageVue.IdChomage);
            }

            // Deletion goes through the main manager with this form as owner. The confirmation has
            // already been handled by the grid through the messages set in _design.
            PaieAppelsMainManagerHelper.DSN.SupprimerChomages(this, CurrentPaieMainManager, idSChomages);

            LoadDataSource();
        }

        private void _cbFiltre_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            LoadDataSource();
        }

        /// <summary>
        /// Permet d'exclure une ou plusieurs lignes de la liste
        /// </summary>
        private void _exclureChomages(object sender, System.EventArgs e)
        {
            // As for deletion, only selected rows that hold a period view are collected.
            var rows = Liste.GetLignesSelectionnees();
            List<System.Guid> idSChomages = new List<System.Guid>();

            foreach (var row in rows)
                if ((row.DataRow as DSNListeHelper.VueChomageSansRuptureContrat) is DSNListeHelper.VueChomageSansRuptureContrat chomageVue)
                    idSChomages.Add(chomageVue.IdChomage);

            // Nothing is asked or sent when the selection holds no period.
            if (idSChomages.Count > 0)
            {
                // Exclusion, like deletion, removes the linked reports, so the user must confirm
                // first. The wording is singular or plural depending on how many periods are
                // selected.
                var message = "L'exclusion d'un évènement supprime les signalements correspondants. ";

                message += idSChomages.Count > 1 ? "Confirmez-vous l'exclusion des lignes sélectionnées ?" :
                           "Confirmez-vous l'exclusion de la ligne sélectionnée ?";

                var result = PaieMessageBoxHelper.PaieMessageBoxYesNo(
                    this,
                    message,
                    PaieMessageBoxHelper.CaptionAttention,
                    MessageBoxIcon.Warning);

                // The periods are excluded and the list is reloaded only when the user answers
                // Yes.
                if (result == DialogResult.Yes)
                {
                    PaieAppelsMainManagerHelper.DSN.ExclureChomages(this, CurrentPaieMainManager, idSChomages);

                    LoadDataSource();
                }
            }
        }

        /// <summary>
        /// Permet d'inclure une ou plusieurs lignes de la liste
        /// </summary>
        private void _inclureChomages(object sender, System.EventArgs e)
        {
            var rows = Liste.GetLignesSelectionnees();
            List<System.Guid> idSChomages = new List<System.Guid>();

            foreach (var row in rows)
                if ((row.DataRow as DSNListeHelper.VueChomageSansRuptureContrat) is DSNListeHelper.VueChomageSansRuptureContrat chomageVue)
                    idSChomages.Add(chomageVue.IdChomage);

            // Inclusion is sent without a confirmation, even when no period is selected.
            PaieAppelsMainManagerHelper.DSN.InclureChomages(this, CurrentPaieMainManager, idSChomages);

            LoadDataSource();
        }

        #endregion Evnts

        /// <summary>
        /// Fonction d'initialisation et d'affichage de la fiche modale
        /// </summary>
        /// <param name="owner">Instance du form parent.</param>
        public static bool AfficheModale(PaieForm owner, int typePeriode, UbiDate dateDebutSelection, UbiDate dateFinSelection)
        {
            // The form is disposed when the dialog closes. The method returns true only for an OK
            // result.
            using (var frmDSNEvenementielle = new SignalChomageDSN_Liste(owner, typePeriode, dateDebutSelection, dateFinSelection))
            {
                if (frmDSNEvenementielle is null || frmDSNEvenementielle.IsDisposed)
                {
                    return false;
                }

                return frmDSNEvenementielle.ShowDialog() == DialogResult.OK;
            }
        }
    }
} //end of root namespace
