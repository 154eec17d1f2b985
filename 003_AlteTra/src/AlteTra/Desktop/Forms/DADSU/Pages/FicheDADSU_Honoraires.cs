/*
 * Page for an establishment that pays fees, optionally narrowed to one beneficiary of those fees.
 * Both are plain settable properties with no binding logic. The title prefers the beneficiary's
 * label and otherwise uses the establishment's name.
 */
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;
using AlteTra.Desktop.Forms.DADSU.Tools;

namespace AlteTra.Desktop.Forms.DADSU.Pages
{
    internal partial class FicheDADSU_Honoraires : DADSUFicheControl
    {
        #region Propriétés
        
        public FEtablissementVersantHonoraires Etablissement { get; set; }

        public List<FEtablissementVersantHonoraires> Etablissements
        {
            // Re-queried from the declaration on each read.
            get { return DADSUPaieManager.Dadsu.GetAllEtablissementsVersantHonoraires(); }
        }

        public FBeneficiaireHonoraires Beneficiaire { get; set; }

        #endregion

        #region Constructeur

        public FicheDADSU_Honoraires()
        {
            InitializeComponent();
        }

        #endregion

        #region Gestion de la fiche

        public override string Titre
        {
            get
            {
                if (Beneficiaire != null)
                {
                    return Beneficiaire.Label;
                }
                // Throws NullReferenceException when neither Beneficiaire nor Etablissement is
                // set.
                return Etablissement.RaisonSociale;
            }
        }

        protected override DADSUFicheControl CreateVueChoixRubriques()
        {
            // Copies both selections so the new view shows the same establishment and beneficiary.
            return new FicheDADSU_Honoraires { Etablissement = Etablissement, Beneficiaire = Beneficiaire };
        }

        #endregion

    }
}
