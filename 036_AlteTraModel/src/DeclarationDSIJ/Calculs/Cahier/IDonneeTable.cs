/*
 * Declares a contract that exposes only a read-only table name string.
 */
namespace AlteTra.Model.DeclarationDSIJ.Calculs.Cahier
{
    public interface IDonneeTable
    {
        string NomTable { get; }
    }
}
