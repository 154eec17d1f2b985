// Stands in for the Sage.Common library (Sage.Common.Tools.Log), which can't be had.
using Sage.Common.Tools.Services;

namespace Sage.Common.Tools.Log
{
    /// <summary>
    /// A log service that a service container can hold.
    /// </summary>
    public interface ISctLogService : ISctService
    {
    }
}
