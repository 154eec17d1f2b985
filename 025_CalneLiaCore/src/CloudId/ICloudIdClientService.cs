/*
 * Splits sign-in into two steps. StartAuthorizeAsync returns a server result holding either an
 * authorization or a state. That state, with the redirect result URL, is then passed to
 * EndAuthorizeAsync.
 */
using System.Threading;
using System.Threading.Tasks;

namespace CalneLia.Core.CloudId
{
    public interface ICloudIdClientService : ICloudIdClientBase
    {
        Task<IServerAuthorizationResult> StartAuthorizeAsync(bool forceUserInteraction, CancellationToken cancellationToken = default);

        Task<IAuthorizationResult> EndAuthorizeAsync(IAuthorizationState authorizationState, string authorizationResultUrl, CancellationToken cancellationToken = default);
    }
}
