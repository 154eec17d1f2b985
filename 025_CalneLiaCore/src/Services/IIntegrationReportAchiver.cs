/*
 * Archives one integration report asynchronously. The cancellation token is optional.
 */
using CalneLia.Core.CloudConnector;
using System.Threading;
using System.Threading.Tasks;

namespace CalneLia.Core.Services
{
    public interface IIntegrationReportAchiver
    {
        Task ArchiveReportAsync(IIntegrationReport report, CancellationToken cancellationToken = default);
    }
}
