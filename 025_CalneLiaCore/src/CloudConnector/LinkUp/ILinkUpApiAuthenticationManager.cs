/*
 * Obtains authorization results, normally with flags that force or suppress user interaction, or
 * forcibly with a caller-supplied email conflict check. It also offers an async clean-up call and
 * exposes the cloud identity client objects.
 */
using System.Threading.Tasks;
using CalneLia.Core.CloudId;

namespace CalneLia.Core.CloudConnector.LinkUp
{
    public interface ILinkUpApiAuthenticationManager
    {
        Task<IAuthorizationResult> GetAuthorizationAsync(bool forceUserInteraction, bool supressUserInteraction);

        Task<IAuthorizationResult> ForceAuthorizationWithEmailValidationAsync(
            System.Func<string, string,
            bool> emailConflictValidator);

        Task CleanAsync();

        CalneLia.Core.CloudId.ICloudIdClientBase GetCloudIdClientBase();

        ICloudIdClient GetCloudIdClient();

        ICloudIdClientService GetCloudIdClientService();
    }
}
