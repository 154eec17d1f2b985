/*
 * Direction of an archive operation, with None for neither.
 */
namespace CalneLia.MireVan.Services.Models.Archiving
{
    public enum ArchiveRestore
    {
        Archive,
        Restore,
        None
    }
}
