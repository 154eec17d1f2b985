// Stands in for the Sage ID sign-in clients (OAuth2Client for desktop, OAuth2ClientService for a service):
// no sign-in page can be shown here, so the tokens are the ones handed to GetAuthorizationFromTokensAsync,
// kept in "<storageLocation>/<storagePartition>.tokens.json" until they expire or LogoutAsync is called.
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using CalneLia.Core.CloudId;
using CalneLia.Core.Log;
using CalneLia.SageId;
using Newtonsoft.Json.Linq;

namespace Sage.Authorisation.SageId.CloudId
{
    public class OAuth2Client : ICloudIdClient
    {
        private readonly ILogger logger;
        private readonly string storageFile;

        /// <summary>
        /// The env and app arguments are never read, so no Sage ID environment or application is
        /// contacted. Sign-in only replays tokens that were stored earlier, whereas the real client
        /// uses these to reach Sage ID.
        /// </summary>
        public OAuth2Client(ILogger logger, string storagePartition, string storageLocation, OAuth2Env env, OAuth2App app)
        {
            this.logger = logger;
            storageFile = Path.Combine(storageLocation, storagePartition + ".tokens.json");
        }

        public bool Verbose { get; set; }

        public event EventHandler<TokenChangedEventArgs> RefreshTokenChanged;
        public event EventHandler<EventArgs> RefreshTokenRemoved;
        public event EventHandler<MissingComponentEventArgs> MissingComponentWarningSent;

        /// <summary>
        /// The stored authorization while it is valid and no new sign-in is forced; a sign-in page can't be shown.
        /// </summary>
        public Task<IAuthorizationResult> LoginAsync(bool forceUserInteraction, bool supressUserInteraction, CancellationToken cancellationToken = default)
        {
            if (!forceUserInteraction && File.Exists(storageFile))
            {
                var stored = JObject.Parse(File.ReadAllText(storageFile));
                var authorization = AuthorizationResult.FromTokens((string)stored["access_token"], (string)stored["id_token"]);
                if (!authorization.AccessToken.Expiry.HasExpired)
                    return Task.FromResult<IAuthorizationResult>(authorization);
            }
            if (supressUserInteraction)
                throw new CloudIdClientUserInteractionSuppressedException("Sage ID sign-in needed");
            throw new CloudIdClientCancelledException("Sage ID sign-in page is not available: no valid stored tokens in " + storageFile);
        }

        public Task LogoutAsync(CancellationToken cancellationToken = default)
        {
            if (File.Exists(storageFile))
            {
                File.Delete(storageFile);
                RefreshTokenRemoved?.Invoke(this, EventArgs.Empty);
            }
            return Task.CompletedTask;
        }

        public Task<IUserInfoResult> GetUserInfoAsync(IAuthorizationResult authorization, CancellationToken cancellationToken = default)
        {
            return Task.FromResult<IUserInfoResult>(new UserInfoResult(authorization.Identity.Email));
        }

        /// <summary>
        /// Reads the identity from the tokens and keeps them for the next LoginAsync.
        /// </summary>
        public Task<IAuthorizationResult> GetAuthorizationFromTokensAsync(string accessToken, string idToken)
        {
            IAuthorizationResult authorization;
            try
            {
                authorization = AuthorizationResult.FromTokens(accessToken, idToken);
            }
            catch (Exception exception)
            {
                throw new CloudIdIdentityValidationException("Invalid Sage ID tokens", exception);
            }
            Directory.CreateDirectory(Path.GetDirectoryName(storageFile));
            File.WriteAllText(storageFile, new JObject { ["access_token"] = accessToken, ["id_token"] = idToken }.ToString());
            return Task.FromResult(authorization);
        }

        public string GetAccountManagementUrl()
        {
            return null;
        }

        public Task<string> PerformSignInAsync(string authorisationUrl, CancellationToken cancellationToken = default)
        {
            throw new CloudIdClientCancelledException("Sage ID sign-in page is not available");
        }
    }

    public class OAuth2ClientService : OAuth2Client, ICloudIdClientService
    {
        public OAuth2ClientService(ILogger logger, string storagePartition, string storageLocation, OAuth2Env env, OAuth2App app)
            : base(logger, storagePartition, storageLocation, env, app)
        {
        }

        public Task<IServerAuthorizationResult> StartAuthorizeAsync(bool forceUserInteraction, CancellationToken cancellationToken = default)
        {
            throw new CloudIdClientCancelledException("Sage ID sign-in page is not available");
        }

        public Task<IAuthorizationResult> EndAuthorizeAsync(IAuthorizationState authorizationState, string authorizationResultUrl, CancellationToken cancellationToken = default)
        {
            throw new CloudIdClientCancelledException("Sage ID sign-in page is not available");
        }
    }
}
