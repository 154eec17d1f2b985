using static AlteTra.Model.Declarations.DeclarationsHelper;

namespace AlteTra.Model.DeclarationDADSU.Edition
{
    /// <summary>
    /// Valeurs d'une rubrique paie pour le contrôle métier.
    /// </summary>
    public interface ICtrlMtPaieRubriqueValeurs
    {
        /// <summary>
        /// Elément de calcul de la donnée.
        /// </summary>
        ElementCalculDonnee CalculDonnee { get; }

        /// <summary>
        /// Spécifie si le sous-libellé de l'ancêtre est affiché.
        /// </summary>
        bool AfficheAncetreSubLabel { get; set; }

        /// <summary>
        /// Spécifie si le sous-total de l'ancêtre est affiché.
        /// </summary>
        bool AfficheAncetreSubTotalLabel { get; set; }

        /// <summary>
        /// Sous-libellé de l'ancêtre.
        /// </summary>
        string AncetreSubLabel { get; }

        /// <summary>
        /// Sous-total de l'ancêtre.
        /// </summary>
        double AncetreSubTotalLabel { get; set; }

        /// <summary>
        /// Sens.
        /// </summary>
        string Sens { get; }

        /// <summary>
        /// Code.
        /// </summary>
        string Code { get; }

        /// <summary>
        /// Libellé.
        /// </summary>
        string Libelle { get; }

        /// <summary>
        /// Date de début.
        /// </summary>
        string DateDebut { get; }

        /// <summary>
        /// Date de fin.
        /// </summary>
        string DateFin { get; }

        /// <summary>
        /// Valeur.
        /// </summary>
        decimal Valeur { get; }

        /// <summary>
        /// Montant total.
        /// </summary>
        double TotalMontant { get; }

        /// <summary>
        /// Spécifie si le total a été modifié manuellement.
        /// </summary>
        bool TotalModifieManuellement { get; }

        /// <summary>
        /// Avertissement lorsque le total a été modifié.
        /// </summary>
        string TotalModifieAvertissement { get; }
    }
}
