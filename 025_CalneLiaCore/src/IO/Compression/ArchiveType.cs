/*
 * Archive formats numbered 0 to 3: Zip, SevenZip, GZip and Tar.
 */
namespace CalneLia.Core.IO.Compression
{
    public enum ArchiveType
    {
        Zip = 0,
        SevenZip = 1,
        GZip = 2,
        Tar = 3
    }
}
