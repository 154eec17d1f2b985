/*
 * Shows a modal list of fee records (honoraires) that can be filtered to a single calendar year or
 * left unfiltered. The constructor fills the year combo box before hooking its change event, so
 * setting the first selection refreshes nothing. LoadDataSource rebuilds the combo, keeping the
 * current index, then reloads the grid. The combo's item order links _loadCBFiltre and
 * _refreshListe: index 0 means every record, and index i means year _anneeMax - i + 1. The chosen
 * index is saved to and restored from the layout dictionary under the key "Filtre". LigneSaisie
 * pairs an edit text box with its label.
 */
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Forms.Tools.Controls;
using System.Collections.Generic;
using System;
using Valdera.Kernel.Core;
using AlteTra.CalculsDADSU.Main;
using AlteTra.Report.BindingObjects;


namespace AlteTra.Desktop.Forms.DADSU.Pages
{
    /// <summary>
    /// Both controls are set once by the constructor; the property setters are private.
    /// </summary>
    internal class LigneSaisie
    {
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _editTextBox;
        public AlteTra.Desktop.Forms.Tools.PaieTextBox EditTextBox { get => _editTextBox; private set => _editTextBox = value; }
        private AlteTra.Desktop.Forms.Tools.PaieLabel _labelTextBox;
        public AlteTra.Desktop.Forms.Tools.PaieLabel LabelTextBox { get => _labelTextBox; private set => _labelTextBox = value; }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="editTextBox"></param>
        /// <param name="labelTextBox"></param>
        public LigneSaisie(AlteTra.Desktop.Forms.Tools.PaieTextBox editTextBox,
                            AlteTra.Desktop.Forms.Tools.PaieLabel labelTextBox)
        {
            this._editTextBox = editTextBox;
            this._labelTextBox = labelTextBox;
        }
    }

    /// <summary>
    /// Honoraires intégrés dans la DADS-U.
    /// </summary>
    partial class HonorairesDADSU : PaieListe
    {
        #region consutructeur
        /// <summary>
        /// Constructeur par défaut.
        /// </summary>
        private HonorairesDADSU()
            : this(null)
        {
        }

        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="owner">Le parent.</param>
        private HonorairesDADSU(PaieForm owner)
            : base(owner, false)
        {
            // Must run first, because it creates _cbFiltre, which _loadCBFiltre fills.
            InitializeComponent();
            _loadCBFiltre();
            // Attached after the first fill, so the selection set in that fill does not reload the
            // grid here.
            _cbFiltre.SelectedIndexChanged += new EventHandler(_cbFiltre_SelectedIndexChanged);

            this.BindingSource.DataSourceType = typeof(HonoraireDADSUBindingObject);
        }
        #endregion

        #region Overriden properties

        public override AlteTra.Desktop.Forms.Tools.PaieGrille[] GrillesRegisteredForSaveLayout 
            => new AlteTra.Desktop.Forms.Tools.PaieGrille[] { this.Liste };

        /// <summary>
        /// Ecran (nécessaire à la gestion des licences).
        /// </summary>
        protected override Type Ecran
        {
            // Returns the type HonoraireDADSU, not this class's own type.
            get { return typeof(HonoraireDADSU); }
        }
        #endregion

        #region Overriden methods
        public override void LoadDataSource()
        {
            // Passes the current index so the user's choice survives the rebuild when it still
            // fits. _cbLoading mutes the change event during the rebuild, so the grid is refreshed
            // only once, on the next line.
            _loadCBFiltre(this._cbFiltre.SelectedIndex);
            this._refreshListe();
        }

        /// <summary>
        /// Affichage de la fenêtre en mode modale.
        /// </summary>
        /// <param name="owner">Le père.</param>
        public static void AfficheModale(PaieForm owner)
        {
            HonorairesDADSU modale;

            // The using block disposes the form when ShowDialog returns. The dialog is shown only
            // if the form was not already disposed.
            using (modale = new HonorairesDADSU(owner))
                if (modale != null && !modale.IsDisposed)
                    modale.ShowDialog();
        }

        /// <summary>
        /// Mets à jour le formLayout à partir du dictionnaire
        /// </summary>
        /// <param name="dictionaryLayout">Le dictionnaire de données</param>
        protected override void UpdateFormLayout(Dictionary<String, object> dictionaryLayout)
        {
            if (dictionaryLayout != null)
            {
                // The stored value is unboxed as int, so the entry must hold an int, as
                // InitValeursFormLayout writes it. Changing SelectedIndex can raise the change
                // handler and refresh the grid.
                if (dictionaryLayout.ContainsKey("Filtre"))
                    this._cbFiltre.SelectedIndex = (int) dictionaryLayout["Filtre"];
           }
        }

        /// <summary>
        /// Met à jour le dictionnaire à partir du FormLayout
        /// </summary>
        /// <param name="dictionaryLayout">Le dictionnaire de données</param>
        protected override void InitValeursFormLayout(Dictionary<String, object> dictionaryLayout)
        {
            if (dictionaryLayout != null)
            {
                // Overwrites or adds the "Filtre" entry so the next UpdateFormLayout restores the
                // same combo index.
                if (dictionaryLayout.ContainsKey("Filtre"))
                    dictionaryLayout["Filtre"] = this._cbFiltre.SelectedIndex;
                else
                    dictionaryLayout.Add("Filtre", this._cbFiltre.SelectedIndex);
            }
        }
        #endregion

        #region Local methods

        private void _cbFiltre_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips the refresh while _loadCBFiltre is rebuilding items with a given index, so
            // clearing and reselecting don't reload the grid.
            if (!this._cbLoading)
                this._refreshListe();
        }

        /// <summary>
        /// Set only when an index is passed, as from LoadDataSource, and cleared at the end of
        /// every call.
        /// </summary>
        bool _cbLoading;
        private void _loadCBFiltre(int? selectedIndex = null)
        {
            if (selectedIndex.HasValue)
                this._cbLoading = true;

            // The lower bound defaults to DADSUVersion.AnneeDADSU. It moves to the year of the
            // oldest fee record when that record has a date, which can also raise it above
            // AnneeDADSU.
            int anneeMin = DADSUVersion.AnneeDADSU;
            var minHonoraire = AlteTra.Model.Main.PaieQueriesHelper.GetHonorairePlusAncien(this.CurrentPaieMainManager);

            if (minHonoraire != null)
            {
                var minHonorairesDate = minHonoraire.Date;
                if(minHonorairesDate != null)
                    anneeMin = minHonorairesDate.Year;
            }

            // Kept as a field because _refreshListe needs it to turn an index back into a year. It
            // is at least AnneeDADSU and rises to the newest record's year if that year is later.
            _anneeMax = DADSUVersion.AnneeDADSU;
            var maxHonoraire = AlteTra.Model.Main.PaieQueriesHelper.GetHonorairePlusRecent(this.CurrentPaieMainManager);

            if (maxHonoraire != null)
            {
                var maxHonorairesDate = maxHonoraire.Date;
                if (maxHonorairesDate != null)
                    _anneeMax = maxHonorairesDate.Year > _anneeMax ? 
                                maxHonorairesDate.Year :
                                _anneeMax;
            }
            // Example with AnneeDADSU = A, oldest year A-2 and newest A+1: the items are "Tous",
            // A+1, A, A-1, A-2 at indices 0 to 4, and indexAnneeCourante is 2. If every record is
            // later than A, year A is never listed and the default stays 0.
            this._cbFiltre.Items.Clear();
            this._cbFiltre.Items.Add("Tous les honoraires");
            int indexAnneeCourante = 0;
            for (int annee = _anneeMax; annee >= anneeMin; annee--)
            {
                this._cbFiltre.Items.Add("Les honoraires de " + annee.ToString());
                if (annee == DADSUVersion.AnneeDADSU)
                    indexAnneeCourante = this._cbFiltre.Items.Count - 1;
            }

            // A passed index is kept only if it still fits the rebuilt list; otherwise the DADS-U
            // year, or "all", is selected.
            if (selectedIndex.HasValue &&
                selectedIndex.Value < this._cbFiltre.Items.Count)
                this._cbFiltre.SelectedIndex = selectedIndex.Value;
            else
                this._cbFiltre.SelectedIndex = indexAnneeCourante;

            this._cbLoading = false;
        }
        int _anneeMax;

        private void _refreshListe()
        {
            Valdera.Kernel.DateTime.UbiDate dateDebut = null;
            Valdera.Kernel.DateTime.UbiDate dateFin = null;
            if (this._cbFiltre.SelectedIndex == 0)
            {
                dateDebut = null;
                dateFin = null;
            }
            else
            {
                // Inverse of the loop in _loadCBFiltre. With _anneeMax = A+1, index 2 gives year
                // A, covering January 1 through December 31.
                dateDebut = new Valdera.Kernel.DateTime.UbiDate(
                                    this._anneeMax - this._cbFiltre.SelectedIndex + 1,
                                    1, 1);
                dateFin = new Valdera.Kernel.DateTime.UbiDate(
                                    this._anneeMax  - this._cbFiltre.SelectedIndex + 1,
                                    12, 31);
            }

            // Only index 0 leaves both dates null. In that case the binding source shows every
            // record through SelectAll instead of running a period query.
            if (dateDebut == null && dateFin == null)
            {
                this.BindingSource.SelectAll();
                return;
            }
            // Replaces the data source with a new list built for the chosen year.
            this.BindingSource.DataSource = this._getHonorairesPeriode(dateDebut, dateFin);
        }


        /// <summary>
        /// Retourne une liste des Honoraires DADS-U VALIDES comprises dans une période
        /// </summary>
        /// <param name="periodeDebut">L'éventuelle date de début</param>
        /// <param name="periodeFin">L'éventuelle date de fin</param>
        /// <returns>La liste des honoraires</returns>
        private Valdera.Kernel.DataBinding.UbiDataBindingLinkProperty<HonoraireDADSUBindingObject> _getHonorairesPeriode(
                                                                                    Valdera.Kernel.DateTime.UbiDate periodeDebut,
                                                                                    Valdera.Kernel.DateTime.UbiDate periodeFin)
        {
            // Queries the records in the period with pourModification set. Each one is then
            // wrapped in a HonoraireDADSUBindingObject, keeping the query's order.
            var honoraires = AlteTra.Model.Main.PaieQueriesHelper.GetHonoraires(periodeDebut, periodeFin, 
                                    this.CurrentPaieMainManager, pourModification: true);
            var listeHonoraires = new Valdera.Kernel.DataBinding.UbiDataBindingLinkProperty<HonoraireDADSUBindingObject>();

            // The foreach casts each element to IHonoraireDADSU; an element of another type would
            // throw InvalidCastException.
            foreach (AlteTra.Model.DeclarationDADSU.IHonoraireDADSU hon in honoraires)
            {
                var newBinding = new HonoraireDADSUBindingObject();
                newBinding.SetBusinessObject(hon);
                listeHonoraires.Add(newBinding);
            }

            return listeHonoraires;
        }

        #endregion
    }

}
