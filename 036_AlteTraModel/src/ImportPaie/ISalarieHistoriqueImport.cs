namespace AlteTra.Model.ImportPaie
{
    /// <summary>
    /// Interface de l'historisation du salarié du client.
    /// </summary>
    public interface ISalarieHistoriqueImport : AlteTra.Model.ImportPaie.IHistoriqueImport, AlteTra.Model.ImportPaie.IDonneeImport, AlteTra.Model.Main.IPaieTransactable
    {
        /// <summary>
        /// Code du salarié associé à l'historique.
        /// </summary>
        string CodeSalarie
        {
            // Links the history row to an employee by code; history fields come from
            // IHistoriqueImport.
            get;
            set;
        }
    }
}
