/*
 * Wizard page that lists periods of unemployment without contract break in a checkable grid and
 * turns the checked rows into event ids for the declaration parameters. The constructor fills the
 * status combo and builds the grid columns. OnLoad and every combo change refill the binding
 * source through _loadDataSource, and IsValid copies the checked rows into the shared handler's
 * Parametres. The page never offers Next, and it always allows Finish and Cancel.
 */
using System;
using System.Windows.Forms;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Main;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Report.BindingObjects;
using static AlteTra.Model.DeclarationDSN.DSNListeHelper;

namespace AlteTra.Desktop.Forms.DSN.Pages
{
    internal partial class CreationDSNChomage : PaieUserControl, IPaieNamedWizardPage
    {
        private readonly CreationDSNParametresHandler _handler;

        /// <summary>
        /// Recomputed on every read from the event-based DSN confidentiality type; it supplies the
        /// employee filter and the authorisation check passed to the list query.
        /// </summary>
        private TypeDeclarationConfidentialite _confidentialite
        {
            get { return PaieConfidentialite.GetTypeDeclarationConfidentialite(PaieConfidentialite.TypeDeclarationConfidentialiteEnum.DSNEvenementielle); }
        }

        public CreationDSNChomage()
            :this(null)
        {
        }

        public CreationDSNChomage(CreationDSNParametresHandler handler)
        {
            // code généré à partir du Winform
            InitializeComponent();
            _handler = handler;
            _design();
        }

        protected override void OnLoad(EventArgs e)
        {
            _loadDataSource();

            base.OnLoad(e);

            // Pour le bug de réinitialisation des contrôles à l'affichage de la première page du wizard
            ReloadControls();
        }

        private void _cbFiltreStatut_SelectedIndexChanged(object sender, EventArgs e)
        {
            _loadDataSource();
        }

        #region Design

        private void _design()
        {
            // Chargement des filtres de statut
            _cbFiltreStatut.Items.Add("A signaler");
            _cbFiltreStatut.Items.Add("Tous");
            // Index 0 ("A signaler") is the default, and _loadDataSource treats only index 1
            // ("Tous") as the all-rows choice.
            _cbFiltreStatut.SelectedIndex = 0;
            
            // Datasource
            BindingSource.DataSourceType = typeof (SalarieFinContratDSNBindingObject);
            
            // Grille
            _liste.Actions = PaieGrille.PaieAction.ChoixColonnes |PaieGrille.PaieAction.Filtre;

            var liste = new ListeColonnesSalarieChomageSansRupture();

            foreach (var colonne in liste)
            {
                _liste.ColumnAdd(colonne);
            }

            // The selector column provides the check boxes that IsValid later reads through
            // HasCheckedRows and GetCheckedRows.
            _liste.AddSelectorColumn();
        }

        /// <summary>
        /// Sert à remplir la datasource tel qu'il faut en fonction des critères
        /// </summary>
        private void _loadDataSource()
        {
            // Without a main manager no query runs, and whatever DataSource was already bound
            // stays in place.
            if (CurrentPaieMainManager != null)
            {
                // The last argument is true only for the "Tous" entry (index 1); with "A signaler"
                // selected it is false.
                BindingSource.DataSource =
                ListeVuesChomageSansRuptureContrat.RemplitListeChomageSansRupturePourCreationSignalement(CurrentPaieMainManager, _confidentialite.FiltreSalariesActive , _confidentialite.EstSalarieAutorise
                    , _cbFiltreStatut.SelectedIndex == 1);
            }
        }

        #endregion

        #region IPaieNamedWizard Members

        public string PageName { get { return nameof(CreationDSNChomage); } }

        public string NextPageName { get { return null; } }

        public void PageEnter(Boolean forwardDirection)
        {
        }

        public void PageLeave(Boolean forwardDirection)
        {
        }

        public void DoReset()
        {
        }

        public bool AllowsPrevious() { return _handler.Parametres.Nature == NatureDSN.Normale;}

        public bool AllowsFinish()
        {
            return true;
        }

        public bool AllowsNext() { return false; }

        public bool AllowsCancel() { return true; }

        public bool IsValid()
        {
            // With no checked row, the user is warned, focus returns to the grid and the wizard
            // stays on this page.
            if (!_liste.HasCheckedRows)
            {
                PaieMessageBoxHelper.PaieMessageBoxAttention(PaieParentForm, "Vous devez sélectionner au moins un évènement à déclarer.");
                _liste.Focus();
                return false;
            }

            // The list is cleared first so that validating again after a change of selection does
            // not keep ids from an earlier pass. Checked rows whose DataRow is not a
            // VueChomageSansRuptureContrat are skipped.
            _handler.Parametres.EvenementsChomage.Clear();
            foreach (var row in _liste.GetCheckedRows())
            {
                VueChomageSansRuptureContrat evenement = row.DataRow as VueChomageSansRuptureContrat;
                if (evenement != null)
                {
                    _handler.Parametres.EvenementsChomage.Add(evenement.IdChomage);
                }
            }
            
            return true;
        }

        #endregion
    }
}
