/*
 * Scope of an archive: total, partial, or None when unset.
 */
namespace CalneLia.MireVan.Services.Models.Archiving
{
    public enum TypeArchiving
    {
        Total,
        Partial,
        None
    }
}
