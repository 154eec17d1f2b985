using System;
using AlteTra.Model.PlanPaie;

namespace AlteTra.Model.ImportPaie
{
    /// <summary>
    /// Interface d'import d'une rubrique.
    /// </summary>
    public interface IRubriqueImport : AlteTra.Model.ImportPaie.IDonneeImport, AlteTra.Model.Main.IPaieTransactable
    {
        /// <summary>
        /// Code de la rubrique
        /// </summary>
        string CodeRubrique
        {
            // Other import rows, such as the calculation settings, point to a pay item by this
            // code.
            get;
            set;
        }

        /// <summary>
        /// Libelle de la rubrique
        /// </summary>
        string LibelleRubrique
        {
            get;
            set;
        }

        /// <summary>
        /// Sens de la rubrique
        /// </summary>
        SensEnum SensRubrique
        {
            // SensEnum is a different type from the AjoutEnum used in the calculation settings, so
            // the two values are not interchangeable.
            get;
            set;
        }

        /// <summary>
        /// Type de la rubrique
        /// </summary>
        TypeRubriqueEnum TypeRubrique
        {
            // Limited to the members of TypeRubriqueEnum.
            get;
            set;
        }
    }
}
