/*
 * Two cancellable MongoDB operations, a maintenance utility run and a dump, each returning
 * success.
 */
using System.Threading;
using System.Threading.Tasks;

namespace CalneLia.SfaConnector.Migration.MongoDb
{
    public interface ISfaMongoDbController
    {
        Task<bool> ExecuteMaintenanceUtilityAsync(CancellationToken cancellationToken);

        Task<bool> ExecuteDumpAsync(CancellationToken cancellationToken);
    }
}
