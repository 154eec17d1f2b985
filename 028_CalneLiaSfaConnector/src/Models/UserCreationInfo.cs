/*
 * Holds one setting: the default profile used for user creation.
 */
namespace CalneLia.SfaConnector.Models
{
    public class UserCreationInfo
    {
        public string DefaultProfile { get; set; }
    }
}
