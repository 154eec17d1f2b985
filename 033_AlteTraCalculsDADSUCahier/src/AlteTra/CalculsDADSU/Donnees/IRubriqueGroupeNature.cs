using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;

namespace AlteTra.CalculsDADSU.Donnees
{
    /// <summary>
    /// Ce type de Groupe permet de saisir sur deux lignes 2 rubriques.
    /// * Une Rubrique de type Nature à Afficher en premier
    /// * Une (ou plusieur) Rubrique de type Montant à saisir à la suite
    /// </summary>
    public interface IRubriqueGroupeNature
    {
        #region Membres IRubriqueGroupeNature

        /// <summary>
        /// Rubrique de type Nature obligatoire
        /// </summary>
        AlteTra.CalculsDADSU.Cahier.SxxRubriqueNature SxxRubriqueNature { get; }
        /// <summary>
        /// Rubrique Nature affectée au groupe (et SxxRubriqueNature)
        /// </summary>
        RubriqueDonnee RubriqueNature { get; set; }
        /// <summary>
        /// Rubrique Unité affectée au groupe (et SxxRubriqueNature)
        /// </summary>
        RubriqueDonnee RubriqueUnite { get; set; }

        /// <summary>
        /// Montant rubriques are filled in call order, and that order gives the 1 to 8 slots below.
        /// </summary>
        void AddRubriqueMontant(RubriqueDonnee rubrique);

        string CodeNature { get; }
        string LibelleNature { get; }
        string CodeUnite { get; }
        string LibelleUnite { get; }
        /// <summary>
        /// Count of montant rubriques attached so far, at most the eight slots exposed.
        /// </summary>
        int NbMontants { get; }
        string Montant1 { get; set; }
        string Montant2 { get; set; }
        string Montant3 { get; set; }
        string Montant4 { get; set; }
        string Montant5 { get; set; }
        string Montant6 { get; set; }
        string Montant7 { get; set; }
        string Montant8 { get; set; }
        /// <summary>
        /// indice addresses the same slots as Montant1 to Montant8. The valid range is set by the
        /// implementation.
        /// </summary>
        RubriqueDonnee GetRubriqueMontant(int indice);
        string GetLibelleMontant(int indice);
        string GetToolTipMontant(int indice);
        string LibelleMontant1 { get; }
        string LibelleMontant2 { get; }
        string LibelleMontant3 { get; }
        string LibelleMontant4 { get; }
        string LibelleMontant5 { get; }
        string LibelleMontant6 { get; }
        string LibelleMontant7 { get; }
        string LibelleMontant8 { get; }

        /// <summary>
        /// Affecter le groupe à NULL dans toutes les rubriques appartenant au groupe (pour Détacher le RubriqueGroupeNature)
        /// </summary>
        /// <returns></returns>
        bool ForceUnLoad();

        #endregion
    }
}
