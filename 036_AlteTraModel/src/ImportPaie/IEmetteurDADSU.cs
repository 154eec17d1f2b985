namespace AlteTra.Model.ImportPaie
{
    /// <summary>
    /// Émetteur DADS-U importé (table EmetteurDADSU).
    /// </summary>
    public interface IEmetteurDADSU : IDonneeImport
    {
    }
}
