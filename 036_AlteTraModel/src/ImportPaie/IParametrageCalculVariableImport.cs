using AlteTra.Model.PlanPaie;

namespace AlteTra.Model.ImportPaie
{
    /// <summary>
    /// Interface du paramétrage du calcul des variables dans les déclarations.
    /// </summary>
    public interface IParametrageCalculVariableImport : AlteTra.Model.ImportPaie.IDonneeImport, AlteTra.Model.Main.IPaieTransactable
    {
        /// <summary>
        /// Code du paramétrage de calcul
        /// </summary>
        string CodeParametrage
        {
            // Must match the Code of an imported calculation setting; rows are linked by code, not
            // identifier.
            get;
            set;
        }

        /// <summary>
        /// Code de la variable
        /// </summary>
        string CodeVariable
        {
            // Refers to a variable by the code given in CodeVariable of the variable import.
            get;
            set;
        }

        /// <summary>
        /// Ajout des variables.
        /// </summary>
        AjoutEnum Sens
        {
            // Same AjoutEnum as the pay item setting, so the direction of a variable follows the
            // same values.
            get;
            set;
        }
    }
}
