/*
 * Coarse split of Ged items into folders and files.
 */
namespace CalneLia.MireVan.Services.Models
{
    public enum GedItemGroup { Folder, File }
}
