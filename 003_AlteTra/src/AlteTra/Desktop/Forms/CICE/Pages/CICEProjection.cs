using AlteTra.Desktop.Forms.CICE.Tools;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Model.DeclarationCICE;
using AlteTra.Model.DeclarationCICE.Rapport;
using Valdera.Kernel.Core;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using Janus.Windows.GridEX;
using System;
using System.Windows.Forms;

namespace AlteTra.Desktop.Forms.CICE.Pages
{
	/// <summary>
	/// Projection de rapport CICE
	/// </summary>
	internal partial class CICEProjection : PaieFicheModale
	{
		#region Variables

        /// <summary>
        /// Le CICE editable
        /// </summary>
        private readonly ICICE _cice;
        /// <summary>
        /// Le rapport CICE contenant les données calculées
        /// </summary>
        private readonly RapportCICE _rapport;

        /// <summary>
        /// Les salariés editables
        /// </summary>
        private readonly RapportCICEListe<RapportCICESalarie> _salaries = new RapportCICEListe<RapportCICESalarie>();

        /// <summary>
        /// Variable indiquant que l'on est en train d'initialiser l'écran
        /// </summary>
        private bool _loading;

		#endregion Variables

        #region Constructeurs

        /// <summary>
        /// Supprime le constructeur par défaut public
        /// </summary>
        private CICEProjection() : this(null, null, null) { }

        /// <summary>
        /// Création de la fiche de projection
        /// </summary>
        private CICEProjection(ICICE cice, RapportCICE rapport, PaieForm owner) : base(PaieFiche.TypeFiche.EnregistrerAnnuler, owner)
		{
            InitializeComponent();

            Title = "CICE";
            Titre = "Projection";
            _cice = cice;
            _rapport = rapport;

            _design();

            // Configuration de la source spécifique de la grille
            foreach (RapportCICESalarie r in _rapport.SalariesInclusRapport)
            {
                // The grid edits copies of the report's employees, so cancelling the dialog leaves
                // the report untouched; changes reach the CICE only in DoActions.
                _salaries.Add(RapportCICEHelper.DupliqueSalariePourSaisie(r));
            }
            _grilleSalaries.GetSpecifiqueDataSource = _getSalaries;

            Height = CstDesign.InnerFormHeight;
        }
        #endregion Constructeurs

        #region Evénements

        /// <summary>
        /// Création de la fiche
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // While true, value-change events raised by the initial data binding must not open an
            // edit transaction, since they are not user edits.
            _loading = true;

            // Initialisation des data sources
            _dpMoisReferenceProjection.ValueAsUbiDate = _rapport.MoisReferenceProjection;
            _grilleSalaries.SetDataSource();

            _loading = false;
        }

        /// <summary>
        /// Supplies the grid with the editable copies in place of the bound report.
        /// </summary>
        protected object _getSalaries()
        {
            return _salaries;
        }
		#endregion Evénements

        #region Méthodes

        private void _design()
        {
            // Grilles des salariés
            _grilleSalaries.SetDesign(false, false);
            // Mois de référence pour la projection
            _grilleSalaries.ActiveColonne("MoisReferenceProjection", true);
            // Any edited cell in the grid counts as a change and opens the edit, as the month
            // picker does.
            _grilleSalaries.CellUpdated += _grilleSalaries_CellUpdated;
        }

        /// <summary>
        /// Ouvre la transaction de modification
        /// </summary>
        private void _ouvreTransaction()
        {
            if (_loading)
            {
                return;
            }
            // Opens the edit only once; later changes reuse the edit already open.
            if (BindingSource.EditMode == UbiDataBindingManager.EditMode.None)
            {
                BindingSource.Edit();
            }
        }

        private void _dpMoisReferenceProjection_ValueChanged(object sender, EventArgs e)
        {
            _ouvreTransaction();
        }

        private void _grilleSalaries_CellUpdated(object sender, ColumnActionEventArgs e)
        {
            _ouvreTransaction();

        }

        protected override bool SpecificAllowClose()
        {
            if (base.DialogResult == DialogResult.OK)
            {
                // A null date is refused on OK only; closing any other way needs no month.
                if (_dpMoisReferenceProjection.IsNullDate)
                {
                    PaieMessageBoxHelper.PaieMessageBoxErreur(this, "Vous devez saisir un mois de référence.");
                    return false;
                }
                // Only a confirmation that returns the same result as the dialog's OK lets the
                // form close; cancelling keeps it open with the entries kept.
                return (PaieMessageBoxHelper.PaieMessageBoxOkCancel(this, "Confirmez-vous la modification des mois de référence ?\r\nLe rapport va être actualisé.") == base.DialogResult);
            }
            return true;
        }

        public bool DoActions()
        {
            using (var tsc = new UbiTransactionScope(CurrentPaieMainManager))
            {
                // Mois de référence pour la projection pour les données ayant un mois différent de celui du rapport
                _cice.MoisReferenceProjection = _dpMoisReferenceProjection.ValueAsUbiDate;
                var salaries = _cice.CICESalaries;
                foreach (var rapportSalarie in _salaries)
                {
                    // Grid rows are matched to CICE employees by id; a row with no match is
                    // skipped without error.
                    var salarie = salaries.FirstElementSuchThat(CstCICESalarie.ScriptEgalInstanceId(rapportSalarie.IdCICESalarie));
                    if (salarie != null)
                    {
                        // A null month clears the employee's own reference, so the report's month
                        // applies to that employee.
                        if (rapportSalarie.MoisReferenceProjection == null)
                        {
                            salarie.MoisReferenceProjection = null;
                        }
                        else
                        {
                            // Each employee's month is stored as the first day of its month, so
                            // any day picked in the grid gives the same stored value.
                            salarie.MoisReferenceProjection = rapportSalarie.MoisReferenceProjection.BegOfMonth;
                        }
                    }
                }

                // Commit
                var ubiErreurContainer = new UbiErrorContainer();
                // Every change above is committed together; on failure the errors land in the
                // container rather than being thrown.
                tsc.Commit(ubiErreurContainer, true);

                // Retour en mode fiche si il y a eu une erreur
                if (PaieErreursPage.ShowErrors("Mise à jour des informations de projection", ubiErreurContainer, this))
                {
                    // False tells the caller that nothing was saved, even though the user
                    // confirmed.
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Affiche la fiche modale avec les fonctions propres à l'affichee modale
        /// </summary>
        public static bool AfficheModale(ICICE cice, RapportCICE rapport, PaieForm owner)
        {
            using (var fiche = new CICEProjection(cice, rapport, owner))
            {
                // DoActions runs only after the dialog has returned OK, and while the form is not
                // yet disposed, because it reads the picker and grid values.
                if (fiche == null || fiche.IsDisposed)
                {
                    return false;
                }
                if (fiche.ShowDialog() == DialogResult.OK)
                {
                    return fiche.DoActions();
                }
            }
            return false;
        }
        #endregion Méthodes
    }
}
