using System.Threading;
using System.Threading.Tasks;
using CalneLia.SfaConnector.Models;

namespace CalneLia.SfaConnector.Storage
{
    public interface ISfaInfoStorage
    {
        /// <summary>The stored SFA information, or null when none is stored.</summary>
        Task<SfaInfo> ReadAsync(CancellationToken cancellationToken);

        Task StoreAsync(SfaInfo sfaInfo, CancellationToken cancellationToken);
    }
}
