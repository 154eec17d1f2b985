/*
 * Carries a single default folder group setting that can be read and written freely.
 */
namespace CalneLia.SfaConnector.Models
{
    public class FolderCreationInfo
    {
        public string DefaultFolderGroup { get; set; }
    }
}
