using System;
using System.Windows.Forms;

using AlteTra.Desktop.Forms.MSA.Tools;
using AlteTra.Model.DeclarationMSA;


namespace AlteTra.Desktop.Forms.MSA.Pages
{
    /// <summary>
    /// Fiche des Changements de situation - Eléments du contrat de travail
    /// </summary>
    internal partial class FicheMSA_ChgtSituContrat : MSAFicheControl
    {
        DeclarationDtsMsaChgtSitu_ElementsContrat _chgtSituContrat;

        /// <summary>
        /// Setter
        /// </summary>
        public DeclarationDtsMsaChgtSitu_ElementsContrat ChgtSituContrat
        {
            // Returns the record being edited; changes made through the page are kept on this same
            // instance.
            get { return _chgtSituContrat; }
            set
            {
                // LigneEnCours is assigned even when value is null, while the binding and controls
                // below keep the previous record in that case.
                LigneEnCours = value;
                _chgtSituContrat = value;
                if (_chgtSituContrat != null)
                {
                    // The data source must be set before _initControls so the edit list is rebuilt
                    // against the new record's fields.
                    BindingSource.DataSource = _chgtSituContrat;
                    _initControls();
                }
            }
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="chgtSituContrat"></param>
        public FicheMSA_ChgtSituContrat(DeclarationDtsMsaChgtSitu_ElementsContrat chgtSituContrat) : 
            base(chgtSituContrat)
        {
            InitializeComponent();
            //Conserve les modifications faites
            _chgtSituContrat = chgtSituContrat;
            
            // _design runs before _initControls so the two-decimal format on the hours box is in
            // place when its field is registered.
            _design();
            // The binding source is not pointed at the record here; OnLoad does that once the
            // control is loaded.
            _initControls();
            //Initialisations
            BindingSource.DataSourceType = typeof(DeclarationDtsMsaChgtSitu_ElementsContrat);
        }

        private void _design()
        {
            // Two decimals on the convention hours, e.g. 151.67.
            _tbNbreHeuresConvention.SetDecimalProperties(2);
        }
        /// <summary>
        /// Création et positionnement des différents contrôles permettant la modification
        /// des différents champs MSA.</br>
        /// Utilisé pour la redéfinition du champ des contrôles MSA si besoin.</br>
        /// Le paramètre 'OrdreChamp' permet de régler l'ordre de tabulation. </br>
        /// Ce paramètre est à 0 si le champ ne peut pas avoir le focus.
        /// </summary>
        private void _initControls()
        {
            // With no record nothing is registered, leaving the edit list as it was.
            if (_chgtSituContrat != null)
            {
                //Vide la liste
                ClearListEdit();

                //Lieu Travail-Département
                AddMSAEdit(2, ChgtSituContrat.ChampsLieuTravail_Departement, _tbLieuTravailDept, _lbLieuTravailDept.Text);

                //Lieu Travail-Commune
                AddMSAEdit(3, ChgtSituContrat.ChampsLieuTravail_Commune, _tbLieuTravailCommune, _lbLieuTravailCommune.Text);

                //Nb heures convention
                AddMSAEdit(5, TypeCtrlEditMSA.Heure, ChgtSituContrat.ChampsNombreHeureConvention, _tbNbreHeuresConvention, _lbNbreHeuresConvention.Text);

                //Code CDD/CDI
                AddMSAEdit_ChampsListe(1, ChgtSituContrat.ChampsCodeCddCdi, _cbCodeCddCdi, _tbCodeCddCdi, _lbCodeCddCdi.Text);
                
                //Code TP-TP
                AddMSAEdit_ChampsListe(1, ChgtSituContrat.ChampsCodeTempsPartielOptTempsPlein, _cbTempsPartielOptionTempsPlein, _tbTempsPartielOptionTempsPlein, _lbCodeTempsPartielOptionTP.Text);

                //Pourcentage TP
                AddMSAEdit(4, TypeCtrlEditMSA.EntierSaisiDecimal, ChgtSituContrat.ChampsTempsPartiel, _tbPourcTempsPartiel, _lbPourcTempsPartiel.Text);

                //Périodicité durée travail
                AddMSAEdit_ChampsListe(1, ChgtSituContrat.ChampsPeriodiciteDureeTravail, _cbPeriodiciteDureeTravail, _tbPeriodiciteDureeTravail, _lbPeriodiciteDureeTravail.Text);

                //Niveau Coef. hierarchique
                AddMSAEdit(5, ChgtSituContrat.ChampsNiveauHierarchique, _tbNivCoefHierarchique, _lbNivCoefHierarchique.Text);

                //Salarié saisonnier
                AddMSAEdit_ChampsOuiNon(ChgtSituContrat.ChampsSalarieSaisonnier, _cbSalarieSaisonnier, _lbSalarieSaisonnier.Text);                

                //Durée contrat du travail
                AddMSAEdit(6, TypeCtrlEditMSA.Heure, ChgtSituContrat.ChampsDureeContratTravail, _tbDureeContratTravail, _lbDureeContratTravail.Text);

                // Salarié avec horaires equivalences
                AddMSAEdit_ChampsOuiNon(ChgtSituContrat.ChampsSalarieAvecHorairesEqu, _cbSalarieAvecHorairesEqu, _lbSalarieAvecHorairesEqu.Text);

                //Date effet champ (obligatoire)
                AddMSAEdit(0,  ChgtSituContrat.ChampsDateEffet, _cbdDateEffet, _lbDateEffet.Text);
                // Re-checks the record because this method can run from the setter or the
                // constructor; the value is copied by hand rather than through the binding source.
                if (ChgtSituContrat != null)
                {
                    _cbdDateEffet.BindableValue = ChgtSituContrat.DateEffet;
                }
                // The effective date is shown but never edited here: the control is disabled after
                // its value is pushed, so it always reflects the record's DateEffet.
                _cbdDateEffet.Enabled = false;

            }
        }

        /// <summary>
        /// Evenement déclenché au chargement du composant
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            if (_chgtSituContrat != null)
            {
                // Rebinds on load so the bindings declared in InitializeComponent pick up the
                // record passed to the constructor.
                BindingSource.DataSource = _chgtSituContrat;
            }
            base.OnLoad(e);
        }

        /// <summary>
        /// Indique le libellé, ligne du tableau des DTS MSA, de la ligne de salarié
        /// </summary>
        public override string Libelle
        {
            get
            {
                // A null record gives the label with two empty name parts and a trailing space.
                return string.Format("Eléments du contrat de travail - {0} {1}",
                    ChgtSituContrat != null ? ChgtSituContrat.NomSalarie : string.Empty,
                    ChgtSituContrat != null ? ChgtSituContrat.PrenomSalarie : string.Empty);
            }
        }

        /// <summary>
        /// Le titre du composant
        /// </summary>
        public override string Titre
        {
            get
            {
                return string.Format("Changement de situation - Eléments du contrat de travail - {0} {1}",
                    ChgtSituContrat != null ? ChgtSituContrat.NomSalarie : string.Empty,
                    ChgtSituContrat != null ? ChgtSituContrat.PrenomSalarie : string.Empty);
            }
        }
    }
}
