// Stands in for the Sage.Common library (Sage.Common.Tools.Network), which can't be had.
using Sage.Common.Tools.Services;

namespace Sage.Common.Tools.Network
{
    /// <summary>
    /// Tells where the running program is reached.
    /// </summary>
    public interface ISctLocationService : ISctService
    {
        /// <summary>
        /// An id unique to this running program.
        /// </summary>
        string GetUniqLocationId();

        string BaseUrl { get; }
    }
}
