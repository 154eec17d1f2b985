/*
 * Edits one overtime or extra-hours pay line (a DeclarationDtsMsaRemuneration32): the record is
 * bound to BindingSource, the hours box and both period dates are registered through AddMSAEdit,
 * and the employee's name feeds the page label and title. A record given to the constructor is
 * bound in OnLoad, while one assigned through RemunerationHS is bound at once. Both paths end in
 * _initControls, which clears the edit list before registering the controls again.
 */
using System;
using System.Windows.Forms;
using AlteTra.Desktop.Forms.MSA.Tools;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Model.DeclarationMSA;
using AlteTra.Report;

namespace AlteTra.Desktop.Forms.MSA.Pages
{
    internal partial class FicheMSA_SalaireHS : MSAFicheControl
    {
        private DeclarationDtsMsaRemuneration32 _remunerationHS;

        public DeclarationDtsMsaRemuneration32 RemunerationHS
        {
            get
            {
                return _remunerationHS;
            }
            set 
            {
                // Assigning a record after load rebinds the page and re-registers the edit
                // controls, so the page shows the new line straight away.
                LigneEnCours = value;
                _remunerationHS = value;
                BindingSource.DataSource = _remunerationHS;
                _initControls();
            }
        }



        /// <summary>
        /// Constructeur de la fiche dédiée à la saisie des heures supplémentaires ou complémentaires.
        /// </summary>
        /// <param name="remunerationHS">Rémunération des heures supplémentaires ou complémentaires</param>
        public FicheMSA_SalaireHS(DeclarationDtsMsaRemuneration32 remunerationHS) : base(remunerationHS)
        {
            InitializeComponent();
            // Only stored here; binding and edit registration are deferred to OnLoad.
            _remunerationHS = remunerationHS;
            BindingSource.DataSourceType = typeof(DeclarationDtsMsaRemuneration32);
        }

        protected override void OnLoad(EventArgs e)
        {

            // With no record, BindingSource keeps no data source and no edit controls are
            // registered.
            if (_remunerationHS != null)
            {
                BindingSource.DataSource = _remunerationHS;
                _initControls();
            }
            base.OnLoad(e);
        }

        /// <summary>
        /// Initialise les contrôles en fonction de la rémunération en cours
        /// </summary>
        private void _initControls()
        {
            if (RemunerationHS != null)
            {
                ClearListEdit();

                // The hours box is registered with the explicit Heure control type; the two dates
                // use the overload without a type.
                AddMSAEdit(5, TypeCtrlEditMSA.Heure, RemunerationHS.ChampsNbHeuresSupplementaires1, _tbHeures1, _lbHeuresCumulees.Text);
                AddMSAEdit(0, RemunerationHS.ChampsDateDebutPeriode, _cbdDateDebut, _lbDateDebut.Text);
                AddMSAEdit(0, RemunerationHS.ChampsDateFinPeriode, _cbdDateFin, _lbDateFin.Text);

                if (RemunerationHS != null)
                {
                    _cbdDateDebut.BindableValue = RemunerationHS.DateDebutPeriode;
                    _cbdDateFin.BindableValue = RemunerationHS.DateFinPeriode;
                }


                //A partir du P5 2016, on grise les dates de début et de fin de périodes
                _cbdDateDebut.Enabled = false;
                // Both dates are read-only, which leaves the hours box as the only editable field.
                _cbdDateFin.Enabled = false;
            }
        }
        public override string Libelle
        {
            get
            {
                // With no record, both parts are empty and the label is a single space.
                return string.Format("{0} {1}", (RemunerationHS != null ? RemunerationHS.NomSalarie : string.Empty),
                                                (RemunerationHS != null ? RemunerationHS.PrenomSalarie : string.Empty));
            }
        }
        public override string Titre
        {
            get
            {
                return string.Format("Rémunérations - Heures suppl. ou compl. - {0} {1}", (RemunerationHS != null ? RemunerationHS.NomSalarie : string.Empty),
                                                (RemunerationHS != null ? RemunerationHS.PrenomSalarie : string.Empty));
            }
        }
    }
}
