using System.Collections.Generic;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;

namespace AlteTra.Model.DeclarationDADSU.Edition
{
    /// <summary>
    /// Payroll-side detail for one rubric in an amount check, with rubric and constant values per
    /// period for an employee or establishment.
    /// </summary>
    public interface ICtrlMtPaieRubrique
    {
        /// <summary>
        /// Return the RubriqueDonneePaie
        /// </summary>
        RubriqueDonneePaie RubDonneePaie { get; }

        /// <summary>
        /// Return the Etablissement
        /// </summary>
        FEtablissement Etablissement { get; }

        /// <summary>
        /// Return the Salarie
        /// </summary>
        FSalarie Salarie { get; }

        /// <summary>
        /// Return blnRubriqueValueModifiedInDADSU
        /// </summary>
        bool RubriqueValueModifiedInDADSU { get; }

        /// <summary>
        /// Return blnAfficheTitreNumeroRubrique
        /// </summary>
        bool AfficheTitreNumeroRubrique { get; }

        /// <summary>
        /// Return strRubriqueNumeroEtLabel
        /// </summary>
        string RubriqueNumeroEtLabel { get; }

        /// <summary>
        /// Return strAncetreType
        /// </summary>
        string AncetreType { get; }

        /// <summary>
        /// Return strAncetreLabel
        /// </summary>
        string AncetreLabel { get; }

        /// <summary>
        /// Return strSalarieCode
        /// </summary>
        string SalarieCode { get; }

        /// <summary>
        /// Return strSalarieNom
        /// </summary>
        string SalarieNom { get; }

        /// <summary>
        /// Return strSalariePrenom
        /// </summary>
        string SalariePrenom { get; }

        /// <summary>
        /// Return strAncetrePeriodeLabel
        /// </summary>
        string AncetrePeriodeLabel { get; }

        /// <summary>
        /// Return blnIsSalarieHasMultiPeriods
        /// </summary>
        bool IsSalarieHasMultiPeriods { get; }

        /// <summary>
        /// Return blnAfficheSousTitreSalarieOuEtabl
        /// </summary>
        bool AfficheSousTitreSalarieOuEtabl { get; }

        /// <summary>
        /// Return blnRubriquesEtConstantesVides
        /// </summary>
        bool RubriquesEtConstantesVides { get; }

        /// <summary>
        /// Return blnRubriqueDonneesRubriquesVides
        /// </summary>
        bool DonneesRubriqueVides { get; }

        /// <summary>
        /// Return blnRubriqueDonneesConstantesVides
        /// </summary>
        bool DonneesConstantesVides { get; }

        /// <summary>
        /// Indique si la RubEnTotal est vide
        /// </summary>
        bool RubriqueTotalementVide { get; set; }

        /// <summary>
        /// Set la donnée rubrique (valeurs et périodes qui correspondent à chaque ligne)  
        /// du report (affichage)
        /// </summary>
        List<ICtrlMtPaieRubriqueValeurs> DonneesRubriques { get; }

        /// <summary>
        /// Set la donnée constantes (valeurs et périodes qui correspondent à chaque ligne)  
        /// du report (affichage)
        /// </summary>
        List<ICtrlMtPaieRubriqueValeurs> DonneesConstantes { get; }

        /// <summary>
        /// Return la somme de tous les montants.
        /// </summary>
        double GetTotalMontant();

        /// <summary>
        /// retourn somme des tous montants de TotalMontantPeriodes
        /// </summary>
        double TotalMontantPeriodes { get; }
    }
}
