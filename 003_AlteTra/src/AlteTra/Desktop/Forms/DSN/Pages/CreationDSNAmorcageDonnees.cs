#region Using directives

using System;
using System.Windows.Forms;
using System.Data;

using Janus.Windows.GridEX;
using Janus.Windows.Common.Layouts;
using Janus.Windows.GridEX.EditControls;
using Janus.Windows.EditControls;

using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Forms.Tools.Helpers;

using Valdera.Kernel;

using AlteTra.Report.BindingObjects;
using AlteTra.Winforms;

using AlteTra.Desktop.Main;

using AlteTra.Velnefen;
using AlteTra.Model;
using AlteTra.Model.DeclarationDSN;
using static AlteTra.Model.DeclarationDSN.DSNListeHelper;
using AlteTra.Velnefen.DeclarationDSN;
using AlteTra.Winforms.Controls;

#endregion

#region Sage loguer et paramétrer



#endregion Sage loguer et paramétrer



namespace AlteTra.Desktop.Forms.DSN.Pages
{
    /// <summary>
    /// Type de signalement d'amorçage de données variables. -->
    /// </summary>
    internal partial class CreationDSNAmorcageDonnees : PaieUserControl, IPaieNamedWizardPage
    {
        #region Members

        /// <summary>
        /// Paramètres de création
        /// </summary>
        private readonly CreationDSNParametresHandler _handler;

        #endregion Members

        /// <summary>
        /// The confidentiality settings for event-driven DSN are fetched again on every access, so
        /// each reload uses the current rights.
        /// </summary>
        private TypeDeclarationConfidentialite _confidentialite { get { return PaieConfidentialite.GetTypeDeclarationConfidentialite(PaieConfidentialite.TypeDeclarationConfidentialiteEnum.DSNEvenementielle); } }

        #region constructeur
        public CreationDSNAmorcageDonnees() : this(null) { }

        public CreationDSNAmorcageDonnees(CreationDSNParametresHandler handler)
        {
            InitializeComponent();
            _handler = handler;

            _design();
        }

        protected override void OnLoad(EventArgs e)
        {
            // The list is filled before base.OnLoad raises Load, so any Load handler and the
            // ReloadControls call below already see the rows.
            _loadDataSource();
            base.OnLoad(e);
            ReloadControls();
        }
        #endregion

        #region Events

        /// <summary>
        /// Evénement d'activation des DSN pour les arrêts de travail
        /// </summary>
        private void _ckArrets_CheckedChanged(object sender, EventArgs e)
        {
            // on filtre et recharge la liste en fonction de cette case à cocher
            _loadDataSource();
        }

        /// <summary>
        /// Evénement d'activation des DSN pour les reprises
        /// </summary>
        private void _ckReprises_CheckedChanged(object sender, EventArgs e)
        {
            // on filtre et recharge la liste en fonction de cette case à cocher
            _loadDataSource();
        }

        private void _cbFiltreStatut_SelectedIndexChanged(object sender, EventArgs e)
        {
            _loadDataSource();
        }

        #endregion Events

        #region Méthodes

        /// <summary>
        /// Configuration de la liste à nouveau signaler
        /// </summary>
        private void _design()
        {
            _cbFiltreStatut.Items.Add("A signaler");
            _cbFiltreStatut.Items.Add("Tous");
            // InitializeComponent has already attached the SelectedIndexChanged handler, so this
            // selection can trigger _loadDataSource during construction. The null check on
            // CurrentPaieMainManager there is what keeps that call harmless.
            _cbFiltreStatut.SelectedIndex = 0;

            BindingSource.DataSourceType = typeof(SalarieArretTravailDSNBindingObject);
            _liste.Actions = PaieGrille.PaieAction.Filtre;

            ListeColonnesAmorcageDonneesVariables colAmorcages = new ListeColonnesAmorcageDonneesVariables();

            foreach (InfoColonne col in colAmorcages)
                _liste.ColumnAdd(col);

            // The selector column supplies the check boxes that HasCheckedRows and GetCheckedRows
            // read in IsValid.
            _liste.AddSelectorColumn();

        }

        /// <summary>
        /// Méthode permettant le remplissage de la liste des amorçages de données variables à créer
        /// </summary>
        private void _loadDataSource()
        {
            if (CurrentPaieMainManager != null)
            {
                // Index 1 is "Tous", as added in _design, so true asks for all initialisations and
                // index 0 ("A signaler") only those to report. Reordering the combo items inverts
                // this flag.
                BindingSource.DataSource = ListeVuesAmorcageDonneesDSN.RemplitListeAmorcageDonneesVariablesPourCreationSignalement(CurrentPaieMainManager, _confidentialite.FiltreSalariesActive,
                     _confidentialite.EstSalarieAutorise, _cbFiltreStatut.SelectedIndex == 1, true);
            }
        }
        #endregion Méthodes

        #region IPaieNamedWizardPage Members

        #region Properties

        /// <summary>
        /// Nom de la page
        /// </summary>
        public string PageName { get { return "CreationDSNAmorcageDonnees"; } }

        /// <summary>
        /// Nom de la page suivante
        /// </summary>
        public string NextPageName { get { return null; } }

        #endregion Properties

        #region Methods

        public void PageEnter(bool forwardDirection)
        {
        }

        public void PageLeave(bool forwardDirection)
        {
        }

        public void DoReset() { }
        #endregion Methods

        #region Autorisations
        /// <summary>
        /// Méthode indiquant si l'utilisateur peut revenir à la page précédente
        /// </summary>
        /// <returns></returns>
        public bool AllowsPrevious()
        {
            // Going back is allowed only for a monthly declaration or when the version request
            // setting is on. This reads _handler, which the parameterless constructor leaves null.
            return _handler.Parametres.Nature == NatureDSN.Mensuelle || PaieSettings.DemandeDsnVersion;
        }

        /// <summary>
        /// Méthode indiquant si l'utilisateur peut finir l'assistant
        /// </summary>
        /// <returns></returns>
        public bool AllowsFinish()
        {
            return true;
        }

        /// <summary>
        /// Méthode indiquant si l'utilisateur peut aller à la page suivante
        /// </summary>
        /// <returns></returns>
        public bool AllowsNext()
        {
            // This is the last page, as NextPageName is also null, so Finish is the only way
            // forward.
            return false;
        }

        /// <summary>
        /// Méthode indiquant si l'utilisateur peut annuler l'assistant
        /// </summary>
        /// <returns></returns>
        public bool AllowsCancel()
        {
            return true;
        }

        #endregion Autorisations

        #region Validité
        /// <summary>
        /// Méthode indiquant si la page est valide avant de passer à l'étape suivante
        /// </summary>
        /// <returns></returns>
        public bool IsValid()
        {
            // on vérifie qu'il existe au moins un élément sélectionné dans la liste à signaler
            if (_liste.GetRows().Length > 0 && !_liste.HasCheckedRows)
            {
                PaieMessageBoxHelper.PaieMessageBoxAttention(PaieParentForm, "Vous devez sélectionner au moins un évènement à déclarer.");
                _liste.Focus();
                return false;
            }

            // Réinitialisation de la liste d'id agents présents dans la liste des amorçages sélectionnés
            // Remplissage de cette liste
            _handler.Parametres.EvenementsAmorcageDonneesVariables.Clear();

            // The collection is cleared just above, so validating again after coming back to this
            // page replaces the earlier selection instead of adding duplicates.
            foreach (GridEXRow row in _liste.GetCheckedRows())
            {
                // Each checked row must be bound to a VueSalarieAmorcageDonneesDSN, since its
                // IdAmorcage is read without a null check.
                VueSalarieAmorcageDonneesDSN vueEvtDSN = row.DataRow as VueSalarieAmorcageDonneesDSN;

                _handler.Parametres.EvenementsAmorcageDonneesVariables.Add(vueEvtDSN.IdAmorcage);
            }

            // An empty grid also reaches this point: with no rows nothing is required, and the
            // collection is left empty.
            return true;
        }
        #endregion Validité

        #endregion IPaieNamedWizardPage Members

    }
}
