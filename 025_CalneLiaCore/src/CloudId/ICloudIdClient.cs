/*
 * A sign-in client that adds PerformSignInAsync, which takes an authorization URL and returns a
 * string asynchronously.
 */
using System.Threading;
using System.Threading.Tasks;

namespace CalneLia.Core.CloudId
{
    public interface ICloudIdClient : ICloudIdClientBase
    {
        Task<string> PerformSignInAsync(string authorisationUrl, CancellationToken cancellationToken = default);
    }
}
