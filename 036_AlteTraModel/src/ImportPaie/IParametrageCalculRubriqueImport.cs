using AlteTra.Model.PlanPaie;

namespace AlteTra.Model.ImportPaie
{
    /// <summary>
    /// Interface du paramétrage du calcul des rubriques dans les déclarations.
    /// </summary>
    public interface IParametrageCalculRubriqueImport : AlteTra.Model.ImportPaie.IDonneeImport, AlteTra.Model.Main.IPaieTransactable
    {
        /// <summary>
        /// Code du paramétrage de calcul
        /// </summary>
        string CodeParametrage
        {
            // Must match the Code of an imported calculation setting; the link is by code only,
            // with no identifier.
            get;
            set;
        }

        /// <summary>
        /// Code de la rubrique
        /// </summary>
        string CodeRubrique
        {
            // Refers to a pay item by its code, as given in CodeRubrique of the pay item import.
            get;
            set;
        }

        /// <summary>
        /// Sens de la rubrique.
        /// </summary>
        AjoutEnum Sens
        {
            // AjoutEnum is the same type the variable setting uses for its Sens, so both follow
            // one rule for direction.
            get;
            set;
        }

        /// <summary>
        /// Element utilisé de la rubrique
        /// </summary>
        ElementEnum Element
        {
            get;
            set;
        }

        /// <summary>
        /// Nature de la rubrique
        /// </summary>
        string Nature
        {
            // Free text, unlike Sens and Element, which are limited to their enum values.
            get;
            set;
        }
    }
}
