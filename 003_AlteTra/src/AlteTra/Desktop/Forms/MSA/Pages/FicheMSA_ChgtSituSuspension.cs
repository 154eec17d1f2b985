/*
 * Shows one contract-suspension record in a collapsible panel. The constructor or the Suspension
 * setter stores the record, and _initControls registers the three edited fields, then fills and
 * locks the date pickers. OnLoad binds the stored record before the base load runs. The code field
 * pairs a list with a text box bound to CodeSuspension. Libelle and Titre build their text from
 * the employee's last and first names.
 */
using System;
using System.Windows.Forms;
using AlteTra.Desktop.Forms.MSA.Tools;
using AlteTra.Model.DeclarationMSA;
using AlteTra.Desktop.Forms.Tools;

namespace AlteTra.Desktop.Forms.MSA.Pages
{
    internal partial class FicheMSA_ChgtSituSuspension : MSAFicheControl
    {
        #region Propriétés

        DeclarationDtsMsaChgtSitu_SuspensionContrat _suspension;
        /// <summary>
        /// Données de suspension de contrat à afficher dans le formulaire.
        /// </summary>
        public DeclarationDtsMsaChgtSitu_SuspensionContrat Suspension
        {
                get
                {
                    return _suspension;
                }
                set
                {
                    // LigneEnCours is set even for null, but binding and control setup run only
                    // for a non-null record, so assigning null keeps the previous binding.
                    LigneEnCours = value;
                    _suspension = value;
                    if (_suspension != null)
                    {
                        BindingSource.DataSource = _suspension;
                        _initControls();
                    }
                }
        }

        #endregion Propriétés

        /// <summary>
        /// Création de l'objet Orchestra graphique.
        /// </summary>
        public FicheMSA_ChgtSituSuspension(DeclarationDtsMsaChgtSitu_SuspensionContrat donneesChgtSituSuspension)
            : base(donneesChgtSituSuspension)
        {
            InitializeComponent();
            _suspension = donneesChgtSituSuspension;
            // The constructor sets only the data source type, so the record itself is first bound
            // in OnLoad.
            BindingSource.DataSourceType = typeof(DeclarationDtsMsaChgtSitu_SuspensionContrat);
            _initControls();
        }

        private void _initControls()
        {
            if (Suspension != null)
            {
                // ClearListEdit runs before the three registrations because this method is called
                // from both the constructor and the setter.
                ClearListEdit();
                // The code field uses a fixed length of 2 and links both the list and the text
                // box, while each date field takes its length from its own descriptor.
                AddMSAEdit_ChampsListe(2, Suspension.ChampsCodeSuspension, _cbCodeSuspensionContrat, _tbCodeSuspensionContrat, _lbCodeSuspension.Text);
                AddMSAEdit(Suspension.ChampsDateDebutSuspension.Longueur, Suspension.ChampsDateDebutSuspension, _dpDateDebutSuspensionContrat, _lbDateDebutSuspensionContrat.Text);
                AddMSAEdit(Suspension.ChampsDateFinSuspension.Longueur, Suspension.ChampsDateFinSuspension, _dpDateFinSuspensionContrat, _lbDateFinSuspensionContrat.Text);

                if (Suspension != null)
                {
                    // The dates are copied straight from the record rather than through
                    // BindingSource, then both pickers are disabled so the user cannot edit them.
                    _dpDateDebutSuspensionContrat.BindableValue = Suspension.DateDebutSuspension;
                    _dpDateFinSuspensionContrat.BindableValue = Suspension.DateFinSuspension;
                }
                _dpDateDebutSuspensionContrat.Enabled = false;
                _dpDateFinSuspensionContrat.Enabled = false;
            }
        }

        /// <summary>
        /// Initialise les données à afficher au démarrage.
        /// </summary>
        /// <param name="e">EventArgs.</param>
        protected override void OnLoad(EventArgs e)
        {
            if (_suspension != null)
            {
                BindingSource.DataSource = _suspension;
            }
            base.OnLoad(e);
        }

        /// <summary>
        /// Chaîne de caractére à afficher lors d'une impression.
        /// </summary>
        public override string Libelle
        {
            get
            {
                // With no record both name parts are empty, giving "Suspension du contrat de
                // travail - " followed by one more space.
                return string.Format("Suspension du contrat de travail - {0} {1}", Suspension != null ? Suspension.NomSalarie : string.Empty, Suspension != null ? Suspension.PrenomSalarie : string.Empty);
            }
        }

        /// <summary>
        /// Titre de la fiche.
        /// </summary>
        public override string Titre
        {
            get
            {
                return string.Format("Changement de situation - Suspension du contrat de travail - {0} {1}", Suspension != null ? Suspension.NomSalarie : string.Empty, Suspension != null ? Suspension.PrenomSalarie : string.Empty);
            }
        }
    }
}
