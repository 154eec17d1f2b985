/*
 * Result codes for the MongoDB service, grouped by hundreds per operation; None is 1, so a default
 * value of 0 matches no member.
 */
namespace CalneLia.Kernel.DataLayer.Impl
{
    public enum MongoDbServiceError
    {
        None = 1,
        Forbidden = 2,
        UnknownError = 3,

        ChangePassword_Error = 100,
        ChangePassword_InvalidPasswordError = 101,

        DumpError = 200,

        NonSocialMaintenanceError = 300,
        NoLocationResponse = 400,
        MaintenanceArchivedCollaboratorsError = 500
    }
}
