/*
 * Edit page for one change-of-situation "complementary elements" record. The constructor or the
 * ChgtSituEltContratCompl setter stores the record, and the setter points BindingSource at it.
 * Each of these paths then calls _initControls, which registers every model field with its control
 * through the base-class AddMSAEdit helpers. Libelle and Titre build display captions from the
 * employee's surname and first name.
 */
using System.Windows.Forms;
using AlteTra.Desktop.Forms.MSA.Tools;

namespace AlteTra.Desktop.Forms.MSA.Pages
{
    internal partial class FicheMSA_ChgtSituContratCompl : MSAFicheControl
    {
        /// <summary>
        /// Backing field for the current record; while it is null, the data-source assignment and
        /// control registration are skipped.
        /// </summary>
        private AlteTra.Model.DeclarationMSA.DeclarationDtsMsaChgtSitu_ElementsComplementaires _chgtSituEltContratCompl;

        public AlteTra.Model.DeclarationMSA.DeclarationDtsMsaChgtSitu_ElementsComplementaires ChgtSituEltContratCompl
        {
            get { return _chgtSituEltContratCompl; }
			// The setter assigns LigneEnCours first, then rebinds and re-registers only for a
			// non-null value, so assigning null leaves BindingSource on the previous record.
			set 
			{ 
				LigneEnCours = value;
				_chgtSituEltContratCompl = value;

				if (null != _chgtSituEltContratCompl)
				{
					BindingSource.DataSource = _chgtSituEltContratCompl;
					_initControls();
				}
			}
        }

        /// <summary>
        /// InitializeComponent must run before _initControls, which reads control and label Text
        /// values and configures _cbdDateEffet. BindingSource.DataSource is not set here; OnLoad
        /// does that.
        /// </summary>
        public FicheMSA_ChgtSituContratCompl(AlteTra.Model.DeclarationMSA.DeclarationDtsMsaChgtSitu_ElementsComplementaires chgtSituEltContratCompl)
            : base(chgtSituEltContratCompl)
        {
            InitializeComponent();
            _chgtSituEltContratCompl = chgtSituEltContratCompl;
            _initControls();
            BindingSource.DataSourceType = typeof(AlteTra.Model.DeclarationMSA.DeclarationDtsMsaChgtSitu_ElementsComplementaires);
        }

        protected override void OnLoad(System.EventArgs e)
        {
            // Binding happens before base.OnLoad so the record is already in place when the base
            // load logic and any Load handlers run.
            if (null != _chgtSituEltContratCompl)
                BindingSource.DataSource = _chgtSituEltContratCompl;
            base.OnLoad(e);
        }

        private void _initControls()
        {
            if (null != ChgtSituEltContratCompl)
            {
                // The list is cleared first because the setter can call this method again for a
                // different record.
                ClearListEdit();
                // Yes/no combos pass the combo's own Text as caption, while the list and text
                // fields below pass their label's Text.
                AddMSAEdit_ChampsOuiNon(ChgtSituEltContratCompl.ChampsPersonnelTechnique, _cbPersonnelTechnique, _cbPersonnelTechnique.Text);
                AddMSAEdit_ChampsOuiNon(ChgtSituEltContratCompl.ChampsDomicilieFiscalementHorsFrance, _cbDomFiscalHorsFrance, _cbDomFiscalHorsFrance.Text);
                AddMSAEdit_ChampsOuiNon(ChgtSituEltContratCompl.ChampsPersonnelTechniqueCUMA, _cbPersonnelTechniqueCUMA, _cbPersonnelTechniqueCUMA.Text);
                // List fields pass both the combo and a companion text box; the designer hides
                // several of these companion boxes.
                AddMSAEdit_ChampsListe(1, ChgtSituEltContratCompl.ChampsCodePolyEmployeur, _cbCodePolyEmployeur, _tbCodePolyEmployeur, _lbCodePolyEmployeur.Text);
                AddMSAEdit_ChampsOuiNon(ChgtSituEltContratCompl.ChampsTopCadre, _cbTopCadre, _cbTopCadre.Text);
                AddMSAEdit_ChampsListe(1, ChgtSituEltContratCompl.ChampsCodeClasseElevesETAP, _cbCodeClasseEleves, _tbCodeClasseEleves, _lbCodeClasseEleves.Text);
                AddMSAEdit(2, ChgtSituEltContratCompl.ChampsNumeroUGRattachement, _tbNumUGRattachement, _lbNumUGRattachement.Text);
                AddMSAEdit_ChampsListe(2, ChgtSituEltContratCompl.ChampsCodeAGRICARetraiteAGIRC, _cbCodeARICARetraiteAGIRC, _tbCodeARICARetraiteAGIRC, _lbCodeARICARetraiteAGIRC.Text);
                AddMSAEdit(25, ChgtSituEltContratCompl.ChampsEmploiOccupe, _tbEmploiOccupe, _lbEmploiOccupe.Text);
                AddMSAEdit_ChampsOuiNon(ChgtSituEltContratCompl.ChampsRetraiteEnActivite, _cbRetraiteEnActivite, _cbRetraiteEnActivite.Text);
                AddMSAEdit(25, ChgtSituEltContratCompl.ChampsConventionCollectiveDeTravail, _tbConventionCollectiveTravail, _lbConventionCollectiveTravail.Text);
                AddMSAEdit_ChampsListe(2, ChgtSituEltContratCompl.ChampsCodeCollegePrudhomale, _cbCodeCollegePrudhomale, _tbCodeCollegePrudhomale, _lbCodeCollegePrudhomale.Text);
                AddMSAEdit_ChampsListe(2, ChgtSituEltContratCompl.ChampsCodeSectionPrudhomale, _cbCodeSectionPrudhomale, _tbCodeSectionPrudhomale, _lbCodeSectionPrudhomale.Text);
                AddMSAEdit_ChampsListe(3, ChgtSituEltContratCompl.ChampsCodeQualite, _cbCodeQualite, _tbCodeQualite, _lbCodeQualite.Text);
                AddMSAEdit(0, ChgtSituEltContratCompl.ChampsDateEffet, _cbdDateEffet, _lbDateEffet.Text);

                if (null != ChgtSituEltContratCompl)
                    _cbdDateEffet.BindableValue = ChgtSituEltContratCompl.DateEffet;
                _cbdDateEffet.Enabled = false;
            }
        }
        /// <summary>
        /// With no record, both name parts are empty, giving "Eléments complémentaires -  " with
        /// two trailing spaces; Titre below follows the same pattern.
        /// </summary>
        public override string Libelle
        {
            get { return string.Format("Eléments complémentaires - {0} {1}", (null != ChgtSituEltContratCompl ? ChgtSituEltContratCompl.NomSalarie : string.Empty), (null != ChgtSituEltContratCompl ? ChgtSituEltContratCompl.PrenomSalarie : string.Empty)); }
        }

        public override string Titre
        {
            get { return string.Format("Changement de situation - Eléments complémentaires - {0} {1}", (null != ChgtSituEltContratCompl ? ChgtSituEltContratCompl.NomSalarie : string.Empty), (null != ChgtSituEltContratCompl ? ChgtSituEltContratCompl.PrenomSalarie : string.Empty)); }
        }
    }
}
