/*
 * Declares asynchronous authentication and the sending and receiving of pending items. It also
 * exposes a token manager and a version-string mapping.
 */
using System.Threading.Tasks;

namespace CalneLia.Core.Services
{
    public interface IEdiService
    {
        Task<bool> AuthenticationAsync();

        Task SendPendingEdiItemsAsync();

        Task ReceivePendingEdiItemsAsync();

        IEdiTokenManager GetTokenManager();

        string GetVersionEdiGE(string version);
    }
}
