/*
 * Supplies an access token asynchronously as a string; this is the only member.
 */
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Policy;
using System.Threading.Tasks;

namespace CalneLia.Core.Services
{
    public interface IEdiTokenManager
    {
        Task<string> GetAccessTokenAsync();
    }
}
