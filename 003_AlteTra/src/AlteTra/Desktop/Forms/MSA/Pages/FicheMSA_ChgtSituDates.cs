/*
 * A page that shows one employee's activity-date change for an MSA declaration. The constructor
 * only stores the model. OnLoad, and any later assignment to ChgtDates, binds it to BindingSource
 * and runs _initControls. _initControls copies the new start and end dates into the date pickers
 * and rebuilds the edit list with three fields. Libelle and Titre build headings from the
 * employee's surname and first name.
 */
using System;
using System.Windows.Forms;
using AlteTra.Desktop.Forms.MSA.Tools;
using AlteTra.Desktop.Forms.Tools;
using Janus.Windows.GridEX;

using AlteTra.Model.DeclarationMSA;

namespace AlteTra.Desktop.Forms.MSA.Pages
{
    /// <summary>
    /// Fiche changement de situation - dates d'activité relatives au salarié sélectionné
    /// </summary>
    internal partial class FicheMSA_ChgtSituDates : MSAFicheControl
    {
        /// <summary>
        /// gestion des dates d'une sit. correspondant à un salarié
        /// </summary>
        private DeclarationDtsMsaChgtSitu_DatesActivite _chgtDates;

        public DeclarationDtsMsaChgtSitu_DatesActivite ChgtDates
        {
            get
            {
                return _chgtDates;
            }
            set
            {
                // LigneEnCours and the field are updated even for null, but a null value leaves
                // the previous binding and control values in place.
                LigneEnCours = value;
                _chgtDates = value;
                if (_chgtDates != null)
                {
                    BindingSource.DataSource = _chgtDates;
                    _initControls();
                }
            }
        }

        public override string Libelle
        {
            get
            {
                // With no ChgtDates, both name parts become empty strings, so the label ends with
                // the separator and two spaces.
                return string.Format("Dates d'activité - {0} {1}", ChgtDates != null ? ChgtDates.NomSalarie : string.Empty, ChgtDates != null ? ChgtDates.PrenomSalarie : string.Empty);
            }
        }

        public override string Titre
        {
            get
            {
                return string.Format("Changement de situation - Dates d'activité - {0} {1}", ChgtDates != null ? ChgtDates.NomSalarie : string.Empty, ChgtDates != null ? ChgtDates.PrenomSalarie : string.Empty);
            }
        }

        /// <summary>
        /// Premier constructeur de la classe
        /// </summary>
        public FicheMSA_ChgtSituDates(DeclarationDtsMsaChgtSitu_DatesActivite donneesChgtSituDates)
            : base(donneesChgtSituDates)
        {
            InitializeComponent();
            _chgtDates = donneesChgtSituDates;
            BindingSource.DataSourceType = typeof(DeclarationDtsMsaChgtSitu_DatesActivite);
        }

        /// <summary>
        /// Handles initialisation of control data and then calls base's OnLoad
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            // Binding waits until load. _initControls still runs when the model is null, but then
            // it only sets the pickers' nullable and null-button options.
            if (_chgtDates != null)
            {
                BindingSource.DataSource = _chgtDates;
            }
            _initControls();

            base.OnLoad(e);
        }

        /// <summary>
        /// Init controls data
        /// </summary>
        private void _initControls()
        {
            _dpDateDebutActivite.Nullable = true;
            _dpDateFinActivite.Nullable = true;
            if (_chgtDates != null)
            {
                // The date pickers are given values directly, not through DataBindings; only the
                // rupture-motif text box is bound to BindingSource.
                _dpDateDebutActivite.BindableValue = _chgtDates.NouvelleDateDebut;
                _dpDateFinActivite.BindableValue = _chgtDates.NouvelleDateFin;
                
                // _initControls can run twice, from the ChgtDates setter and from OnLoad, so the
                // list is cleared before the same three fields are added again.
                this.ClearListEdit();
                this.AddMSAEdit(ChgtDates.ChampsDateDebutActivite.Longueur, ChgtDates.ChampsDateDebutActivite, _dpDateDebutActivite, _lbDateDebutActivite.Text);
                this.AddMSAEdit(ChgtDates.ChampsDateFinActivite.Longueur, ChgtDates.ChampsDateFinActivite, _dpDateFinActivite, _lbDateFinActivite.Text);
                this.AddMSAEdit_ChampsListe(_chgtDates.ChampsMotifRuptureContratTravail.Longueur, _chgtDates.ChampsMotifRuptureContratTravail, _cbCodeRuptureContrat, _tbCodeRuptureContrat, _lbCodeRuptureContrat.Text);

                // The pickers are disabled only after registration, so the dates stay read-only
                // while the motif list and text box remain editable.
                _dpDateDebutActivite.Enabled = false;
                _dpDateFinActivite.Enabled = false;
            }
            _dpDateDebutActivite.ShowNullButton = true;
            _dpDateFinActivite.ShowNullButton = true;
        }
    }
}
