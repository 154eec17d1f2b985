namespace AlteTra.Model.DeclarationDADSU.Edition
{
    /// <summary>
    /// Total of all amounts for one rubric, with its number and code.
    /// </summary>
    public interface ICtrlMtPaieRubriqueTotal
    {
        /// <summary>
        /// Numero rubrique 
        /// </summary>
        string Rubrique { get; }

        /// <summary>
        /// Code rubrique
        /// </summary>
        string Code { get; }

        /// <summary>
        /// Somme de tous les montants
        /// </summary>
        double Total { get; }
    }
}
