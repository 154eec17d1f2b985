/*
 * Shows and edits one employee entry of an MSA declaration: the designer part binds the text boxes
 * and the date picker to a DeclarationDtsMsaSalarie through BindingSource. _initControls runs from
 * OnLoad and from the Salarie setter. It fills the read-only fields, sets which panels show and
 * registers the editable fields with their declared lengths. When a zone is reset, OnReinitialiser
 * sends the matching field back to the declaration's employee header.
 */
using System;
using System.Windows.Forms;
using AlteTra.Model.DeclarationMSA;
using AlteTra.Desktop.Forms.MSA.Tools;

namespace AlteTra.Desktop.Forms.MSA.Pages
{
    internal partial class FicheMSA_Salarie : MSAFicheControl
    {
        /// <summary>
        /// The record is stored in _salarie, not through the Salarie setter, so _initControls runs
        /// later, from OnLoad, once the controls exist.
        /// </summary>
        public FicheMSA_Salarie(DeclarationDtsMsaSalarie donneeSalarie) : base(donneeSalarie)
        {
            InitializeComponent();

            // Fiche DT3
            _salarie = donneeSalarie;
            BindingSource.DataSourceType = typeof(DeclarationDtsMsaSalarie);
        }

        protected override void OnLoad(EventArgs e)
        {
            // Fiche Aller Salariés Salarié
            if (_salarie != null)
            {
                // The data source is set before _initControls so that bound controls already show
                // the record.
                BindingSource.DataSource = _salarie;
            }
            _initControls();
            // base.OnLoad raises Load, so Load handlers see controls that are already set up.
            base.OnLoad(e);
        }

        private void _initControls()
        {
            // Fiche Aller Salariés Salarié
            if (Salarie != null)
            {
                // DT3
                if (!Salarie.Declaration.ModeLUCEA)
                {
                    _pcEtablissement.Visible = false;
                }
                // DTS
                else
                {
                    _tbIdEtablissement.Text = Salarie.IdMSAEtablissement;
                    _tbIdEtablissement.Enabled = false;
                }
                _tbCodeSalarie.Enabled = false;
                _tbCodeSalarie.Text = Salarie.Code;
                // Fiche Aller Salariés Salarié
                _cbdDateNaissance.BindableValue = Salarie.DateNaissance;
                _tbIdSalarie.Enabled = false;

                // _initControls can run more than once, from the setter and from OnLoad, so the
                // edit list is emptied before the five fields are added again.
                ClearListEdit();
				AddMSAEdit(Salarie.ChampsPrenomSalarie.Longueur, Salarie.ChampsPrenomSalarie, _tbPrenomSalarie, _lbPrenom.Text);
				AddMSAEdit(Salarie.ChampsNomSalarie.Longueur, Salarie.ChampsNomSalarie, _tbNomSalarie, _lbNomSalarie.Text);
				AddMSAEdit(Salarie.ChampsIdSalarie.Longueur, Salarie.ChampsIdSalarie, _tbIdSalarie, lb_identifiantSalarie.Text);
                AddMSAEdit(Salarie.ChampsDateNaissance.Longueur, Salarie.ChampsDateNaissance, _cbdDateNaissance, lb_DateNaissance.Text);
                AddMSAEdit(Salarie.ChampsUniteGestionMSA.Longueur, Salarie.ChampsUniteGestionMSA, _tbUniteGestionMSA, _lbUniteGestionMSA.Text);

				// Etablissement masqué en DTS
                _pcEtablissement.Visible = false;
                // The general-information panel holding the MSA management unit shows only for an
                // employee with remuneration.
                _pcInfosGene.Visible = Salarie.AvecRemunerations;
            }
        }

		/// <summary>
		/// Evènement de réinitialisation de hors bornes, au niveau zone
		/// </summary>
		/// <param name="zone"></param>
		/// <param name="salarie"></param>
		/// <param name="etablissement"></param>
		/// <param name="declaration"></param>
		public override void OnReinitialiser(bool zone, bool salarie, bool etablissement, bool declaration)
		{
			// Fiche Aller Salariés Salarié
			if (zone && CurrentZone != null)
			{
				// Only MSA_Edit zones are handled; any other zone type is ignored.
				var cEdit = CurrentZone as MSA_Edit;
				if (cEdit != null)
				{
					if (cEdit.CtrlEdit == _tbIdSalarie)
					{
						// Each branch passes only the edited value, at its own argument position,
						// with null for the others. For example, the surname goes fourth, after
						// Salarie and two nulls.
						Salarie.Declaration.MiseAJourInfosEnteteSalarie(Salarie, Salarie.IdSalarie);
                    }
					else if (cEdit.CtrlEdit == _tbNomSalarie)
					{
						Salarie.Declaration.MiseAJourInfosEnteteSalarie(Salarie, null, null, Salarie.Nom);
                    }
					else if (cEdit.CtrlEdit == _tbPrenomSalarie)
					{
						Salarie.Declaration.MiseAJourInfosEnteteSalarie(Salarie, null, null, null, Salarie.Prenom);
                    }
					else if (cEdit.CtrlEdit == _cbdDateNaissance)
					{
						Salarie.Declaration.MiseAJourInfosEnteteSalarie(Salarie, null, null, null, null, Salarie.DateNaissance);
                    }
					else if (cEdit.CtrlEdit == _tbUniteGestionMSA)
					{
						Salarie.Declaration.MiseAJourInfosEnteteSalarie(Salarie, null, null, null, null, null, Salarie.UniteGestionMSA);
                    }
				}
			}
		}



		// Fiche Aller Salariés Salarié
		public override string Libelle { get { return Salarie == null ? string.Empty : string.Format("{0} {1}", Salarie.Nom, Salarie.Prenom); } }
        /// <summary>
        /// Libelle and Titre both give an empty string when no employee is set.
        /// </summary>
        public override string Titre { get { return Salarie == null ? string.Empty : string.Format("Déclaration de salaires - {0} {1}", Salarie.Nom, Salarie.Prenom); } }
    }
}
