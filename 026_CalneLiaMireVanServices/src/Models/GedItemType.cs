/*
 * Ged item kinds: plain, virtual, archive and LinkUp folders and files.
 */
namespace CalneLia.MireVan.Services.Models
{
    public enum GedItemType
    {
        VirtualFolder,
        Folder,
        File,
        ArchiveFolder,
        ArchiveFile,
        LinkUpFolder,
        LinkUpFile
    }
}
