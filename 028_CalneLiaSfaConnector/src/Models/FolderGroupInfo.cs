/*
 * Immutable pair of a folder group name and a directory, both fixed by the constructor.
 */
namespace CalneLia.SfaConnector.Models
{
    public class FolderGroupInfo
    {
        public string Name { get; }
        public string Directory { get; }

        public FolderGroupInfo(string name, string directory)
        {
            Name = name;
            Directory = directory;
        }
    }
}
