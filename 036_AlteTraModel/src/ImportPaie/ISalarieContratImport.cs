namespace AlteTra.Model.ImportPaie
{
    /// <summary>
    /// Interface d'un contrat d'un salarié du client.
    /// </summary>
    public interface ISalarieContratImport : AlteTra.Model.ImportPaie.IContratImport, AlteTra.Model.ImportPaie.IDonneeImport, AlteTra.Model.Main.IPaieTransactable
    {
        /// <summary>
        /// Code du salarié associé au contrat.
        /// </summary>
        string CodeSalarie
        {
            // Links the contract to an employee by code; contract fields come from IContratImport.
            get;
            set;
        }
    }
}
