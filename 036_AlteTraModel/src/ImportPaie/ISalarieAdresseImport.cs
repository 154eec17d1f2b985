namespace AlteTra.Model.ImportPaie
{
    /// <summary>
    /// Interface de l'adresse d'un salarié du client.
    /// </summary>
    public interface ISalarieAdresseImport : AlteTra.Model.ImportPaie.IAdresseImport, AlteTra.Model.ImportPaie.IDonneeImport, AlteTra.Model.Main.IPaieTransactable
    {
        /// <summary>
        /// Code du salarié.
        /// </summary>
        string CodeSalarie
        {
            // Links the address to an employee by code; address fields come from IAdresseImport.
            get;
            set;
        }
    }
}
