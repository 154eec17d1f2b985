namespace AlteTra.Model.ImportPaie
{
    /// <summary>
    /// Interface d'une variable.
    /// </summary>
    public interface IVariableImport : AlteTra.Model.ImportPaie.IDonneeImport, AlteTra.Model.Main.IPaieTransactable
    {
        /// <summary>
        /// Code de la variable
        /// </summary>
        string CodeVariable
        {
            // Calculation settings point to a variable by this code through their CodeVariable.
            get;
            set;
        }

        /// <summary>
        /// Libelle de la variable
        /// </summary>
        string LibelleVariable
        {
            get;
            set;
        }
    }
}
