/*
 * Gets and sets the default user profile and folder group, and reads the default entity name,
 * which has no setter.
 */
namespace CalneLia.Core.Services
{
    public interface ISfaSettingsService
    {
        string GetDefaultEntityName();

        string GetDefaultUserProfile();

        void SetDefaultUserProfile(string userProfile);

        string GetDefaultFolderGroup();

        void SetDefaultFolderGroup(string folderGroup);
    }
}
