/*
 * Defines MongoDB administration: a synchronous password change, plus dump and maintenance tasks
 * that run asynchronously and report success as a bool.
 */
using System.Threading.Tasks;

namespace CalneLia.Kernel.DataLayer
{
    public interface IMongoDbService
    {
        bool ChangePassword(string password);

        Task<bool> DumpAsync();
        Task<bool> NonSocialMaintenanceAsync();
        Task<bool> MaintenanceArchivedCollaboratorsAsync();
    }
}
