/*
 * Three Ged loading options, recursion, update and overwrite, each with a None value.
 */
namespace CalneLia.MireVan.Services.Models.Ged
{
    public enum GedTreeRecurse { IsRecursed, NotRecursed, None }
    public enum GedLoadItemUpdate { IsUpdated, NotUpdated, None }
    public enum GedOverwriteFile { IsOverWritten, NotOverWritten, None }
}
