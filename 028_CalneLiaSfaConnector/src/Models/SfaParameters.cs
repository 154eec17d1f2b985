/*
 * Pairs the user creation and folder creation defaults, both created non-null.
 */
namespace CalneLia.SfaConnector.Models
{
    public class SfaParameters
    {
        public UserCreationInfo UserCreation { get; set; } = new UserCreationInfo();
        public FolderCreationInfo FolderCreation { get; set; } = new FolderCreationInfo();
    }
}
