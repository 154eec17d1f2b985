using System.Threading;
using System.Threading.Tasks;

namespace CalneLia.BusinessCloud.Common
{
    /// <summary>
    /// Gives the Authorization header value that proxies put on each request.
    /// </summary>
    public interface ITokenResolver
    {
        Task<string> ResolveAsync(CancellationToken cancellationToken);
    }
}
